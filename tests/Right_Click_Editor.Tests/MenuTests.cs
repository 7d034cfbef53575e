/*
 * Checks the main window's menus: choosing a language translates the window and the Messages texts
 * and is still chosen at the next start, About shows the program's name, version and company, Help
 * starts the help file or shows the error it raised, and Registration stores what was typed. Each
 * test starts from the fixture keys that TestKeys.Write sets, opens the window with Driver.Show,
 * and answers any dialog a click opens.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Right_Click_Editor.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// Requires the language menu to hold exactly English and German in that order, with only
        /// the given language checked. It then compares the action menu, both Remove controls, the
        /// window title and the end of the first row's text, which carries the group task text,
        /// against the expected translations.
        /// </summary>
        private static void AssertLanguage(FormMain form, string language, string action, string remove, string title, string task)
        {
            var items = form.languageToolStripMenuItem.DropDownItems.Cast<ToolStripMenuItem>();
            Assert.Equal(new[] { "English", "German" }, items.Select(item => item.Text));
            Assert.Equal(new[] { language }, items.Where(item => item.Checked).Select(item => item.Text));
            Assert.Equal(action, form.actionToolStripMenuItem.Text);
            Assert.Equal(remove, form.toolStripButtonRemove.Text);
            Assert.Equal(remove, form.removeToolStripMenuItem.Text);
            Assert.Equal(title, form.Text);
            Assert.EndsWith(task, form.objectListViewCommands.Items[0].Text);
        }

        [Fact]
        public void TheChosenLanguageTranslatesTheWindowAndIsKeptForTheNextStart()
        {
            Driver.InChild(this, () =>
            {
                TestKeys.Write();
                Driver.Show(form =>
                {
                    AssertLanguage(form, "English", "Action", "Remove", "Right Click Editor", "Remove these items");
                    // The German entry is the second drop-down item, so this line depends on the
                    // menu's order, which AssertLanguage has just checked.
                    form.languageToolStripMenuItem.DropDownItems[1].PerformClick();
                    AssertLanguage(form, "German", "Aktion", "Entfernen", "Rechtsklick-Editor", "Diese Einträge entfernen");
                    Assert.Equal("Befehl", form.olvColumnCommand.Text);
                });
            });
            // This second run writes no fixture keys and chooses no language. It starts in German
            // only if the choice made in the first run was stored.
            Driver.InChild(this, () => Driver.Show(form =>
            {
                AssertLanguage(form, "German", "Aktion", "Entfernen", "Rechtsklick-Editor", "Diese Einträge entfernen");
                form.languageToolStripMenuItem.DropDownItems[0].PerformClick();
                AssertLanguage(form, "English", "Action", "Remove", "Right Click Editor", "Remove these items");
                Assert.Equal("Command", form.olvColumnCommand.Text);
                // Messages is static and is not a control on the form. This check shows that
                // switching back restores its English text as well, not only the texts of the
                // window's controls.
                Assert.Equal("Do you want to remove these items from the registry?", Messages.RemoveItemsMessage);
            }));
        }

        [Fact]
        public void AboutShowsTheProgramsNameVersionAndCompany()
        {
            Driver.InChild(this, () =>
            {
                TestKeys.Write();
                Driver.Show(form => Driver.Answer(form.aboutToolStripMenuItem.PerformClick, dialog =>
                {
                    var texts = Driver.Controls(dialog).Select(control => control.Text).ToList();
                    Assert.Contains("Right Click Editor", texts);
                    // The version text is built from the assembly version of FormMain, so a change
                    // to the version number needs no change here.
                    Assert.Contains("Version " + typeof(FormMain).Assembly.GetName().Version, texts);
                    Assert.Contains("ZalroVia", texts);
                    Driver.Click(dialog, "OK");
                }));
            });
        }

        [Fact]
        public void HelpStartsTheHelpFileBesideTheProgramOrNamesTheFailure()
        {
            Driver.InChild(this, () =>
            {
                TestKeys.Write();
                Driver.Show(form => Driver.Answer(form.helpToolStripMenuItem.PerformClick, dialog =>
                {
                    // Mono starts no viewer for a document, so the error box is what a user sees here.
                    Assert.Equal(typeof(System.ComponentModel.Win32Exception).ToString(), dialog.Text);
                    // The help file must sit in Application.StartupPath, the program's folder,
                    // whichever way the start of the viewer goes. The error box's title is the
                    // exception's type name, as the assertion above requires.
                    Assert.True(File.Exists(Path.Combine(Application.StartupPath, "Help.chm")));
                    dialog.Close();
                }));
            });
        }

        [Fact]
        public void RegistrationKeepsWhatWasTypedButTheLicenceStaysRefused()
        {
            Driver.InChild(this, () =>
            {
                TestKeys.Write();
                Driver.Show(form =>
                {
                    // The dialog accepts any name and key; OK stores them under LicenseName and
                    // LicenseKey in the current user's program key, whether or not the licence
                    // check later accepts them.
                    Driver.Answer(form.registrationToolStripMenuItem.PerformClick, dialog =>
                    {
                        Driver.Field<TextBox>(dialog, "textBoxName").Text = "A User";
                        Driver.Field<TextBox>(dialog, "textBoxKey").Text = "1234-5678";
                        Driver.Click(dialog, "OK");
                    });
                    using (var key = Registry.CurrentUser.OpenSubKey(@"Software\ZalroVia\Right Click Editor"))
                    {
                        Assert.Equal("A User", key.GetValue("LicenseName"));
                        Assert.Equal("1234-5678", key.GetValue("LicenseKey"));
                    }
                    // HelperMethods.ValidateLicenseKey, as shown, always returns false, so
                    // registration stays open and the shell-extension switch stays disabled even
                    // after a key is stored.
                    Assert.True(form.registrationToolStripMenuItem.Enabled);
                    Assert.False(form.toolStripButtonToggleShellExtensions.Enabled);
                    // Nothing is asserted after this click, so the test only requires that
                    // ordering online returns without throwing.
                    form.orderOnlineToolStripMenuItem.PerformClick();
                });
            });
        }
    }
}
