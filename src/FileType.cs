/*
 * Reads HKEY_CLASSES_ROOT and builds an in-memory model of the shell's context menus.
 * FileExtension.GetFileExtensions walks the dot keys, a fixed list of shell object keys and the
 * SystemFileAssociations entries. Each key resolves to a FileType through its ProgID, and file
 * types are shared through a static dictionary keyed by ProgID, so each one is read only once. For
 * each new type, GetDetails reads the description and icon, GetContextMenu collects shell verbs
 * into MenuCommand.MenuCommands, and GetContextMenuShellExtensions collects handler entries into
 * ShellExtension.ShellExtensions. All of this state is static and process-wide, so a rebuild must
 * clear it before reading again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.IO;
using HelperFunctions;
using System.Diagnostics;

namespace Right_Click_Editor
{
    /// <summary>
    /// One registry key under HKEY_CLASSES_ROOT that can carry menu entries, linked to the FileType
    /// it resolves to.
    /// </summary>
    public class FileExtension
    {
        /// <summary>
        /// Null until GetFileExtensions is called with null. It holds only the extensions that
        /// introduced a new ProgID; later extensions sharing that ProgID are reachable only through
        /// their FileType's FileExtensions list.
        /// </summary>
        public static List<FileExtension> FileExtensions;

        /// <summary>
        /// Key name relative to HKEY_CLASSES_ROOT, such as ".txt", "Directory\Background" or
        /// "SystemFileAssociations\.jpg".
        /// </summary>
        public string Extension;

        public FileType FileType;

        /// <summary>
        /// Full key name from RegistryKey.ToString, such as "HKEY_CLASSES_ROOT\.txt".
        /// </summary>
        public string RegistryPath;

        /// <summary>
        /// Set only for dot keys that have a default value; otherwise it stays null.
        /// </summary>
        public string PerceivedType;

        /// <summary>
        /// Call with null to rebuild the list from the registry; the file types, menu commands and
        /// shell extensions read before are dropped. Passing keys appends to the list already
        /// built, so a null call must come first.
        /// </summary>
        public static void GetFileExtensions(List<string> extensionKeys = null)
        {
            // Check if main entry point
            if (extensionKeys == null)
            {
                FileExtensions = new List<FileExtension>();
                // CLSID.ClassIDs is not cleared here, so class details read in an earlier build
                // stay cached across rebuilds.
                FileType.FileTypes.Clear();
                MenuCommand.MenuCommands.Clear();
                ShellExtension.ShellExtensions.Clear();

                // Get all the extensions from the registry that are keys under HKEY_CLASSES_ROOT and start with a point
                extensionKeys = Microsoft.Win32.Registry.ClassesRoot.GetSubKeyNames().Where(classesrootKey => classesrootKey.StartsWith(".")).ToArray()
                        .Concat(new[] { "AudioCD", "DVD", "Drive", "Directory", "Folder", "WindowsBackupFolderOptions", "NetServer", "PBrush", "CABFolder", "CompressedFolder", "DesktopBackground", "Unknown", "*", "AllFilesystemObjects", "opensearchfilefolderresult", "PairingFolderItem", "PairingFolderItemBluetooth", "InternetShortcut", "OpenSearchProvider", "Printers", "MSDASC", "UserLibraryFolder", "ftp", @"Directory\Background", @"CLSID\{645FF040-5081-101B-9F08-00AA002F954E}" }).ToList();

                // Extensions under HKEY_CLASSES_ROOT\SystemFileAssociations\
                using (var systemFileAssociations = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("SystemFileAssociations"))
                {
                    // OpenSubKey returns null when the key does not exist, and the whole block is
                    // then skipped.
                    if (systemFileAssociations != null)
                    {
                        var systemFileAssociationsKeys = systemFileAssociations.GetSubKeyNames();
                        // Path.Combine joins the parts with a backslash, giving
                        // "SystemFileAssociations\.jpg", which OpenSubKey can open relative to
                        // HKEY_CLASSES_ROOT.
                        extensionKeys.AddRange(systemFileAssociationsKeys.Select(systemFileAssociationsKey => Path.Combine("SystemFileAssociations", systemFileAssociationsKey)));
                    }
                }
            }

            foreach (var extensionKey in extensionKeys)
            {
                // An exception while reading any one key, such as a denied registry read, drops
                // only that key, and the loop moves on to the next.
                try
                {
                    using (var extension = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(extensionKey, false))
                    {
                        if (extension != null)
                        {
                            // RegistryPath is taken from the open key before the handle is closed.
                            var fileExtension = new FileExtension { Extension = extensionKey, RegistryPath = extension.ToString() };
                            extension.Close();
                            // GetProgID returns false only when it created a new FileType.
                            // Details, verbs and handlers are therefore read once per ProgID. An
                            // extension whose ProgID is already known is linked to the shared type
                            // but is not added to the static list.
                            if (!fileExtension.GetProgID())
                            {
                                fileExtension.FileType.GetDetails();
                                fileExtension.FileType.GetContextMenu();
                                fileExtension.FileType.GetContextMenuShellExtensions();
                                FileExtensions.Add(fileExtension);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Resolves the ProgID. A dot key with a non-blank default value uses that value, so ".txt"
        /// with default "txtfile" gives "txtfile". Any other key uses its own name, so "Directory"
        /// gives ProgID "Directory". Returns true when the ProgID was already known.
        /// </summary>
        private bool GetProgID()
        {
            using (var extension = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(Extension))
            {
                if (Extension.StartsWith(".") && extension?.GetValue(null) != null)
                {
                    var progId = extension.GetValue(null).ToString();
                    if (extension.GetValue("PerceivedType") != null)
                    {
                        PerceivedType = extension.GetValue("PerceivedType").ToString();
                    }

                    // A default value that is only whitespace is ignored, and the key name is used
                    // as the ProgID instead.
                    if (!string.IsNullOrEmpty(progId.Trim()))
                    {
                        FileType = new FileType { ProgID = progId };
                    }
                }
            }

            if (FileType == null)
            {
                FileType = new FileType { ProgID = Extension };
            }

            if (!FileType.FileTypes.ContainsKey(FileType.ProgID))
            {
                FileType.FileTypes.Add(FileType.ProgID, FileType);
                FileType.FileExtensions.Add(this);
                return false;
            }
            // Swaps the new FileType for the cached instance, so every extension with the same
            // ProgID points at one object and one set of menu data.
            FileType = FileType.FileTypes[FileType.ProgID];
            FileType.FileExtensions.Add(this);
            return true;
        }

        /// <summary>
        /// Returns an empty string when the key or its PerceivedType value is missing.
        /// </summary>
        public static string GetPerceivedType(string extension)
        {
            using (var extensionKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(extension))
            {
                return extensionKey?.GetValue("PerceivedType") != null ? extensionKey.GetValue("PerceivedType").ToString() : string.Empty;
            }
        }

        public override string ToString()
        {
            return Extension;
        }
    }

    /// <summary>
    /// The class key named by a ProgID, shared by one or more extensions, with readers that fill in
    /// its details and menu entries.
    /// </summary>
    public class FileType
    {
        /// <summary>
        /// Built with the default string comparer, so ProgIDs that differ only in letter case get
        /// separate entries.
        /// </summary>
        public static readonly Dictionary<string, FileType> FileTypes = new Dictionary<string, FileType>();

        public string Description { get; set; }

        public string Icon { get; set; }

        public string ProgID { get; set; }

        /// <summary>
        /// The first entry is the extension that created this type, and GetDetails relies on it
        /// when the ProgID key has no default value.
        /// </summary>
        public readonly List<FileExtension> FileExtensions = new List<FileExtension>();

        public string RegistryPath { get; set; }

        public void GetDetails()
        {
            using (var progIDKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(ProgID))
            {
                if (progIDKey != null)
                {
                    // Without a default value, the description is built from the first extension:
                    // ".txt" becomes "TXT File". A key that does not start with a dot, such as
                    // "Directory", is used as it is.
                    Description = progIDKey.GetValue(null) != null ? progIDKey.GetValue(null).ToString() : FileExtensions[0].Extension.StartsWith(".") ? FileExtensions[0].Extension.Substring(1).ToUpper().Trim() + " File" : FileExtensions[0].Extension;
                    using (var subkey = progIDKey.OpenSubKey("DefaultIcon"))
                    {
                        if (subkey != null)
                        {
                            // Icon stays null when there is no DefaultIcon key. It is an empty
                            // string when the key exists but has no default value.
                            Icon = subkey.GetValue(null) != null ? subkey.GetValue(null).ToString() : "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handlers under the ProgID's shellex\ContextMenuHandlers key, whose name is matched in
        /// any letter case, are read as enabled. Handlers under the HKEY_LOCAL_MACHINE key formed
        /// by concatenating ShellExtension.DisabledStore and the ProgID are read as disabled.
        /// </summary>
        public void GetContextMenuShellExtensions()
        {
            using (var progIDKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(ProgID))
            {
                if (progIDKey != null)
                {
                    foreach (var subkeyName in progIDKey.GetSubKeyNames())
                    {
                        if (subkeyName.ToLower().Equals("shellex"))
                        {
                            using (var shellex = progIDKey.OpenSubKey(subkeyName))
                            {
                                if (shellex != null)
                                {
                                    using (var contextMenuHandlers = shellex.OpenSubKey("ContextMenuHandlers"))
                                    {
                                        if (contextMenuHandlers != null)
                                        {
                                            GetShellExtensions(contextMenuHandlers, true);
                                        }
                                        continue;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            using (var rightClickEditor = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(ShellExtension.DisabledStore + ProgID))
            {
                if (rightClickEditor != null)
                {
                    GetShellExtensions(rightClickEditor, false);
                }
            }
        }

        /// <summary>
        /// Handles two layouts. In one, the subkey name itself is a braced GUID. In the other, a
        /// named subkey holds a braced GUID as its default value. Other subkeys are ignored. CLSID
        /// objects are cached in CLSID.ClassIDs, so GetDetails runs once per GUID string.
        /// </summary>
        void GetShellExtensions(RegistryKey registryKey, bool enabled)
        {
            foreach (var subkeyName in registryKey.GetSubKeyNames())
            {
                if (subkeyName.StartsWith("{") && subkeyName.EndsWith("}"))
                {
                    // if the keyname is a GUID
                    CLSID classID;
                    if (!CLSID.ClassIDs.ContainsKey(subkeyName))
                    {
                        classID = new CLSID { GUID = subkeyName };
                        classID.GetDetails();
                        CLSID.ClassIDs.Add(subkeyName, classID);
                    }
                    else
                    {
                        classID = CLSID.ClassIDs[subkeyName];
                    }

                    // This branch never opens the subkey, so the path is built from the parent
                    // key's full name plus the GUID name.
                    var shellExtension = new ShellExtension
                    {
                        _enabled = enabled,
                        RegistryPath = $@"{registryKey}\{subkeyName}",
                        FileType = this,
                        KeyName = subkeyName,
                        CLSID = classID
                    };
                    ShellExtension.ShellExtensions.Add(shellExtension);
                }
                else
                {
                    using (var subkey = registryKey.OpenSubKey(subkeyName))
                    {
                        if (subkey?.GetValue(null) != null)
                        {
                            var guid = subkey.GetValue(null).ToString();
                            if (guid.StartsWith("{") && guid.EndsWith("}"))
                            {
                                // if the keyname's value is a GUID
                                CLSID classID;
                                if (!CLSID.ClassIDs.ContainsKey(guid))
                                {
                                    classID = new CLSID { GUID = guid };
                                    classID.GetDetails();
                                    CLSID.ClassIDs.Add(guid, classID);
                                }
                                else
                                {
                                    classID = CLSID.ClassIDs[guid];
                                }

                                var shellExtension = new ShellExtension
                                {
                                    _enabled = enabled,
                                    RegistryPath = subkey.ToString(),
                                    FileType = this,
                                    KeyName = subkeyName,
                                    CLSID = classID
                                };
                                ShellExtension.ShellExtensions.Add(shellExtension);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the first subkey matching "shell" in any letter case is read, and the method then
        /// returns. RegistryPath is set only when the ProgID key exists.
        /// </summary>
        public void GetContextMenu()
        {
            using (var progIDKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(ProgID))
            {
                if (progIDKey != null)
                {
                    RegistryPath = progIDKey.ToString();
                    foreach (var subkeyName in progIDKey.GetSubKeyNames())
                    {
                        if (subkeyName.ToLower().Equals("shell"))
                        {
                            using (var shell = progIDKey.OpenSubKey(subkeyName))
                            {
                                if (shell != null)
                                {
                                    GetMenuCommands(shell, true);
                                }

                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A verb subkey becomes a MenuCommand only if it has a "command" subkey. Name comes from
        /// the verb key's default value, and Command comes from the command key's default value,
        /// each defaulting to an empty string.
        /// </summary>
        void GetMenuCommands(RegistryKey registryKey, bool enabled)
        {
            foreach (var menuCommandKeyName in registryKey.GetSubKeyNames())
            {
                using (var menuCommandKey = registryKey.OpenSubKey(menuCommandKeyName))
                {
                    if (menuCommandKey != null)
                    {
                        foreach (var commandName in menuCommandKey.GetSubKeyNames())
                        {
                            if (commandName.ToLower().Equals("command"))
                            {
                                using (var commandKey = menuCommandKey.OpenSubKey(commandName))
                                {
                                    if (commandKey != null)
                                    {
                                        // Hidden is true whenever the verb key has a value named
                                        // "Extended" in any letter case, whatever its data.
                                        var menuCommand = new MenuCommand
                                        {
                                            Name = menuCommandKey.GetValue(null) != null ? menuCommandKey.GetValue(null).ToString() : string.Empty,
                                            Command = commandKey.GetValue(null) != null ? commandKey.GetValue(null).ToString() : "",
                                            Hidden = menuCommandKey.GetValueNames().Any(value => value.ToLower().Equals("extended")),
                                            Enabled = enabled,
                                            KeyName = menuCommandKeyName,
                                            RegistryPath = menuCommandKey.ToString(),
                                            FileType = this
                                        };
                                        // This is an exact, case-sensitive match. The entry is
                                        // skipped before its executable is inspected and is never
                                        // added to the list.
                                        if (menuCommand.KeyName == "customizethismenu")
                                        {
                                            continue;
                                        }

                                        var locationAndArguments = Helper.GetLocationAndArguments(menuCommand.Command);
                                        menuCommand.Location = locationAndArguments.Key;
                                        menuCommand.Arguments = locationAndArguments.Value;

                                        // get Product info
                                        if (File.Exists(menuCommand.Location))
                                        {
                                            // Runs only when Location names an existing file.
                                            // Otherwise ProductName, ProductCompany and
                                            // Description stay null.
                                            var versionInfo = FileVersionInfo.GetVersionInfo(menuCommand.Location);
                                            menuCommand.ProductName = versionInfo.ProductName;
                                            menuCommand.ProductCompany = versionInfo.CompanyName;
                                            menuCommand.Description = versionInfo.FileDescription;
                                        }

                                        // The Icon and MUIVerb value names are matched in any
                                        // letter case, and each property stays null when its value
                                        // is absent.
                                        foreach (var value in menuCommandKey.GetValueNames())
                                        {
                                            if (value.ToLower().Equals("icon"))
                                            {
                                                menuCommand.Icon = menuCommandKey.GetValue(value) != null ? menuCommandKey.GetValue(value).ToString() : "";
                                            }

                                            if (value.ToLower().Equals("muiverb"))
                                            {
                                                menuCommand.MUIVerb = menuCommandKey.GetValue(value) != null ? menuCommandKey.GetValue(value).ToString() : "";
                                            }
                                        }

                                        MenuCommand.MenuCommands.Add(menuCommand);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when GetDetails has not run or the ProgID key could not be opened.
        /// </summary>
        public override string ToString()
        {
            return Description;
        }
    }
}
