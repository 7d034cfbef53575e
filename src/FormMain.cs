/*
 * Builds the main window that lists context-menu commands and shell extensions and lets the user
 * edit, hide, remove or export them. The constructor routes every setting through a registry
 * provider, restores window and list state, and applies the licence and language; FormClosing
 * saves that state again. FormMain_Shown then loads data: with a path or background argument it
 * collects the registry sections that apply to that target and shows commands and extensions
 * together, otherwise a background worker loads everything and Toggle picks which set is shown.
 * Every action handler works on the list's selection, and objectListViewCommands_SelectionChanged
 * keeps the matching toolbar, menu and context items enabled or disabled in step.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using HelperFunctions;
using BrightIdeasSoftware;
using NLocalizer;

namespace Right_Click_Editor
{
	public partial class FormMain : Form
	{
		public FormMain()
		{
			InitializeComponent();
			Helper.UseSystemFonts(this);
			#region Profile

			// Each settings property is pointed at the registry provider before anything reads a
			// setting, so the window, list state and language below all come from the same store
			// that FormMain_FormClosing writes to.
			var registrySettingsProvider = new RegistrySettingsProvider();
			Properties.Settings.Default.Providers.Add(registrySettingsProvider);
			foreach (SettingsProperty settingsProperty in Properties.Settings.Default.Properties)
			{
				settingsProperty.Provider = registrySettingsProvider;
			}
			WindowSettings.Restore(Properties.Settings.Default.WindowSettings, this, splitContainerMain);
			#endregion
			// Without a valid licence key the shell-extension view can't be reached; with one, the
			// registration item is disabled instead.
			if (!HelperMethods.ValidateLicenseKey())
			{
				toolStripButtonToggleShellExtensions.Enabled = false;
			}
			else
			{
				registrationToolStripMenuItem.Enabled = false;
			}
			// AboutToCreateGroups gives every group a task link, and clicking that link raises
			// GroupTaskClicked, which removes the whole group.
			objectListViewCommands.AboutToCreateGroups += ObjectListViewCommandsOnAboutToCreateGroups;
			objectListViewCommands.GroupTaskClicked += ObjectListViewCommandsOnGroupTaskClicked;
			olvColumnExtensions.AspectGetter +=
				rowObject =>
				{
					var command = rowObject as ICommand;
					if (command != null)
					{
						// Joins the extensions with a trailing ", " and then cuts the last two
						// characters, so [".txt", ".log"] becomes ".txt, .log, " and then ".txt,
						// .log".
						string extensions =
							command.FileType.FileExtensions.Aggregate("",
							                                          (current, extension) => current + (extension.Extension + ", "));
						return extensions.Substring(0, extensions.Length - 2);
					}
					return string.Empty;
				};
			// The column layout is stored as Base64 text because FormMain_FormClosing converts the
			// bytes from SaveState that way.
			objectListViewCommands.RestoreState(Convert.FromBase64String(Properties.Settings.Default.ContextMenuListState));
			// The language must be set before Translate runs, and the culture follows it so
			// formatting matches the chosen language.
			Translator.Translation.CurrentLanguage = Properties.Settings.Default.Language;
			Application.CurrentCulture = Helper.GetCultureInfo(Translator.Translation.CurrentLanguage);
			Translator.Translate(this);
			FillLanguagesMenu();
            // The item's wording depends on whether the customizethismenu command already exists
            // under AllFilesystemObjects, so it offers install or removal accordingly.
            installCustomizeThisMenuToolStripMenuItem.Text = Helper.CommandExists("AllFilesystemObjects", "customizethismenu") ? Messages.RemoveCustomizeThisMenu : Messages.InstallCustomizeThisMenu;
		}

		/// <summary>
		/// Adds one drop-down item for each translation except "Neutral", skipping names that
		/// already have an item, so repeated calls don't create duplicates; the item matching the
		/// saved language gets a check mark.
		/// </summary>
		private void FillLanguagesMenu()
		{
			foreach (KeyValuePair<string, TranslationClasses> pair in Translator.Translation)
			{
				if (!pair.Key.Equals("Neutral"))
				{
					bool found = false;
					foreach (object item in languageToolStripMenuItem.DropDownItems)
					{
						var menuItem = item as ToolStripMenuItem;
						if (menuItem != null && menuItem.Text == pair.Key)
						{
							found = true;
							if (pair.Key.Equals(Properties.Settings.Default.Language))
							{
								menuItem.Checked = true;
							}
						}
					}
					if (!found)
					{
						var item = (ToolStripMenuItem)languageToolStripMenuItem.DropDownItems.Add(pair.Key);
						if (pair.Key.Equals(Properties.Settings.Default.Language))
						{
							item.Checked = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// After a yes/no confirmation, calls Remove on every command in the clicked group and
		/// drops from the list only those whose Remove returned true, so failed removals stay
		/// visible.
		/// </summary>
		private void ObjectListViewCommandsOnGroupTaskClicked(object sender,
			GroupTaskClickedEventArgs groupTaskClickedEventArgs)
		{
			if (
				!MessageBox.Show(Messages.RemoveItemsMessage, Messages.RemoveItemsCaption, MessageBoxButtons.YesNo,
								 MessageBoxIcon.Question).Equals(DialogResult.Yes)) return;
			var removedItems = new List<object>();
			foreach (OLVListItem item in groupTaskClickedEventArgs.Group.Items)
			{
				var command = objectListViewCommands.GetModelObject(item.Index) as ICommand;
				if (command != null && command.Remove())
				{
					removedItems.Add(command);
				}
			}
			objectListViewCommands.RemoveObjects(removedItems);
		}

		/// <summary>
		/// Runs before each regrouping, including the BuildGroups call after a language change, so
		/// the task text is always in the current language.
		/// </summary>
		private static void ObjectListViewCommandsOnAboutToCreateGroups(object sender,
			CreateGroupsEventArgs createGroupsEventArgs)
		{
			foreach (OLVGroup group in createGroupsEventArgs.Groups)
			{
				group.Task = Messages.GroupTaskText;
			}
		}

		/// <summary>
		/// CheckOnClick has already flipped Checked when this runs, so Toggle sees the new mode;
		/// the selection handler then resets the action items for the new rows.
		/// </summary>
		private void toolStripButtonToggleShellExtensions_Click(object sender, EventArgs e)
		{
			Toggle();
			objectListViewCommands_SelectionChanged(sender, e);
		}

		/// <summary>
		/// Checked means shell-extension mode: the Hidden column is taken out and the extension
		/// list shown; unchecked restores the column and the command list.
		/// </summary>
		private void Toggle()
		{
			if (toolStripButtonToggleShellExtensions.Checked)
			{
				toolStripButtonToggleShellExtensions.Image = Properties.Resources.convert_color_to_gray_32;
				toolStripButtonToggleShellExtensions.Text = Messages.SwitchMenuCommands;
				Text = Messages.ApplicationTitleShellExtensions;
				objectListViewCommands.Columns.Remove(olvColumnHidden);
				objectListViewCommands.SetObjects(ShellExtension.ShellExtensions);
			}
			else
			{
				toolStripButtonToggleShellExtensions.Image = Properties.Resources.convert_gray_to_color_32;
				toolStripButtonToggleShellExtensions.Text = Messages.SwitchShellExtensions;
				Text = Messages.ApplicationTitleNormal;
				// The Contains check stops the Hidden column from being added twice, as happens on
				// the first call from FormMain_Shown when it was never removed.
				if (!objectListViewCommands.Columns.Contains(olvColumnHidden))
				{
					objectListViewCommands.Columns.Add(olvColumnHidden);
				}
				objectListViewCommands.SetObjects(MenuCommand.MenuCommands);
			}
		}

		/// <summary>
		/// Shared by the toolbar button, the context-menu item and the Action menu item.
		/// </summary>
		private void toolStripButtonRemove_Click(object sender, EventArgs e)
		{
			if (
				!MessageBox.Show(Messages.RemoveItemsMessage, Messages.RemoveItemsCaption, MessageBoxButtons.YesNo,
								 MessageBoxIcon.Question).Equals(DialogResult.Yes)) return;
			var removedItems = new List<object>();
			foreach (object item in objectListViewCommands.SelectedObjects)
			{
				var command = item as ICommand;
				if (command != null && command.Remove())
				{
					removedItems.Add(command);
				}
			}
			objectListViewCommands.RemoveObjects(removedItems);
			// Removed rows are no longer selected, so the enabled state of the action items is
			// recalculated.
			objectListViewCommands_SelectionChanged(sender, e);
		}

		private void toolStripButtonExport_Click(object sender, EventArgs e)
		{
			var registryPaths = new List<string>();
			foreach (object item in objectListViewCommands.SelectedObjects)
			{
				// A shell extension contributes two paths, its own key and its CLSID key, while
				// any other selected object is treated as a MenuCommand with one path.
				var extension = item as ShellExtension;
				if (extension != null)
				{
					registryPaths.Add(extension.RegistryPath);
					registryPaths.Add(extension.CLSID.RegistryPath);
				}
				else
				{
					var command = (MenuCommand) item;
					registryPaths.Add(command.RegistryPath);
				}
			}
            // More than 50 paths are exported one at a time behind a cancellable progress dialog;
            // smaller sets go to ExportRegistryAll in one call.
            if (registryPaths.Count > 50)
            {
                var saveFileDialog = new SaveFileDialog { Filter = "Registry files(*.reg)|*.reg" };
                if (saveFileDialog.ShowDialog().Equals(DialogResult.OK))
                {
                    var progressDialog = new Ookii.Dialogs.ProgressDialog {
                        MinimizeBox = false,
                        Text = Messages.ExportRegistryMessage,
                        ProgressBarStyle = Ookii.Dialogs.ProgressBarStyle.ProgressBar,
                        ShowTimeRemaining = true
                    };
                    progressDialog.DoWork +=
                        (o, args) =>
                        {
                            string fileName = saveFileDialog.FileName;
                            for (int i = 0; i < registryPaths.Count; i++)
                            {
                                // Cancelling stops before the next path, so the file keeps
                                // whatever has been written so far.
                                if (progressDialog.CancellationPending)
                                {
                                    return;
                                }
                                string path = registryPaths[i];
                                // The first path is exported straight into the target file. Every
                                // later path goes to a temp file, deleted once read, and its lines
                                // from index 2 onward are appended, so the first two lines are
                                // written only once.
                                if (!i.Equals(0))
                                {
                                    string tempFileName = Path.GetTempFileName();
                                    Helper.Export(tempFileName, path);
                                    string[] lines = File.ReadAllLines(tempFileName);
                                    File.Delete(tempFileName);
                                    using (var file = new StreamWriter(fileName, true, Encoding.Unicode))
                                    {
                                        for (int j = 2; j < lines.Length; j++)
                                        {
                                            file.WriteLine(lines[j]);
                                        }
                                    }
                                }
                                else
                                {
                                    Helper.Export(fileName, path);
                                }
                                // Progress is integer percent of paths done, so with 60 paths the
                                // thirtieth (i = 29) reports 30 * 100 / 60 = 50.
                                progressDialog.ReportProgress((i+1)*100/registryPaths.Count);
                            }
                        };
                    progressDialog.ShowDialog();
                }
            }
            else
            {
                Helper.ExportRegistryAll(registryPaths);
            }
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var about = new About();
			about.ShowDialog();
		}

		/// <summary>
		/// Called directly after toggling, removing and filtering as well as on the list event, so
		/// button, context-menu and Action-menu items always share one state. Edit needs
		/// SelectedObject to be a MenuCommand, while toggle-hidden needs at least one MenuCommand
		/// anywhere in the selection; export and remove accept any selection.
		/// </summary>
		private void objectListViewCommands_SelectionChanged(object sender, EventArgs e)
		{
			if (objectListViewCommands.SelectedObjects.Count > 0)
			{
				toolStripButtonEdit.Enabled = editToolStripMenuItem.Enabled = editActionToolStripMenuItem.Enabled = objectListViewCommands.SelectedObject is MenuCommand;
                toolStripButtonToggleHidden.Enabled = toggleHiddenToolStripMenuItem.Enabled = objectListViewCommands.SelectedObjects.OfType<MenuCommand>().Any();
                openInRegEditToolStripMenuItem.Enabled = objectListViewCommands.SelectedObject != null;
				toolStripButtonExport.Enabled = exportActionSelectedToolStripMenuItem.Enabled = exportToolStripMenuItem.Enabled = true;
				toolStripButtonRemove.Enabled = removeActionSelectedToolStripMenuItem.Enabled = removeToolStripMenuItem.Enabled = true;
			}
			else
			{
                toolStripButtonToggleHidden.Enabled = toggleHiddenToolStripMenuItem.Enabled = false;
				toolStripButtonExport.Enabled = exportActionSelectedToolStripMenuItem.Enabled = exportToolStripMenuItem.Enabled = false;
				toolStripButtonRemove.Enabled = removeActionSelectedToolStripMenuItem.Enabled = removeToolStripMenuItem.Enabled = false;
				toolStripButtonEdit.Enabled = editToolStripMenuItem.Enabled = editActionToolStripMenuItem.Enabled = openInRegEditToolStripMenuItem.Enabled = false;
			}
		}

		private void filterTextBoxSearch_TextChanged(object sender, EventArgs e)
		{
			// Only rows containing the typed text stay visible, which can change the selection, so
			// the action items are reevaluated.
			objectListViewCommands.ModelFilter = TextMatchFilter.Contains(objectListViewCommands, filterTextBoxSearch.Text);
			objectListViewCommands_SelectionChanged(sender, e);
		}

		private void helpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The help file is expected next to the executable; any failure to open it is shown in
			// an error box rather than thrown.
			string path = System.Windows.Forms.Application.StartupPath;
			string file = System.IO.Path.Combine(path, "Help.chm");
			try
			{
                System.Diagnostics.Process.Start(file);
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, exception.GetType().ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The key is validated again after the dialog returns OK, and only a valid key unlocks the
		/// shell-extension toggle.
		/// </summary>
		private void registrationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var registerDialog = new RegisterDialog();
			if (registerDialog.ShowDialog().Equals(DialogResult.OK))
			{
				if (HelperMethods.ValidateLicenseKey())
				{
					registrationToolStripMenuItem.Enabled = false;
					toolStripButtonToggleShellExtensions.Enabled = true;
				}
			}
		}

		private void orderOnlineToolStripMenuItem_Click(object sender, EventArgs e)
		{
			HelperMethods.OrderOnline();
		}

        /// <summary>
        /// Stores the window placement and the list's column state in the settings and saves them,
        /// so the constructor can restore both on the next start.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.WindowSettings = WindowSettings.Record(Properties.Settings.Default.WindowSettings, this,
                                                                               splitContainerMain);
            byte[] state = objectListViewCommands.SaveState();
            Properties.Settings.Default.ContextMenuListState = Convert.ToBase64String(state);
            Properties.Settings.Default.Save();
        }

		private void FormMain_Shown(object sender, EventArgs e)
		{
			// Element 0 is the executable, so a second element means the form was started for a
			// specific target.
			string[] arg = Environment.GetCommandLineArgs();
			if (arg.Length > 1)
			{
				var sections = new List<string>();
				var fi = new FileInfo(arg[1]);
				// For a file, sections run from its own extension through its system association
				// and perceived type to the wildcard entries; for example "a.txt" yields ".txt",
				// "SystemFileAssociations\.txt", the perceived-type association, "*" and
				// "AllFilesystemObjects".
				if (fi.Exists)
				{
					sections.Add(fi.Extension);
					sections.Add("SystemFileAssociations\\" + fi.Extension);
					sections.Add("SystemFileAssociations\\" + FileExtension.GetPerceivedType(fi.Extension));
					sections.Add("*");
					sections.Add("AllFilesystemObjects");
				}
				else
				{
					var di = new DirectoryInfo(arg[1]);
					if (di.Exists)
					{
                        // A directory with no parent is a drive root, so the Drive section is
                        // added first.
                        if(di.Parent == null)
						{
							sections.Add("Drive");
						}
						sections.Add("Directory");
						sections.Add("SystemFileAssociations\\Directory.Video");
						sections.Add("SystemFileAssociations\\Directory.Audio");
						sections.Add("SystemFileAssociations\\Directory.Image");
						sections.Add("Folder");
						sections.Add("AllFilesystemObjects");
					}
					else
					{
						// An argument that is neither an existing file nor a directory is matched
						// against the two background names passed by the installed menu commands;
						// any other text leaves the section list empty.
						if (arg[1].Equals("DesktopBackground"))
						{
							sections.Add("DesktopBackground");
							sections.Add("Directory\\Background");
						}
						if (arg[1].Equals("Directory\\Background"))
						{
							sections.Add("Directory\\Background");
						}
					}
				}
				// The Hidden column gets a value only in this mode, where commands and extensions
				// are mixed; extensions show false.
				olvColumnHidden.AspectGetter +=
					rowObject =>
					{
						var menuCommand = rowObject as MenuCommand;
						if (menuCommand != null)
						{
							return menuCommand.Hidden;
						}
						return false;
					};
				FileExtension.GetFileExtensions(sections);
				var list = new List<ICommand>();
				list.AddRange(MenuCommand.MenuCommands);
				list.AddRange(ShellExtension.ShellExtensions);
				// Both kinds of entry are already listed together, so the mode toggle is hidden.
				toolStripButtonToggleShellExtensions.Visible = false;
				objectListViewCommands.SetObjects(list);
			}
			else
			{
				var worker =
					new BackgroundWorker();
				pictureBoxLoading.Visible = true;
                pictureBoxLoading.Enabled = true;
			    // The toggle stays disabled until loading finishes, so Toggle cannot run on an
			    // empty data set; after it, only a valid licence enables it.
			    toolStripButtonToggleShellExtensions.Enabled = false;
            	Text = "Right Click Editor (" + Messages.LoadingMessage + ")";
				worker.DoWork += (o, args) =>
				{
					// Loading runs on the worker thread; BeginInvoke then moves the UI updates
					// back onto the form's thread, since controls may only be touched there.
					FileExtension.GetFileExtensions(null);
					BeginInvoke(new MethodInvoker(() =>
					{
						// Called with the toggle unchecked at this point, so the command list is
						// shown first.
						Toggle();
						pictureBoxLoading.Visible = false;
						pictureBoxLoading.Enabled = false;
						toolStripButtonToggleShellExtensions.Enabled = HelperMethods.ValidateLicenseKey();
					}));
				};
                worker.RunWorkerAsync();
			}
		}


		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Only names that exist in the translation set are applied; the setting is saved straight
		/// away and any error is reported in a message box.
		/// </summary>
		private void languageToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if (Translator.Translation.Exists(e.ClickedItem.Text))
			{
				try
				{
					Translator.Translation.CurrentLanguage = e.ClickedItem.Text;
					Properties.Settings.Default.Language = Translator.Translation.CurrentLanguage;
					Application.CurrentCulture = Helper.GetCultureInfo(Translator.Translation.CurrentLanguage);					
					Properties.Settings.Default.Save();
					Translator.Translate(this);
					// Translate resets these texts, so the toggle button and title are set again
					// to match the mode currently shown.
					if (toolStripButtonToggleShellExtensions.Checked)
					{
						toolStripButtonToggleShellExtensions.Text = Messages.SwitchMenuCommands;
						Text = Messages.ApplicationTitleShellExtensions;
					}
					else
					{
						toolStripButtonToggleShellExtensions.Text = Messages.SwitchShellExtensions;
						Text = Messages.ApplicationTitleNormal;
					}
					// Leaves exactly one language checked, the one clicked.
					foreach (ToolStripMenuItem item in languageToolStripMenuItem.DropDownItems)
					{
						item.Checked = item.Equals(e.ClickedItem);
					}
                    installCustomizeThisMenuToolStripMenuItem.Text = Helper.CommandExists("AllFilesystemObjects", "customizethismenu") ? Messages.RemoveCustomizeThisMenu : Messages.InstallCustomizeThisMenu;
					// Rebuilding the groups fires AboutToCreateGroups again, which applies the
					// translated task text.
					objectListViewCommands.BuildGroups();
				}
				catch (Exception exception)
				{
					MessageBox.Show(exception.Message, exception.GetType().ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void editToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Only a MenuCommand can be edited; the row is refreshed only when the dialog returns
			// OK.
			var command = objectListViewCommands.SelectedObject as MenuCommand;
			if (command != null)
			{
				var commandDialog = new CommandDialog { MenuCommandToChange = command };
				if (commandDialog.ShowDialog().Equals(DialogResult.OK))
				{
					objectListViewCommands.RefreshObject(command);
				}
			}
		}

		private void openInRegEditToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var command = (ICommand)objectListViewCommands.SelectedObject;
			if (command != null)
			{
				Helper.OpenRegEdit(command.RegistryPath);
			}
		}

		private void toggleHiddenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Works through the selection in order and stops at the first object that is not a
			// MenuCommand, leaving later items untouched; a row is refreshed only when Hide
			// reports success.
			if (objectListViewCommands.SelectedObjects.Count > 0)
			{
				foreach (object item in objectListViewCommands.SelectedObjects)
				{
					var menuCommand = item as MenuCommand;
					if (menuCommand != null)
					{
						if (menuCommand.Hide())
						{

							objectListViewCommands.RefreshObject(item);
						}
					}
					else
					{
						return;
					}
				}
			}
		}

        /// <summary>
        /// Acts as a switch. If the command exists under AllFilesystemObjects, it is removed from
        /// all three sections and the copied program folder is deleted; otherwise the program
        /// folder is copied under Common Program Files and commands are created that start the copy
        /// with the clicked path or a background name, which FormMain_Shown reads as its argument.
        /// </summary>
        private void installCustomizeThisMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string menuText = Messages.CustomizeThisMenu;
                string destinationPath = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "ZalroVia", "Right Click Editor");
                var key = "customizethismenu";
                if (Helper.CommandExists("AllFilesystemObjects", key))
                {
                    Helper.RemoveCommand("AllFilesystemObjects", key);
                    Helper.RemoveCommand("Directory\\Background", key);
                    Helper.RemoveCommand("DesktopBackground", key);
                    if (Directory.Exists(destinationPath))
                    {
                        Directory.Delete(destinationPath, true);
                    }
                    installCustomizeThisMenuToolStripMenuItem.Text = Messages.InstallCustomizeThisMenu;
                }
                else
                {
                    var commandPath = string.Format("{0}{1}{2}", destinationPath, Path.DirectorySeparatorChar,
                                                    Path.GetFileName(Application.ExecutablePath));
                    // The folder is copied before the commands are created, so the commands point
                    // at an executable that already exists.
                    Helper.CopyFolder(Application.StartupPath, destinationPath);
                    Helper.CreateCommand("AllFilesystemObjects", menuText, key, "\"" + commandPath + "\" \"%1\"");
                    Helper.CreateCommand("Directory\\Background", menuText, key, "\"" + commandPath + "\" \"Directory\\Background\"");
                    Helper.CreateCommand("DesktopBackground", menuText, key, "\"" + commandPath + "\" \"DesktopBackground\"");
                    installCustomizeThisMenuToolStripMenuItem.Text = Messages.RemoveCustomizeThisMenu;
                }
            }
            catch (UnauthorizedAccessException)
            {

            }
        }

		/// <summary>
		/// Opens the feedback page in the default handler and shows any failure in an error box.
		/// </summary>
		private void supportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("http://feedback.example");
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, exception.ToString(), MessageBoxButtons.OK,
								MessageBoxIcon.Error);
			}
		}
	}
}
