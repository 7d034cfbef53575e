/*
 * Represents one context menu handler and toggles it by moving its registry key between the
 * ProgID's handler list under HKEY_CLASSES_ROOT and a per-ProgID store under HKEY_LOCAL_MACHINE.
 * The display properties all forward to the CLSID object. Setting Enabled copies the key tree with
 * CopyKey, deletes the old key, then points RegistryPath at the new one; Remove deletes the key
 * and drops the object from the shared static list.
 */
using System;
using System.Collections.Generic;
using HelperFunctions;
using Microsoft.Win32;

namespace Right_Click_Editor
{
    /// <summary>
    /// A context menu handler of a ProgID. An enabled one stands under its shellex\ContextMenuHandlers
    /// key, a disabled one in the program's own store under HKEY_LOCAL_MACHINE.
    /// </summary>
    class ShellExtension : ICommand
    {
        /// <summary>
        /// Ends in a backslash so the ProgID and then the key name can be appended directly.
        /// </summary>
        internal const string DisabledStore = @"SOFTWARE\ZalroVia\Right Click Editor\ShellEx\";

        public static readonly List<ShellExtension> ShellExtensions = new List<ShellExtension>();

        /// <summary>
        /// Backing field of Enabled; assigning it directly changes nothing in the registry.
        /// </summary>
        internal bool _enabled;

        public string RegistryPath { get; set; }

        public FileType FileType { get; set; }

        public string KeyName { get; set; }

        public CLSID CLSID { get; set; }

        public string Name { get { return CLSID.Name; } }

        public string Command { get { return CLSID.Location; } }

        public string Description { get { return CLSID.Description; } }

        public string ProductName { get { return CLSID.ProductName; } }

        public string ProductCompany { get { return CLSID.ProductCompany; } }

        /// <summary>
        /// Setting it moves the handler's key, with its values and subkeys, between the ProgID's
        /// ContextMenuHandlers and the disabled store.
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                // Setting the current state does nothing, so no key is copied onto itself.
                if (value == _enabled)
                {
                    return;
                }
                string destination;
                using (var sourceKey = Helper.OpenRegistryKey(RegistryPath))
                using (var destinationKey = value
                    ? Registry.ClassesRoot.CreateSubKey(FileType.ProgID + @"\shellex\ContextMenuHandlers\" + KeyName)
                    : Registry.LocalMachine.CreateSubKey(DisabledStore + FileType.ProgID + @"\" + KeyName))
                {
                    CopyKey(sourceKey, destinationKey);
                    // A RegistryKey's ToString gives its full name including the hive, the form
                    // that Helper.OpenRegistryKey takes.
                    destination = destinationKey.ToString();
                }
                // The old key goes only after the copy has finished, and RegistryPath and _enabled
                // change only after that, so an exception during the copy leaves the object
                // describing the original key.
                Helper.DeleteRegistryKey(RegistryPath);
                RegistryPath = destination;
                _enabled = value;
            }
        }

        private static void CopyKey(RegistryKey source, RegistryKey destination)
        {
            foreach (var valueName in source.GetValueNames())
            {
                // Each value keeps its kind, and expandable strings are copied unexpanded.
                destination.SetValue(valueName, source.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames), source.GetValueKind(valueName));
            }
            foreach (var subKeyName in source.GetSubKeyNames())
            {
                using (var sourceSubKey = source.OpenSubKey(subKeyName))
                using (var destinationSubKey = destination.CreateSubKey(subKeyName))
                {
                    CopyKey(sourceSubKey, destinationSubKey);
                }
            }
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
            // The object leaves the shared list only after the registry delete has succeeded.
            ShellExtensions.Remove(this);
            return true;
        }
    }
}
