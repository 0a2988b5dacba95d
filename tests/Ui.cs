/*
 * Test helpers that drive WinForms forms from unit tests. Get and Call reach non-public instance
 * fields and methods by reflection. ShownTool opens the tool window, and Click and Select work its
 * ribbon buttons and device combo box. Answering runs an action while a 100 ms timer passes each
 * newly opened top-level form to the next step, in the order given. Press, ProjectName, SaveAs and
 * Close build those steps. Parallel test runs are turned off for the whole assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ACT20MExample.Tests
{
    /// <summary>
    /// Reaches the forms' private parts and answers their modal dialogs the way a user would.
    /// </summary>
    internal static class Ui
    {
        public static T Get<T>(object owner, string field)
        {
            return (T) owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            try
            {
                // The method is looked up by the runtime types of the arguments, so a null
                // argument throws at a.GetType().
                return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null,
                    args.Select(a => a.GetType()).ToArray(), null).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrowing the inner exception lets tests see the invoked method's own exception
                // type instead of the reflection wrapper, though its stack trace restarts here.
                throw e.InnerException;
            }
        }

        public static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>
        /// Runs the action while a timer hands each top-level form that opens to the next step,
        /// and returns the titles of all the forms that opened.
        /// </summary>
        public static List<string> Answering(Action action, params Action<Form>[] steps)
        {
            var seen = new List<string>();
            var pending = new Queue<Action<Form>>(steps);
            // Forms already open before the action starts count as answered, so the timer never
            // touches them.
            var answered = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The form that opened most recently and is not yet answered is handled first.
                // Ticks only arrive while a message loop runs, such as a modal dialog's loop
                // inside the action.
                var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.TopLevel && f.Visible && !answered.Contains(f));
                if (top == null)
                    return;
                answered.Add(top);
                seen.Add(top.Text);
                // A form that no step expects, or that its step can't answer, is closed, so the
                // test fails instead of hanging.
                try
                {
                    (pending.Count > 0 ? pending.Dequeue() : Close)(top);
                }
                catch (Exception)
                {
                    top.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            // Every step must have been used up, so a dialog that never appeared fails the test.
            Assert.Empty(pending);
            return seen;
        }

        public static Action<Form> Press(string button)
        {
            // First throws when no button has exactly this text, and inside Answering that makes
            // the form close.
            return f => f.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
        }

        public static Action<Form> ProjectName(string name, string devices = null)
        {
            return f =>
            {
                f.Controls["projectNameTextBox"].Text = name;
                if (devices != null)
                {
                    ((CheckBox) f.Controls["deviceConfigCheckBox"]).Checked = true;
                    ((ComboBox) f.Controls["deviceComboBox"]).SelectedItem = devices;
                }
                Press("OK")(f);
            };
        }

        /// <summary>Types the path into Mono's save dialog and presses Save.</summary>
        public static Action<Form> SaveAs(string path)
        {
            return f =>
            {
                // The exact ComboBox type with empty text is taken as the file-name box, which
                // skips derived combo types.
                f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = path;
                Press("Save")(f);
            };
        }

        public static readonly Action<Form> Close = f => f.Close();

        public static DipSwitchToolUi ShownTool()
        {
            var tool = new DipSwitchToolUi();
            tool.Show();
            // Pending messages are handled so the form finishes showing before the test works with
            // it.
            Application.DoEvents();
            return tool;
        }

        /// <summary>Clicks the ribbon toolbar button with this caption.</summary>
        public static void Click(DipSwitchToolUi tool, string caption)
        {
            var ribbon = Get<Control>(tool, "ribbonControl1");
            var strip = ribbon.Controls.OfType<ToolStrip>().Single();
            strip.Items.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
        }

        public static void Select(DipSwitchToolUi tool, string deviceName)
        {
            var box = Get<ComboBox>(tool, "CbDeviceTyp");
            // Single throws unless exactly one item displays this name.
            box.SelectedItem = box.Items.Cast<GroupedItem>().Single(i => i.Display == deviceName);
        }
    }
}
