/*
 * Runs timed jobs in the background for a form. Start schedules each enabled task InitialDelay
 * ahead and starts a loop thread. In that loop, WaitForDueTask blocks on the sync monitor until a
 * task may start, and Run hands the task to Execute on a new thread. Execute calls the callback,
 * reschedules the task and pulses, so the waiter recomputes. Stop clears scheduling and pulses;
 * WaitForDueTask then returns null and the loop ends. Task flags, timings and lastStart are shared
 * by these threads, and the scheduler changes them only while holding sync.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PeldeTra;

namespace Ixvelia.Tasks
{
    /// <summary>
    /// One worker thread waits for the earliest scheduled task and starts it on a thread of its
    /// own. A task is scheduled InitialDelay after Start and again Interval after each run ends.
    /// </summary>
    public class TaskScheduler
    {
        private readonly object sync = new object();
        private readonly Form owner;
        /// <summary>
        /// Start time of the latest task. lastStart + MinimumInterval is the earliest next start,
        /// and MinValue lets the first task start with no gap.
        /// </summary>
        private DateTime lastStart = DateTime.MinValue;

        public TaskScheduler(string name, Form owner)
        {
            Name = name;
            this.owner = owner;
        }

        public string Name { get; private set; }
        public TaskCollection Tasks { get; } = new TaskCollection();
        /// <summary>
        /// WaitForDueTask starts nothing while this many tasks are running; the default of 1 runs
        /// tasks one at a time.
        /// </summary>
        public int MaximumConcurrency { get; set; } = 1;
        // Least time between two task starts.
        public TimeSpan MinimumInterval { get; set; }
        public string LogDateFormat { get; set; } = "yyyy-MM-dd HH:mm:ss";
        public bool Enabled { get; private set; }
        // The task the scheduler waits to start next, or null.
        public Task CurrentScheduledTask { get; private set; }

        public event EventHandler<LogEventArgs> Log;

        public void Start()
        {
            lock (sync)
            {
                Enabled = true;
                DateTime now = DateTime.Now;
                foreach (Task task in Tasks)
                {
                    // Disabled tasks are not scheduled, yet every task's ScheduledOn is set.
                    task.Scheduled = task.Enabled;
                    task.ScheduledOn = now + task.InitialDelay;
                }
            }
            new Thread(Run) { Name = Name, IsBackground = true }.Start();
            OnLog(LogLevel.Info, Name + " started", null);
        }

        /// <summary>
        /// Ends further runs; a task already running is left to finish.
        /// </summary>
        public void Stop()
        {
            lock (sync)
            {
                Enabled = false;
                CurrentScheduledTask = null;
                foreach (Task task in Tasks)
                    task.Scheduled = false;
                // Wakes WaitForDueTask, which sees Enabled false and returns null, ending the loop
                // thread. A task still running finishes, and Execute does not reschedule it
                // because it reads Enabled.
                Monitor.PulseAll(sync);
            }
            OnLog(LogLevel.Info, Name + " stopped", null);
        }

        public string GetStatusReport()
        {
            var report = new StringBuilder(Name + ": " + (Enabled ? "enabled" : "disabled"));
            foreach (Task task in Tasks)
                report.Append("\r\n" + task + ": " +
                              (!task.Enabled ? "disabled" : task.IsRunning ? "running" : task.Scheduled ? "scheduled on " + task.ScheduledOn.ToString(LogDateFormat) : "idle") +
                              ", finished on " + (task.FinishedOn == DateTime.MinValue ? "never" : task.FinishedOn.ToString(LogDateFormat) + " in " + task.LastExecutionDuration));
            return report.ToString();
        }

        private void Run()
        {
            while (true)
            {
                Task task = WaitForDueTask();
                if (task == null)
                    return;
                OnLog(LogLevel.Debug, task + " started", null);
                new Thread(() => Execute(task)) { Name = task.Name, IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Returns the next task to start, marked running, or null once stopped.
        /// </summary>
        private Task WaitForDueTask()
        {
            lock (sync)
            {
                while (Enabled)
                {
                    Task next = null;
                    int running = 0;
                    // The latest of three bounds wins: lastStart + MinimumInterval, each running
                    // task's StartedOn + PreventOverlapPeriod, and next.ScheduledOn. Example with
                    // MaximumConcurrency 2: lastStart at 0 s with a 5 s minimum, a task started at
                    // 2 s with a 30 s overlap period, and next due at 10 s gives a start at 32 s.
                    DateTime due = lastStart + MinimumInterval;
                    foreach (Task task in Tasks)
                    {
                        if (task.Scheduled && (next == null || task.ScheduledOn < next.ScheduledOn))
                            next = task;
                        if (task.IsRunning)
                        {
                            running++;
                            if (task.StartedOn + task.PreventOverlapPeriod > due)
                                due = task.StartedOn + task.PreventOverlapPeriod;
                        }
                    }
                    CurrentScheduledTask = next;

                    // A finishing task or Stop pulses.
                    if (next == null || running >= MaximumConcurrency)
                    {
                        // Waits with no timeout, since nothing that matters can change before one
                        // of those pulses.
                        Monitor.Wait(sync);
                        continue;
                    }
                    if (next.ScheduledOn > due)
                        due = next.ScheduledOn;
                    double wait = (due - DateTime.Now).TotalMilliseconds;
                    if (wait > 0)
                    {
                        // Rounded up so the thread does not wake before due, and capped at
                        // int.MaxValue ms for far-off times. After a timeout or a pulse,
                        // everything is recomputed.
                        Monitor.Wait(sync, (int)Math.Min(int.MaxValue, Math.Ceiling(wait)));
                        continue;
                    }

                    // Marked running before the lock is released, so the next pass counts it
                    // against MaximumConcurrency and uses its start for lastStart.
                    next.Scheduled = false;
                    next.IsRunning = true;
                    next.StartedOn = lastStart = DateTime.Now;
                    return next;
                }
                return null;
            }
        }

        /// <summary>
        /// A callback exception is logged, not rethrown, so the bookkeeping below still runs and
        /// the task is rescheduled.
        /// </summary>
        private void Execute(Task task)
        {
            try
            {
                if (task.Callback != null)
                    task.Callback(new TaskExecutionContext(owner));
            }
            catch (Exception ex)
            {
                OnLog(LogLevel.Error, task + " failed", ex);
            }

            lock (sync)
            {
                task.FinishedOn = DateTime.Now;
                task.LastExecutionDuration = task.FinishedOn - task.StartedOn;
                task.IsRunning = false;
                // A task is not rescheduled after Stop or when it runs only once. Otherwise the
                // interval counts from the end of the run: a run finished at 40 s with Interval 60
                // s is due again at 100 s.
                task.Scheduled = Enabled && task.Interval != TimeSpan.MaxValue;
                if (task.Scheduled)
                    task.ScheduledOn = task.FinishedOn + task.Interval;
                Monitor.PulseAll(sync);
            }
            OnLog(LogLevel.Debug, task + " finished in " + task.LastExecutionDuration, null);
            // Raised on the task's own thread, after the lock is released.
            task.OnFinished();
        }

        private void OnLog(LogLevel logLevel, string message, Exception exception)
        {
            if (Log != null)
                Log(this, new LogEventArgs(logLevel, message, exception));
        }
    }
}
