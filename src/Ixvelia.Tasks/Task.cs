using System;
using System.Collections.Generic;

namespace Ixvelia.Tasks
{
    /// <summary>
    /// A job of the scheduler. Interval TimeSpan.MaxValue runs it once; a null Callback only
    /// raises Finished.
    /// </summary>
    public class Task
    {
        public string Name { get; set; }
        public TimeSpan InitialDelay { get; set; }
        public TimeSpan Interval { get; set; }
        /// <summary>
        /// While this task runs, the scheduler starts no other task until this period after its start.
        /// </summary>
        public TimeSpan PreventOverlapPeriod { get; set; }
        public Action<TaskExecutionContext> Callback { get; set; }
        public bool Enabled { get; set; } = true;

        public bool IsRunning { get; internal set; }
        public bool Scheduled { get; internal set; }
        public DateTime ScheduledOn { get; internal set; }
        internal DateTime StartedOn;
        // MinValue until the first run has finished.
        public DateTime FinishedOn { get; internal set; } = DateTime.MinValue;
        public TimeSpan LastExecutionDuration { get; internal set; } = TimeSpan.MinValue;

        public event EventHandler<TaskFinishedEventArgs> Finished;

        internal void OnFinished()
        {
            if (Finished != null)
                Finished(this, new TaskFinishedEventArgs());
        }

        public string ToSettingsString(bool initialDelay, bool interval, bool preventOverlapPeriod, bool enabled)
        {
            var items = new List<string>();
            if (initialDelay)
                items.Add("InitialDelay:" + InitialDelay);
            if (interval)
                items.Add("Interval:" + (Interval == TimeSpan.MaxValue ? "once" : Interval.ToString()));
            if (preventOverlapPeriod)
                items.Add("PreventOverlap:" + PreventOverlapPeriod);
            if (enabled)
                items.Add("Enabled:" + Enabled);
            return string.Join(", ", items.ToArray());
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
