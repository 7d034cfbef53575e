using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Right_Click_Editor
{
	/// <summary>
	/// Asks for the licence name and key. OK stores them as LicenseName and LicenseKey under the
	/// program's key; the key is checked afterwards by HelperMethods.ValidateLicenseKey, not here.
	/// Cancel stores nothing.
	/// </summary>
	public partial class RegisterDialog : Form
	{
		public RegisterDialog()
		{
			InitializeComponent();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistrySettingsProvider.SettingsKey))
			{
				if (key != null)
				{
					key.SetValue("LicenseName", textBoxName.Text, RegistryValueKind.String);
					key.SetValue("LicenseKey", textBoxKey.Text, RegistryValueKind.String);
				}
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
