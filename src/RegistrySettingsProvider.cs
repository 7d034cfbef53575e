/*
 * A settings provider that stores each setting as a named value under one HKEY_CURRENT_USER key.
 * Reading returns one entry per requested property and fills in the stored serialized value when
 * there is one; writing stores only changed values and creates the key on the first save.
 */
using System.Collections.Specialized;
using System.Configuration;
using Microsoft.Win32;

namespace Right_Click_Editor
{
    /// <summary>
    /// Keeps the settings' serialized values in the program's key under HKEY_CURRENT_USER\Software.
    /// </summary>
    public class RegistrySettingsProvider : SettingsProvider
    {
        /// <summary>
        /// Relative to HKEY_CURRENT_USER; RegisterDialog writes its licence values to this same
        /// key.
        /// </summary>
        internal const string SettingsKey = @"Software\ZalroVia\Right Click Editor";

        public RegistrySettingsProvider()
        {
            // Initialized with an empty configuration so that the base provider has a name before
            // first use.
            Initialize(GetType().Name, new NameValueCollection());
        }

        public override string ApplicationName
        {
            get { return "Right Click Editor"; }
            // The setter ignores its value, so the name stays fixed.
            set { }
        }

        /// <summary>
        /// A setting without a value in the registry keeps its default.
        /// </summary>
        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            var values = new SettingsPropertyValueCollection();
            using (var key = Registry.CurrentUser.OpenSubKey(SettingsKey))
            {
                foreach (SettingsProperty property in collection)
                {
                    var value = new SettingsPropertyValue(property);
                    // The key is null until a first save has created it; the null-conditional read
                    // then yields null for every property.
                    var serializedValue = key?.GetValue(property.Name);
                    if (serializedValue != null)
                    {
                        value.SerializedValue = serializedValue;
                    }
                    values.Add(value);
                }
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(SettingsKey))
            {
                foreach (SettingsPropertyValue value in collection)
                {
                    // Values not changed since loading are skipped, so untouched settings are not
                    // written.
                    if (value.IsDirty)
                    {
                        key.SetValue(value.Name, value.SerializedValue);
                    }
                }
            }
        }
    }
}
