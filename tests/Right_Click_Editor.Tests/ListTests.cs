/*
 * Checks the command list: the search filter and its clear button, a group header's task that
 * removes the whole group, and the check boxes. Unchecking a shell extension moves its key to a
 * disabled store that the next start reads back, while unchecking a menu command is undone. The
 * helpers read row names, click as the mouse does through protected ListView methods, and switch
 * on the shell-extension view.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Right_Click_Editor.Tests
{
    public class ListTests
    {
        internal static string[] Names(FormMain form)
        {
            var list = form.objectListViewCommands;
            // Rows with no model object, such as group headers, are skipped, so only real commands
            // are named.
            return Enumerable.Range(0, list.Items.Count).Where(i => list.GetModelObject(i) != null).Select(i => list.Items[i].Text).ToArray();
        }

        /// <summary>
        /// Clicks as the mouse does, on a column's header or on a row.
        /// </summary>
        internal static void Click(ListView list, string method, object args)
        {
            // The method is looked up on ListView but invoked on the list itself. Reflection calls
            // a virtual method's override, so the list's own handling of the click runs.
            typeof(ListView).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new[] { args });
        }

        internal static void ShowShellExtensions(FormMain form)
        {
            // The switch is behind the licence check: the test enables it, as a valid licence does.
            form.toolStripButtonToggleShellExtensions.Enabled = true;
            form.toolStripButtonToggleShellExtensions.PerformClick();
        }

        [Fact]
        public void TheFilterNarrowsTheListAndItsClearButtonBringsAllBack()
        {
            Driver.InChild(this, () =>
            {
                TestKeys.Write();
                Driver.Show(form =>
                {
                    var filter = Driver.Field<TextBox>(form, "filterTextBoxSearch");
                    // The filter text must keep only Print. The box's one child Button is its
                    // clear button, and clicking it must bring both rows back.
                    filter.Text = "LP -D";
                    Assert.Equal(new[] { "Print" }, Names(form));
                    Driver.Controls(filter).OfType<Button>().Single().PerformClick();
                    Assert.Equal(new[] { "Open", "Print" }, Names(form).OrderBy(name => name));
                    // Text given before the box is created shows the clear button once it is.
                    var early = (TextBox)System.Activator.CreateInstance(filter.GetType());
                    early.Text = "LP";
                    form.Controls.Add(early);
                    Assert.True(Driver.Controls(early).OfType<Button>().Single().Visible);
                });
            });
        }

        [Fact]
        public void AGroupsTaskRemovesItsCommandsFromTheListAndTheRegistry()
        {
            Driver.InChild(this, () =>
            {
                TestKeys.Write();
                Driver.Show(form =>
                {
                    var list = form.objectListViewCommands;
                    // Clicking the Name column's header groups the rows by name. The header row of
                    // the Print group then begins with "Print (" and carries the group task text.
                    Click(list, "OnColumnClick", new ColumnClickEventArgs(form.olvColumnName.Index));
                    var header = list.Items.Cast<ListViewItem>().Single(item => item.Text.StartsWith("Print ("));
                    Assert.Contains(Messages.GroupTaskText, header.Text);
                    var bounds = list.GetItemRect(header.Index);
                    // The click lands five pixels inside the header row's left edge, halfway down,
                    // where the task is. Yes answers the confirmation, and only the Print group's
                    // key is deleted.
                    Driver.Answer(() => Click(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, bounds.X + 5, bounds.Y + bounds.Height / 2, 0)),
                                  dialog => Driver.Click(dialog, "Yes"));
                    Assert.Equal(new[] { "Open" }, Names(form));
                    Assert.Null(TestKeys.Get(@"txtfile\shell\print"));
                    Assert.Equal("Open", TestKeys.Get(@"txtfile\shell\open"));
                });
            });
        }

        [Fact]
        public void AShellExtensionsCheckBoxMovesItsKeyToTheDisabledStoreAndBack()
        {
            // A relative path under LocalMachine where the disabled handler's key is kept;
            // TestKeys.Named is expected as its default value.
            const string Disabled = @"SOFTWARE\ZalroVia\Right Click Editor\ShellEx\txtfile\MyHandler";
            Driver.InChild(this, () =>
            {
                TestKeys.Write();
                Driver.Show(form =>
                {
                    ShowShellExtensions(form);
                    // The handler whose InprocServer32 file is missing is listed too.
                    Assert.Equal(new[] { "Missing Handler", "My Handler" }, Names(form).OrderBy(name => name));
                    // Unchecking must delete the handler's ContextMenuHandlers key and write its
                    // value to the disabled store in the same step.
                    form.objectListViewCommands.Items.Cast<ListViewItem>().Single(item => item.Text == "My Handler").Checked = false;
                    Assert.Null(TestKeys.Get(@"txtfile\shellex\ContextMenuHandlers\MyHandler"));
                    using (var key = Registry.LocalMachine.OpenSubKey(Disabled))
                    {
                        Assert.Equal(TestKeys.Named, key.GetValue(null));
                    }
                });
            });
            // This run writes no fixture keys, so it sees the registry as the first run left it.
            // The handler must show unchecked, and checking it must restore the key and delete the
            // store.
            Driver.InChild(this, () => Driver.Show(form =>
            {
                ShowShellExtensions(form);
                var item = form.objectListViewCommands.Items.Cast<ListViewItem>().Single(row => row.Text == "My Handler");
                Assert.False(item.Checked);
                item.Checked = true;
                Assert.Equal(TestKeys.Named, TestKeys.Get(@"txtfile\shellex\ContextMenuHandlers\MyHandler"));
                Assert.Null(Registry.LocalMachine.OpenSubKey(Disabled));
            }));
        }

        [Fact]
        public void AMenuCommandsCheckBoxGoesBackForThereIsNoStoreOfDisabledCommands()
        {
            Driver.InChild(this, () =>
            {
                TestKeys.Write();
                Driver.Show(form =>
                {
                    var item = form.objectListViewCommands.Items.Cast<ListViewItem>().Single(row => row.Text == "Open");
                    // No store keeps disabled menu commands, so the check is put back at once and
                    // the command stays enabled.
                    item.Checked = false;
                    Assert.True(item.Checked);
                    Assert.True(StartTests.Command("open").Enabled);
                });
            });
        }
    }
}
