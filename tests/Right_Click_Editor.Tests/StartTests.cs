/*
 * Checks the main form against the registry that TestKeys writes. Each test runs its work inside
 * Driver.InChild, writes the keys, then inspects the form handed to Driver.Show. Cell finds a
 * command's row by its model object and reads one column's text, and Command picks a loaded
 * command by key name. The second test runs twice: the first run changes the size and column width
 * and exits through the menu, and the second checks that both values come back.
 */
using System.Drawing;
using System.Linq;
using Xunit;

namespace Right_Click_Editor.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The row's cell in that column.
        /// </summary>
        internal static string Cell(FormMain form, object model, BrightIdeasSoftware.OLVColumn column)
        {
            var list = form.objectListViewCommands;
            // First throws if no row holds that model, so a command missing from the list fails
            // the test here.
            var index = Enumerable.Range(0, list.Items.Count).First(i => list.GetModelObject(i) == model);
            return list.Items[index].SubItems[column.Index].Text;
        }

        internal static MenuCommand Command(string keyName)
        {
            // Single throws when no command, or more than one, has this key name.
            return MenuCommand.MenuCommands.Single(command => command.KeyName == keyName);
        }

        [Fact]
        public void ListsTheMenuCommandsOfTheClassesRoot()
        {
            Driver.InChild(this, () =>
            {
                TestKeys.Write();
                Driver.Show(form =>
                {
                    Assert.Equal(Messages.ApplicationTitleNormal, form.Text);
                    Assert.Equal("\"/bin/sh\" \"%1\"", Cell(form, Command("open"), form.olvColumnCommand));
                    Assert.Equal("/usr/bin/lp -d office %1", Cell(form, Command("print"), form.olvColumnCommand));
                    Assert.Equal(".txt", Cell(form, Command("print"), form.olvColumnExtensions));
                    // The print verb carries an Extended value, which the Hidden column shows as
                    // True.
                    Assert.Equal("True", Cell(form, Command("print"), form.olvColumnHidden));
                    // The command string is split into the quoted program path and the rest, which
                    // keeps its quotes as "%1".
                    Assert.Equal("/bin/sh", Command("open").Location);
                    Assert.Equal("\"%1\"", Command("open").Arguments);
                    // Without a valid licence the view switch stays disabled after the load.
                    Assert.False(form.toolStripButtonToggleShellExtensions.Enabled);
                    // A second load with null reads the registry again instead of adding to the lists.
                    FileExtension.GetFileExtensions(null);
                    Assert.Contains(FileExtension.FileExtensions, extension => extension.Extension == ".txt");
                    Assert.Equal(new[] { "open", "print" }, MenuCommand.MenuCommands.Select(command => command.KeyName).OrderBy(name => name));
                    // The two handlers under ContextMenuHandlers give two shell extensions.
                    Assert.Equal(2, ShellExtension.ShellExtensions.Count);
                });
            });
        }

        [Fact]
        public void ComesBackWithTheWindowSizeAndColumnWidth()
        {
            Driver.InChild(this, () =>
            {
                TestKeys.Write();
                Driver.Show(form =>
                {
                    form.Size = new Size(900, 600);
                    form.olvColumnCommand.Width = 321;
                    form.exitToolStripMenuItem.PerformClick();
                });
            });
            // No keys are written in this run, so the size and width must come from the earlier
            // run's exit.
            Driver.InChild(this, () => Driver.Show(form =>
            {
                Assert.Equal(new Size(900, 600), form.Size);
                Assert.Equal(321, form.olvColumnCommand.Width);
            }));
        }
    }
}
