/*
 * Static helpers that the forms call to read, change and export the registry. Registry paths
 * arrive in full form, with a hive name before the first backslash; RootKey maps that name to a
 * hive and the rest to a subkey path for OpenRegistryKey and DeleteRegistryKey. The menu command
 * helpers work under HKEY_CLASSES_ROOT\section\shell\key, with the menu text in that key's default
 * value and the command line in its command subkey's default value. Export writes a .reg text with
 * one bracketed header per key, recursing through subkeys, and formats each value by its kind.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace HelperFunctions
{
    /// <summary>
    /// Registry, file and form helpers shared by the editor's forms.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Splits a command line into the program (inside the quotes when it starts with one, else
        /// up to the first space), with environment variables expanded, and the trimmed rest.
        /// </summary>
        public static KeyValuePair<string, string> GetLocationAndArguments(string command)
        {
            // Example: a command that starts with a quote, such as a quoted program path followed
            // by /open %1, ends at the closing quote, giving the path between the quotes and the
            // arguments "/open %1"; unquoted "notepad.exe %1" splits at the first space.
            command = command.Trim();
            var quoted = command.StartsWith("\"");
            var end = quoted ? command.IndexOf('"', 1) : command.IndexOf(' ');
            // With no closing quote or no space the whole rest is the location, and Math.Min below
            // keeps the start index within the string, so the arguments come out empty.
            if (end < 0)
            {
                end = command.Length;
            }
            // For a quoted command without a closing quote end is the length, so only the opening
            // quote is dropped.
            var location = quoted ? command.Substring(1, end - 1) : command.Substring(0, end);
            var arguments = command.Substring(Math.Min(end + 1, command.Length)).Trim();
            return new KeyValuePair<string, string>(Environment.ExpandEnvironmentVariables(location), arguments);
        }

        public static bool CommandExists(string section, string key)
        {
            // OpenSubKey returns null for a missing key, so existence is tested without an
            // exception.
            using (var verbKey = Registry.ClassesRoot.OpenSubKey(section + @"\shell\" + key))
            {
                return verbKey != null;
            }
        }

        public static void CreateCommand(string section, string text, string key, string command)
        {
            // CreateSubKey opens an existing key too, so a second call overwrites the text and
            // command instead of failing.
            using (var verbKey = Registry.ClassesRoot.CreateSubKey(section + @"\shell\" + key))
            using (var commandKey = verbKey.CreateSubKey("command"))
            {
                verbKey.SetValue(null, text);
                commandKey.SetValue(null, command);
            }
        }

        public static void RemoveCommand(string section, string key)
        {
            // The false argument makes a missing key no error.
            Registry.ClassesRoot.DeleteSubKeyTree(section + @"\shell\" + key, false);
        }

        /// <summary>
        /// Existing files in the destination are overwritten, and subfolders are handled by
        /// recursion, so the whole tree under source is mirrored.
        /// </summary>
        public static void CopyFolder(string source, string destination)
        {
            Directory.CreateDirectory(destination);
            foreach (var file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(destination, Path.GetFileName(file)), true);
            }
            foreach (var folder in Directory.GetDirectories(source))
            {
                CopyFolder(folder, Path.Combine(destination, Path.GetFileName(folder)));
            }
        }

        /// <summary>
        /// Writes the key and all its subkeys to a registry file in the Registry Editor's format.
        /// </summary>
        public static void Export(string fileName, string registryPath)
        {
            Export(fileName, new[] { registryPath });
        }

        public static void ExportRegistryAll(IEnumerable<string> registryPaths)
        {
            var saveFileDialog = new SaveFileDialog { Filter = "Registry files(*.reg)|*.reg" };
            if (saveFileDialog.ShowDialog().Equals(DialogResult.OK))
            {
                Export(saveFileDialog.FileName, registryPaths);
            }
        }

        private static void Export(string fileName, IEnumerable<string> registryPaths)
        {
            // Encoding.Unicode writes UTF-16 with a byte order mark, the encoding that the version
            // 5.00 header below belongs with.
            using (var file = new StreamWriter(fileName, false, Encoding.Unicode))
            {
                file.WriteLine("Windows Registry Editor Version 5.00");
                file.WriteLine();
                foreach (var registryPath in registryPaths)
                {
                    using (var key = OpenRegistryKey(registryPath))
                    {
                        // Paths whose key does not exist are skipped, so the file may hold only
                        // the header.
                        if (key != null)
                        {
                            ExportKey(file, key);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A key's values come before its blank line and its subkeys after it, so the output is
        /// depth first with each block complete before its children.
        /// </summary>
        private static void ExportKey(TextWriter file, RegistryKey key)
        {
            file.WriteLine("[" + key.Name + "]");
            foreach (var valueName in key.GetValueNames())
            {
                // DoNotExpandEnvironmentNames keeps %VAR% text as stored rather than expanded.
                var value = key.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                // The default value has an empty name and is written as @.
                file.WriteLine((valueName.Length == 0 ? "@" : Quote(valueName)) + "=" + FormatValue(value, key.GetValueKind(valueName)));
            }
            file.WriteLine();
            foreach (var subKeyName in key.GetSubKeyNames())
            {
                using (var subKey = key.OpenSubKey(subKeyName))
                {
                    ExportKey(file, subKey);
                }
            }
        }

        private static string FormatValue(object value, RegistryValueKind kind)
        {
            switch (kind)
            {
                case RegistryValueKind.String:
                    return Quote((string)value);
                case RegistryValueKind.ExpandString:
                    // UTF-16 bytes with a terminating null; "%A%" becomes 25,00,41,00,25,00,00,00.
                    return "hex(2):" + Hex(Encoding.Unicode.GetBytes(value + "\0"));
                case RegistryValueKind.MultiString:
                    // Parts are joined with nulls and end with two; {"a","b"} gives
                    // 61,00,00,00,62,00,00,00,00,00.
                    return "hex(7):" + Hex(Encoding.Unicode.GetBytes(string.Join("\0", (string[])value) + "\0\0"));
                case RegistryValueKind.DWord:
                    // Eight hex digits, so 255 becomes dword:000000ff.
                    return "dword:" + ((int)value).ToString("x8");
                case RegistryValueKind.QWord:
                    // BitConverter gives the machine's byte order, so 1 becomes
                    // 01,00,00,00,00,00,00,00 on a little-endian machine.
                    return "hex(b):" + Hex(BitConverter.GetBytes((long)value));
                default:
                    return "hex:" + Hex((byte[])value);
            }
        }

        private static string Hex(byte[] bytes)
        {
            return string.Join(",", bytes.Select(b => b.ToString("x2")));
        }

        private static string Quote(string text)
        {
            // Backslashes are doubled before quotes are escaped; the other order would also double
            // the backslash placed in front of each quote.
            return "\"" + text.Replace(@"\", @"\\").Replace("\"", "\\\"") + "\"";
        }

        /// <summary>
        /// Opens a key by its full path, such as HKEY_CLASSES_ROOT\txtfile\shell\open, or returns
        /// null when it does not exist.
        /// </summary>
        internal static RegistryKey OpenRegistryKey(string registryPath, bool writable = false)
        {
            string subKeyPath;
            return RootKey(registryPath, out subKeyPath).OpenSubKey(subKeyPath, writable);
        }

        internal static void DeleteRegistryKey(string registryPath)
        {
            string subKeyPath;
            RootKey(registryPath, out subKeyPath).DeleteSubKeyTree(subKeyPath);
        }

        private static RegistryKey RootKey(string registryPath, out string subKeyPath)
        {
            // Splits only at the first backslash: "HKEY_CLASSES_ROOT\txtfile\shell\open" gives the
            // root name and "txtfile\shell\open"; a bare root name gives an empty subkey path.
            var parts = registryPath.Split(new[] { '\\' }, 2);
            subKeyPath = parts.Length > 1 ? parts[1] : string.Empty;
            // Matches the root name case-insensitively against each hive's Name; First throws when
            // none matches, so a path must start with a full hive name such as HKEY_CURRENT_USER.
            return new[] { Registry.ClassesRoot, Registry.CurrentUser, Registry.LocalMachine, Registry.Users, Registry.CurrentConfig }
                .First(root => root.Name.Equals(parts[0], StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The Registry Editor opens at the key that its LastKey value names.
        /// </summary>
        public static void OpenRegEdit(string registryPath)
        {
            // CreateSubKey also creates the key when it is missing, so the value can be written
            // before the Registry Editor has ever run.
            using (var regedit = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Applets\Regedit"))
            {
                regedit.SetValue("LastKey", registryPath);
            }
            Process.Start("regedit.exe");
        }

        /// <summary>
        /// The culture whose English name is the language, such as de for German, else the
        /// invariant culture.
        /// </summary>
        public static CultureInfo GetCultureInfo(string language)
        {
            // The English name must match exactly, so "German" finds a culture but "german" does
            // not.
            return CultureInfo.GetCultures(CultureTypes.NeutralCultures).FirstOrDefault(culture => culture.EnglishName == language) ?? CultureInfo.InvariantCulture;
        }

        public static void UseSystemFonts(Form form)
        {
            form.Font = SystemFonts.DialogFont;
        }
    }
}
