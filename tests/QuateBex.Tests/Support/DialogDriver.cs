using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuateBex.Tests
{
    /// <summary>
    /// Answers the dialogs a job opens, as a clerk would: each step waits for a new form of its
    /// type to be shown (modal dialogs pump this thread's messages, so a Windows Forms timer
    /// fires while they run), then fills fields and clicks buttons on it.
    /// </summary>
    public sealed class DialogDriver : IDisposable
    {
        private readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> steps = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly List<string> texts = new List<string>();
        private readonly List<string> unexpected = new List<string>();

        public DialogDriver()
        {
            foreach (Form form in Application.OpenForms) seen.Add(form);
            timer.Tick += Timer_Tick;
            timer.Start();
        }

        /// <summary>Texts of the message dialogs answered, in order.</summary>
        public IList<string> Texts { get { return texts; } }

        /// <summary>Dialogs that came when another was expected.</summary>
        public IList<string> Unexpected { get { return unexpected; } }

        /// <summary>Steps not yet taken (a finished job should leave none).</summary>
        public int Pending { get { return steps.Count; } }

        public DialogDriver Then<T>(Action<T> answer) where T : Form
        {
            steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => answer((T)f)));
            return this;
        }

        /// <summary>Answers the next message box (the project's MessageDialog, or a MessageBoxForm) by closing it with that result.</summary>
        public DialogDriver ThenMessage(DialogResult result)
        {
            steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(
                f => f.GetType().Name == "MessageDialog" || f.GetType().Name == "MessageBoxForm",
                f =>
                {
                    texts.Add(AllText(f));
                    f.DialogResult = result;
                    f.Close();
                }));
            return this;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => !seen.Contains(f) && f.Visible);
            if (form == null) return;
            seen.Add(form);
            if (steps.Count == 0 || !steps.Peek().Key(form))
            {
                // Closed unanswered; the test sees it in Unexpected.
                unexpected.Add(form.GetType().Name + ": " + AllText(form));
                form.DialogResult = DialogResult.Cancel;
                form.Close();
                return;
            }
            // Posted, not run inside the tick: a step that clicks a button opening another dialog
            // is then answered by the next step from inside that dialog's loop (Mono does not fire
            // a timer again while its tick runs).
            Action<Form> step = steps.Dequeue().Value;
            form.BeginInvoke((Action)(() => step(form)));
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        #region Form helpers

        public static T Find<T>(Control root, string name) where T : Control
        {
            // Not Controls.Find: under Mono it fails on a control without a name.
            Control found = All(root).FirstOrDefault(c => c.Name == name);
            Assert.True(found != null, "No control " + name + " on " + root.GetType().Name);
            return (T)found;
        }

        public static IEnumerable<Control> All(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        public static void SetText(Control root, string name, string text)
        {
            Find<Control>(root, name).Text = text;
        }

        public static void Click(Control root, string name)
        {
            Control button = Find<Control>(root, name);
            if (button is IButtonControl)
                ((IButtonControl)button).PerformClick();
            else
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(button, new object[] { EventArgs.Empty });
        }

        /// <summary>Every visible text on the form, in control order.</summary>
        public static string AllText(Control root)
        {
            return string.Join("\n", new[] { root.Text }.Concat(root.Controls.Cast<Control>().Where(c => c.Visible).Select(AllText)).Where(t => !string.IsNullOrEmpty(t)));
        }

        #endregion
    }
}
