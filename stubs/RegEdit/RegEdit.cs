// A plain stand-in for the Registry Editor, which this machine lacks: a window that shows the key
// named by the Registry Editor's LastKey value, with that key's values.
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

static class RegEdit
{
    [STAThread]
    static void Main()
    {
        string lastKey;
        using (var regedit = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Applets\Regedit"))
        {
            lastKey = regedit?.GetValue("LastKey") as string ?? string.Empty;
        }
        var parts = lastKey.Split(new[] { '\\' }, 2);
        var root = new[] { Registry.ClassesRoot, Registry.CurrentUser, Registry.LocalMachine, Registry.Users }.FirstOrDefault(hive => hive.Name == parts[0]);
        var lines = new ListBox { Dock = DockStyle.Fill };
        using (var key = parts.Length > 1 ? root?.OpenSubKey(parts[1]) : root)
        {
            foreach (var name in key?.GetValueNames() ?? new string[0])
            {
                lines.Items.Add((name.Length == 0 ? "(Default)" : name) + " = " + key.GetValue(name));
            }
        }
        var form = new Form { Text = "Registry Editor - " + lastKey, Width = 600, Height = 300 };
        form.Controls.Add(lines);
        form.Controls.Add(new Label { Text = lastKey, Dock = DockStyle.Top });
        Application.Run(form);
    }
}
