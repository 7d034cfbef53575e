using System;
using System.Windows.Forms;
using HelperFunctions;

namespace Right_Click_Editor
{
	/// <summary>
	/// Edits a menu command's name and command line. OK writes them to the verb key's default value
	/// and to its command subkey's default value; Cancel changes nothing.
	/// </summary>
	public partial class CommandDialog : Form
	{
		public MenuCommand MenuCommandToChange { get; set; }

		public CommandDialog()
		{
			InitializeComponent();
			Load += (sender, e) =>
			{
				textBoxName.Text = MenuCommandToChange.Name;
				textBoxCommand.Text = MenuCommandToChange.Command;
			};
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				using (var menuCommandKey = Helper.OpenRegistryKey(MenuCommandToChange.RegistryPath, true))
				using (var commandKey = menuCommandKey.CreateSubKey("command"))
				{
					menuCommandKey.SetValue(null, textBoxName.Text);
					commandKey.SetValue(null, textBoxCommand.Text);
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, exception.GetType().ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			MenuCommandToChange.Name = textBoxName.Text;
			MenuCommandToChange.Command = textBoxCommand.Text;
			var locationAndArguments = Helper.GetLocationAndArguments(MenuCommandToChange.Command);
			MenuCommandToChange.Location = locationAndArguments.Key;
			MenuCommandToChange.Arguments = locationAndArguments.Value;
			DialogResult = DialogResult.OK;
		}
	}
}
