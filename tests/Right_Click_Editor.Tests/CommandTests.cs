/*
 * Drives the main window's verb actions against the fixture keys from TestKeys.Write, then checks
 * both the registry and the list: toggling a verb's Extended value, removing a verb's key after a
 * Yes/No prompt, a removal the registry cannot carry out, and editing a verb's name and command
 * line. Each test selects rows by their shown text through Select, clicks a toolbar button or its
 * menu twin, and answers any dialog that opens.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Right_Click_Editor.Tests
{
    public class CommandTests
    {
        /// <summary>
        /// Sets Selected on every row, true only where the row's text is among the names, so rows
        /// selected earlier are cleared. A name that matches no row selects nothing.
        /// </summary>
        internal static void Select(FormMain form, params string[] names)
        {
            foreach (ListViewItem item in form.objectListViewCommands.Items)
            {
                item.Selected = names.Contains(item.Text);
            }
        }

        [Fact]
        public void ToggleHiddenSwitchesTheExtendedValue()
        {
            Driver.InChild(this, () =>
            {
                TestKeys.Write();
                Driver.Show(form =>
                {
                    Select(form, "Print");
                    // The expected values show that the fixture's print verb starts with an
                    // Extended value. The toolbar button removes it and the Hidden cell reads
                    // False; the menu item then writes it back as an empty string and the cell
                    // reads True, so both controls toggle rather than set.
                    form.toolStripButtonToggleHidden.PerformClick();
                    Assert.Null(TestKeys.Get(@"txtfile\shell\print", "Extended"));
                    Assert.Equal("False", StartTests.Cell(form, StartTests.Command("print"), form.olvColumnHidden));
                    form.toggleHiddenToolStripMenuItem.PerformClick();
                    Assert.Equal("", TestKeys.Get(@"txtfile\shell\print", "Extended"));
                    Assert.Equal("True", StartTests.Cell(form, StartTests.Command("print"), form.olvColumnHidden));
                });
            });
        }

        [Fact]
        public void RemoveDeletesTheVerbsKeyOnlyWhenTheUserAgrees()
        {
            Driver.InChild(this, () =>
            {
                TestKeys.Write();
                Driver.Show(form =>
                {
                    Select(form, "Open");
                    // Answering No must leave the verb's key and its default value as they were.
                    // Only the second click, answered Yes, deletes the key, drops the row and
                    // takes the verb out of MenuCommand.MenuCommands.
                    Driver.Answer(form.toolStripButtonRemove.PerformClick, dialog => Driver.Click(dialog, "No"));
                    Assert.Equal("Open", TestKeys.Get(@"txtfile\shell\open"));
                    Driver.Answer(form.toolStripButtonRemove.PerformClick, dialog => Driver.Click(dialog, "Yes"));
                    Assert.Null(TestKeys.Get(@"txtfile\shell\open"));
                    Assert.Equal(new[] { "Print" }, ListTests.Names(form));
                    Assert.DoesNotContain(MenuCommand.MenuCommands, command => command.KeyName == "open");
                });
            });
        }

        [Fact]
        public void ARowWhoseKeyTheRegistryCannotDeleteStays()
        {
            Driver.InChild(this, () =>
            {
                TestKeys.Write();
                Driver.Show(form =>
                {
                    // The key is deleted behind the window's back, so the later removal cannot
                    // delete it from the registry. The expected names show that the row is then
                    // kept rather than dropped.
                    Registry.ClassesRoot.DeleteSubKeyTree(@"txtfile\shell\open");
                    Select(form, "Open");
                    Driver.Answer(form.removeToolStripMenuItem.PerformClick, dialog => Driver.Click(dialog, "Yes"));
                    Assert.Equal(new[] { "Open", "Print" }, ListTests.Names(form).OrderBy(name => name));
                });
            });
        }

        [Fact]
        public void EditWritesTheNameAndCommandLineOnOkOnly()
        {
            Driver.InChild(this, () =>
            {
                TestKeys.Write();
                Driver.Show(form =>
                {
                    Select(form, "Open");
                    Driver.Answer(form.editToolStripMenuItem.PerformClick, dialog =>
                    {
                        Driver.Field<TextBox>(dialog, "textBoxCommand").Text = "changed";
                        // Cancel must discard the changed text, so the command subkey still holds
                        // the fixture's command line afterwards.
                        Driver.Click(dialog, "Cancel");
                    });
                    Assert.Equal("\"/bin/sh\" \"%1\"", TestKeys.Get(@"txtfile\shell\open\command"));
                    Driver.Answer(form.editToolStripMenuItem.PerformClick, dialog =>
                    {
                        Assert.Equal("Open", Driver.Field<TextBox>(dialog, "textBoxName").Text);
                        Driver.Field<TextBox>(dialog, "textBoxName").Text = "Open with Editor";
                        Driver.Field<TextBox>(dialog, "textBoxCommand").Text = "\"/usr/bin/editor\" -n \"%1\"";
                        Driver.Click(dialog, "OK");
                    });
                    // OK writes the name as the verb key's default value and the command line as
                    // the command subkey's default value. The list cells and the command's
                    // Location and Arguments must follow: "/usr/bin/editor" loses its quotes and
                    // the rest, -n "%1", becomes the arguments.
                    Assert.Equal("Open with Editor", TestKeys.Get(@"txtfile\shell\open"));
                    Assert.Equal("\"/usr/bin/editor\" -n \"%1\"", TestKeys.Get(@"txtfile\shell\open\command"));
                    var command = StartTests.Command("open");
                    Assert.Equal("\"/usr/bin/editor\" -n \"%1\"", StartTests.Cell(form, command, form.olvColumnCommand));
                    Assert.Equal("Open with Editor", StartTests.Cell(form, command, form.olvColumnName));
                    Assert.Equal("/usr/bin/editor", command.Location);
                    Assert.Equal("-n \"%1\"", command.Arguments);
                });
            });
        }
    }
}
