/*
 * Splits each test into stages that run in separate Mono processes of this same executable. Each
 * process gets its own registry and home folder. In the test runner, InChild numbers the calls a
 * test method makes, starts a child per call, and fails the test on a nonzero exit or a timeout.
 * In the child, Main reads the test and stage from an environment variable and calls the test
 * method again on a fresh instance. InChild then runs only the body whose stage number matches.
 * Show, WaitFor, Answer, Click, Controls and Field drive the window from inside a child while its
 * message loop keeps running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Right_Click_Editor.Tests
{
    /// <summary>
    /// Runs a test's body in a process of its own, as the program runs: its command line holds only
    /// the argument the test gives, and Mono's registry (HKEY_CLASSES_ROOT and HKEY_LOCAL_MACHINE
    /// under MONO_REGISTRY_PATH, HKEY_CURRENT_USER under HOME) starts empty in the test's folder.
    /// </summary>
    static class Driver
    {
        /// <summary>
        /// In a child process this holds "type|method|stage", for example
        /// "Tests.SomeTests|Removes|2". In the runner it is unset, which is how InChild tells the
        /// two apart.
        /// </summary>
        private const string TestVariable = "RIGHT_CLICK_EDITOR_TEST";

        /// <summary>
        /// The number of InChild calls made so far by each test method in this process. The runner
        /// and every child count the same way, so the third call is stage 3 in both.
        /// </summary>
        private static readonly Dictionary<string, int> Stages = new Dictionary<string, int>();

        [STAThread]
        static void Main()
        {
            // The test method is called from its start in every child, and the stage in the
            // variable lets only the matching InChild call run its body.
            var name = Environment.GetEnvironmentVariable(TestVariable).Split('|');
            var type = typeof(Driver).Assembly.GetType(name[0]);
            try
            {
                type.GetMethod(name[1]).Invoke(Activator.CreateInstance(type), null);
            }
            catch (TargetInvocationException exception)
            {
                // A failure in the test body comes wrapped by Invoke. The inner exception goes to
                // standard error, which the runner shows as the assertion message, and the exit
                // code 1 fails the test.
                Console.Error.WriteLine(exception.InnerException);
                Environment.Exit(1);
            }
            Environment.Exit(0);
        }

        /// <summary>
        /// In the test runner, starts this executable to run the calling test's body; there, runs
        /// it. The stages of one test share their folder, so a later one sees what an earlier left.
        /// </summary>
        public static void InChild(object test, Action body, string argument = null, [CallerMemberName] string method = null)
        {
            var name = test.GetType().FullName + "|" + method;
            int stage;
            // The first call for a test gives 1 and each later call one more, so three InChild
            // calls in one test get stages 1, 2 and 3.
            Stages[name] = stage = (Stages.TryGetValue(name, out stage) ? stage : 0) + 1;
            var variable = Environment.GetEnvironmentVariable(TestVariable);
            if (variable != null)
            {
                // Stages other than this child's return at once, so earlier stages are not
                // repeated and later ones do not run ahead.
                if (variable == name + "|" + stage)
                {
                    body();
                }
                return;
            }
            var folder = Path.Combine(Path.GetTempPath(), "right-click-editor-tests", method);
            // Only the first stage wipes the folder, so later stages start from the registry, home
            // and work folders the earlier stages left.
            if (stage == 1 && Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            // Starts this assembly's executable under mono, with the optional argument as its only
            // command-line argument, quoted.
            var start = new ProcessStartInfo("mono", "\"" + new Uri(typeof(Driver).Assembly.CodeBase).LocalPath + "\"" + (argument == null ? "" : " \"" + argument + "\""))
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                WorkingDirectory = Directory.CreateDirectory(Path.Combine(folder, "work")).FullName
            };
            start.EnvironmentVariables[TestVariable] = name + "|" + stage;
            start.EnvironmentVariables["HOME"] = Path.Combine(folder, "home");
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(folder, "registry");
            using (var process = Process.Start(start))
            {
                // Standard error is read while waiting, so a child writing much to it cannot block
                // on a full pipe before it exits.
                var errors = process.StandardError.ReadToEndAsync();
                Assert.True(process.WaitForExit(120000), "The test's process did not end.");
                Assert.True(process.ExitCode == 0, errors.Result);
            }
        }

        /// <summary>
        /// Shows the main window as Program does and runs the action once the list is loaded.
        /// </summary>
        public static void Show(Action<FormMain> action)
        {
            var form = new FormMain();
            form.Show();
            // The list must show at least one row; an empty list makes this wait fail after 30
            // seconds.
            WaitFor(() => !Field<PictureBox>(form, "pictureBoxLoading").Visible && form.objectListViewCommands.Items.Count > 0);
            try
            {
                action(form);
            }
            finally
            {
                // The action may have closed the window itself, which disposes it.
                if (!form.IsDisposed)
                {
                    form.Close();
                }
            }
        }

        public static void WaitFor(Func<bool> condition)
        {
            var end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "Waited in vain.");
                // The window runs on this thread, so messages are pumped here between checks.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Answers the next window that opens while the action runs, such as a message box.
        /// </summary>
        public static void Answer(Action action, Action<Form> answer)
        {
            // Windows open before the action are ignored. The timer then runs on this thread
            // whenever a message loop runs, including the loop of a modal dialog the action opens.
            var known = Application.OpenForms.Cast<Form>().ToList();
            ExceptionDispatchInfo failure = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, args) =>
                {
                    var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => !known.Contains(form) && form.Visible);
                    if (dialog != null)
                    {
                        timer.Stop();
                        try
                        {
                            answer(dialog);
                        }
                        catch (Exception exception)
                        {
                            // The dialog is closed so the action's modal call returns. The failure
                            // is rethrown after the action with its own stack trace.
                            failure = ExceptionDispatchInfo.Capture(exception);
                            dialog.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }
            failure?.Throw();
        }

        public static void Click(Control window, string text)
        {
            // Access-key ampersands are dropped before comparing, so "&OK" matches "OK". Without a
            // match, First throws.
            Controls(window).OfType<Button>().First(button => button.Text.Replace("&", "") == text).PerformClick();
        }

        public static IEnumerable<Control> Controls(Control parent)
        {
            // Lists every control beneath the parent, each before its own children.
            return parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(Controls(control)));
        }

        public static T Field<T>(object owner, string name)
        {
            // Only fields that the owner's runtime type declares itself, or public ones it
            // inherits, are found. A private field of a base class is not found.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }
    }
}
