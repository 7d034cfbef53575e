/*
 * Looks up a COM class by its GUID in the registry and fills in its display name, server file path
 * and version details. GetDetails opens the CLSID key, falling back to the Wow6432Node view, and
 * passes it to GetCLSID, which reads the key's default value and the InprocServer32 default value.
 * If no description came from the server file's version info, GetDetails then tries the Shell
 * Extensions Approved lists.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace Right_Click_Editor
{
    class CLSID
    {
        public string GUID { get; set; }
        public string RegistryPath { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
        public string ProductName { get; set; }
        public string ProductCompany { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Static, so one dictionary is shared by every CLSID instance.
        /// </summary>
        public static readonly Dictionary<string, CLSID> ClassIDs = new Dictionary<string, CLSID>();


        /// <summary>
        /// GUID must be set before this call, since it is appended as the subkey name.
        /// </summary>
        public void GetDetails()
        {
            using (RegistryKey registryCLSID = Registry.ClassesRoot.OpenSubKey("CLSID\\" + GUID))
            {
                if (registryCLSID != null) //x64 Registry
                {
                    GetCLSID(registryCLSID);
                }
                else
                {
                    using (RegistryKey registryCLSID32 = Registry.ClassesRoot.OpenSubKey(@"Wow6432Node\CLSID\" + GUID))
                    {
                        if (registryCLSID32 != null) //x32 Registry
                        {
                            GetCLSID(registryCLSID32);
                        }
                    }
                }
            }
            // A description read from the file takes precedence. The 64-bit Approved list is read
            // after the 32-bit one, so when both hold the GUID, the 64-bit value wins.
            if (string.IsNullOrWhiteSpace(Description) == true)
            {
                using (RegistryKey key32 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Shell Extensions\Approved"))
                {
                    object value = key32?.GetValue(GUID);
                    if (value != null)
                    {
                        Description = value.ToString();
                    }
                }
                using (RegistryKey key64 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Shell Extensions\Approved"))
                {
                    object value = key64?.GetValue(GUID);
                    if (value != null)
                    {
                        Description = value.ToString();
                    }
                }
            }
        }

        private void GetCLSID(RegistryKey registryCLSID)
        {
            RegistryPath = registryCLSID.ToString();
            // A missing default value gives an empty Name rather than null.
            Name = registryCLSID.GetValue(null) != null ? registryCLSID.GetValue(null).ToString() : "";

            using (RegistryKey registryInproc32 = registryCLSID.OpenSubKey("InprocServer32"))
            {
                if (registryInproc32 != null) //Registry InprocServer
                {
                    Location = registryInproc32.GetValue(null) != null ? registryInproc32.GetValue(null).ToString() : "";
                    // Location comes from the default value as stored. Version info is read only
                    // from a file that exists, so an empty, unexpanded or missing path leaves the
                    // product fields empty.
                    if (File.Exists(Location))
                    {
                        FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(Location);

                        ProductName = fileVersion.ProductName;
                        ProductCompany = fileVersion.CompanyName;
                        // This can set Description to null or empty, which lets the Approved-list
                        // fallback in GetDetails run.
                        Description = fileVersion.FileDescription;
                    }
                }
            }
        }

        /// <summary>
        /// Name is null until GetDetails finds a CLSID key.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
