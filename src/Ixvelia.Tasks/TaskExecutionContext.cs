using System;
using System.Windows.Forms;

namespace Ixvelia.Tasks
{
    /// <summary>
    /// Handed to a task's callback, which runs off the UI thread.
    /// </summary>
    public class TaskExecutionContext
    {
        public TaskExecutionContext(Form form)
        {
            Form = form;
        }

        public Form Form { get; private set; }

        /// <summary>
        /// Runs the action on the form's UI thread; wait = true returns only after it has run.
        /// </summary>
        public void Invoke(Action action, bool wait = false)
        {
            if (wait)
                Form.Invoke(action);
            else
                Form.BeginInvoke(action);
        }
    }
}
