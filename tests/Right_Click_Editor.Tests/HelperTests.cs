/*
 * Checks the window's helper features and the Helper class. The window tests cover exporting
 * selected rows to a registry file, opening a row's key in the Registry Editor, installing and
 * removing the customize-this-menu entry, and listing only the sections that apply to a file given
 * as an argument. The last two tests call Helper directly to split a command line and to find a
 * language's culture. The window tests run inside Driver.InChild and Driver.Show, and pass a
 * callback to Driver.Answer for any dialog that opens.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using HelperFunctions;
using Microsoft.Win32;
using Xunit;

namespace Right_Click_Editor.Tests
{
    public class HelperTests
    {
        internal static void SaveAs(Form dialog, string fileName)
        {
            // The file name goes into the save dialog's one editable ComboBox; the exact type
            // check leaves out ComboBox subclasses. Single throws when no box or more than one box
            // matches, so a change in the dialog's layout fails the test here.
            Driver.Controls(dialog).OfType<ComboBox>().Single(box => box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
            Driver.Click(dialog, "Save");
        }

        internal static string[] Keys(string text)
        {
            // In .reg text every key header is a line that begins with "[", so this returns the
            // exported key paths in file order. Values and the header line are dropped.
            return text.Split('\n').Select(line => line.Trim()).Where(line => line.StartsWith("[")).ToArray();
        }

        [Fact]
        public void ExportWritesTheSelectedCommandsKeysToOneRegistryFile()
        {
            Driver.InChild(this, () =>
            {
                TestKeys.Write();
                Driver.Show(form =>
                {
                    CommandTests.Select(form, "Open", "Print");
                    var fileName = Path.GetFullPath("two.reg");
                    Driver.Answer(form.toolStripButtonExport.PerformClick, dialog => SaveAs(dialog, fileName));
                    var bytes = File.ReadAllBytes(fileName);
                    // The bytes FF FE are the UTF-16 little-endian byte order mark. The text after
                    // them is then decoded as Encoding.Unicode, and carriage returns are stripped
                    // so the checks below can split on \n alone.
                    Assert.Equal(new byte[] { 0xff, 0xfe }, bytes.Take(2));
                    var text = Encoding.Unicode.GetString(bytes, 2, bytes.Length - 2).Replace("\r", "");
                    Assert.StartsWith("Windows Registry Editor Version 5.00\n\n[", text);
                    // Two commands are selected, but the Windows Registry Editor header must
                    // appear only once, at the top.
                    Assert.Equal(1, text.Split('\n').Count(line => line.StartsWith("Windows Registry Editor")));
                    Assert.Equal(new[] { @"[HKEY_CLASSES_ROOT\txtfile\shell\open]", @"[HKEY_CLASSES_ROOT\txtfile\shell\open\command]", @"[HKEY_CLASSES_ROOT\txtfile\shell\print]", @"[HKEY_CLASSES_ROOT\txtfile\shell\print\command]" },
                                 Keys(text));
                    // In .reg syntax the default value is written as @, with its inner quotes
                    // escaped. This is the open verb's command line, "/bin/sh" "%1", and the empty
                    // Extended value below belongs to the print verb.
                    Assert.Contains("\n@=\"\\\"/bin/sh\\\" \\\"%1\\\"\"\n", text);
                    Assert.Contains("\n\"Extended\"=\"\"\n", text);
                });
            });
        }

        [Fact]
        public void ExportOfMoreThanFiftyPathsWritesEachKeyOnceBehindTheProgressDialog()
        {
            Driver.InChild(this, () =>
            {
                TestKeys.Write();
                // The loop runs for i from 10 to 35, which makes 26 handlers. Each handler has a
                // two-digit number, so every GUID keeps eight digits in its first group, for
                // example {00000035-0000-0000-0000-000000000000}.
                for (var i = 10; i < 36; i++)
                {
                    var guid = "{000000" + i + "-0000-0000-0000-000000000000}";
                    TestKeys.Set(@"txtfile\shellex\ContextMenuHandlers\Handler" + i, null, guid);
                    TestKeys.Set(@"CLSID\" + guid, null, "Handler " + i);
                }
                Driver.Show(form =>
                {
                    ListTests.ShowShellExtensions(form);
                    CommandTests.Select(form, Enumerable.Range(10, 26).Select(i => "Handler " + i).ToArray());
                    var fileName = Path.GetFullPath("many.reg");
                    Driver.Answer(form.exportActionSelectedToolStripMenuItem.PerformClick, dialog => SaveAs(dialog, fileName));
                    var text = File.ReadAllText(fileName);
                    Assert.Equal(1, text.Split('\n').Count(line => line.StartsWith("Windows Registry Editor")));
                    var keys = Keys(text);
                    // The 26 handlers give 52 keys, one ContextMenuHandlers entry and one CLSID
                    // key for each. The count of distinct keys must also be 52, so no key is
                    // written twice. The expected path for i = 35 shows the class key exported
                    // with a lowercase clsid.
                    Assert.Equal(52, keys.Length);
                    Assert.Equal(52, keys.Distinct().Count());
                    Assert.Contains(@"[HKEY_CLASSES_ROOT\clsid\{00000035-0000-0000-0000-000000000000}]", keys);
                });
            });
        }

        [Fact]
        public void OpenInRegEditSetsLastKeyAndStartsTheRegistryEditor()
        {
            Driver.InChild(this, () =>
            {
                File.WriteAllText("regedit.exe", "#!/bin/sh\ntouch started\n");
                System.Diagnostics.Process.Start("chmod", "+x regedit.exe").WaitForExit();
                // The ":" separator is the Unix PATH form. Putting the current folder first makes
                // a start of regedit.exe find the script written above, and the script creates the
                // file "started", which WaitFor waits for.
                Environment.SetEnvironmentVariable("PATH", Environment.CurrentDirectory + ":" + Environment.GetEnvironmentVariable("PATH"));
                TestKeys.Write();
                Driver.Show(form =>
                {
                    CommandTests.Select(form, "Print");
                    form.openInRegEditToolStripMenuItem.PerformClick();
                    Driver.WaitFor(() => File.Exists("started"));
                    using (var regedit = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Applets\Regedit"))
                    {
                        // Before the editor starts, the selected row's full key path, with its
                        // hive name, must be in LastKey.
                        Assert.Equal(@"HKEY_CLASSES_ROOT\txtfile\shell\print", regedit.GetValue("LastKey"));
                    }
                });
            });
        }

        [Fact]
        public void CustomizeThisMenuIsInstalledAndRemoved()
        {
            Driver.InChild(this, () =>
            {
                TestKeys.Write();
                Driver.Show(form =>
                {
                    var item = Driver.Field<ToolStripMenuItem>(form, "installCustomizeThisMenuToolStripMenuItem");
                    Assert.Equal(Messages.InstallCustomizeThisMenu, item.Text);
                    item.PerformClick();
                    // The program copy goes into a two-level folder relative to the current
                    // directory.
                    var copy = Path.Combine("ZalroVia", "Right Click Editor");
                    Assert.True(File.Exists(Path.Combine(copy, "Right_Click_Editor.exe")));
                    var program = "\"" + Path.Combine(copy, Path.GetFileName(Application.ExecutablePath)) + "\"";
                    // AllFilesystemObjects passes the clicked item as "%1". The two background
                    // keys pass their own key names instead, because no file is clicked there.
                    Assert.Equal(program + " \"%1\"", TestKeys.Get(@"AllFilesystemObjects\shell\customizethismenu\command"));
                    Assert.Equal(program + " \"Directory\\Background\"", TestKeys.Get(@"Directory\Background\shell\customizethismenu\command"));
                    Assert.Equal(program + " \"DesktopBackground\"", TestKeys.Get(@"DesktopBackground\shell\customizethismenu\command"));
                    Assert.Equal(Messages.CustomizeThisMenu, TestKeys.Get(@"DesktopBackground\shell\customizethismenu"));
                    Assert.Equal(Messages.RemoveCustomizeThisMenu, item.Text);
                    item.PerformClick();
                    // The second click must delete the copied folder and all three verb keys, and
                    // it switches the item's text back to the install text.
                    Assert.False(Directory.Exists(copy));
                    Assert.Null(TestKeys.Get(@"AllFilesystemObjects\shell\customizethismenu"));
                    Assert.Null(TestKeys.Get(@"Directory\Background\shell\customizethismenu"));
                    Assert.Null(TestKeys.Get(@"DesktopBackground\shell\customizethismenu"));
                    Assert.Equal(Messages.InstallCustomizeThisMenu, item.Text);
                });
            });
        }

        [Fact]
        public void AFilesPathListsOnlyTheCommandsAndShellExtensionsOfItsSections()
        {
            var file = Path.Combine(Path.GetTempPath(), "right-click-editor-tests", "notes.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "");
            Driver.InChild(this, () =>
            {
                TestKeys.Write();
                // The * key applies to every file, so "Everything" is expected. The .log class
                // maps to logfile, whose tail verb must not appear for notes.txt.
                TestKeys.Set(@"*\shell\everything", null, "Everything");
                TestKeys.Set(@"*\shell\everything\command", null, "/bin/true");
                TestKeys.Set(@".log", null, "logfile");
                TestKeys.Set(@"logfile\shell\tail\command", null, "/usr/bin/tail");
                Driver.Show(form =>
                {
                    Assert.Equal(new[] { "Everything", "Missing Handler", "My Handler", "Open", "Print" }, ListTests.Names(form).OrderBy(name => name));
                    // When a file is given, shell extensions are listed together with the
                    // commands, as the expected names show, and the switch that shows them is
                    // hidden.
                    Assert.False(form.toolStripButtonToggleShellExtensions.Visible);
                });
            }, file);
        }

        [Fact]
        public void TheCommandLineSplitsIntoTheProgramAndItsArguments()
        {
            // Surrounding spaces are dropped and a quoted program keeps its inner spaces. An
            // unquoted one ends at the first space, %HOME% is expanded, and an unclosed quote
            // takes the rest of the line as the program, with empty arguments.
            Assert.Equal(new[] { @"C:\Program Files\App\app.exe", "/open \"%1\"" }, Split("  \"C:\\Program Files\\App\\app.exe\"   /open \"%1\" "));
            Assert.Equal(new[] { "notepad.exe", "%1" }, Split("notepad.exe %1"));
            Assert.Equal(new[] { Environment.GetEnvironmentVariable("HOME") + "/bin/tool", "" }, Split("%HOME%/bin/tool"));
            Assert.Equal(new[] { "/opt/unclosed quote", "" }, Split("\"/opt/unclosed quote"));
        }

        private static string[] Split(string command)
        {
            var locationAndArguments = Helper.GetLocationAndArguments(command);
            return new[] { locationAndArguments.Key, locationAndArguments.Value };
        }

        [Fact]
        public void ALanguagesCultureIsFoundByItsEnglishName()
        {
            Assert.Equal("de", Helper.GetCultureInfo("German").Name);
            // Neutral is not an English culture name, and it maps to the invariant culture.
            Assert.Equal(System.Globalization.CultureInfo.InvariantCulture, Helper.GetCultureInfo("Neutral"));
        }
    }
}
