using System;
using System.Collections.Generic;
using System.Linq;
using HelperFunctions;

namespace Right_Click_Editor
{
    /// <summary>
    /// A verb under a ProgID's shell key that has a command subkey.
    /// </summary>
    public class MenuCommand : ICommand
    {
        public static readonly List<MenuCommand> MenuCommands = new List<MenuCommand>();

        public string Name { get; set; }

        public string Command { get; set; }

        /// <summary>
        /// True when the verb has an Extended value: the shell shows it only on Shift+right-click.
        /// </summary>
        public bool Hidden { get; set; }

        /// <summary>
        /// The list's check box. There is no store of disabled commands, so the list cannot change
        /// it.
        /// </summary>
        public bool Enabled { get; internal set; }

        public string KeyName { get; set; }

        public string RegistryPath { get; set; }

        public FileType FileType { get; set; }

        public string Location { get; set; }

        public string Arguments { get; set; }

        public string ProductName { get; set; }

        public string ProductCompany { get; set; }

        public string Description { get; set; }

        public string Icon { get; set; }

        public string MUIVerb { get; set; }

        /// <summary>
        /// Adds the Extended value, or removes it when the command is hidden. Returns true when
        /// the registry took the change.
        /// </summary>
        public bool Hide()
        {
            try
            {
                using (var menuCommandKey = Helper.OpenRegistryKey(RegistryPath, true))
                {
                    if (Hidden)
                    {
                        foreach (var value in menuCommandKey.GetValueNames().Where(value => value.ToLower().Equals("extended")))
                        {
                            menuCommandKey.DeleteValue(value);
                        }
                    }
                    else
                    {
                        menuCommandKey.SetValue("Extended", string.Empty);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            Hidden = !Hidden;
            return true;
        }

        public bool Remove()
        {
            try
            {
                Helper.DeleteRegistryKey(RegistryPath);
            }
            catch (Exception)
            {
                return false;
            }
            MenuCommands.Remove(this);
            return true;
        }
    }
}
