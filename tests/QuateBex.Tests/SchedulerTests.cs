/*
 * Tests the timing and failure rules of the TaskScheduler with short real-time tasks: initial
 * delay and interval, single runs, the concurrency limit, overlap prevention, minimum spacing of
 * starts, logging of a throwing callback, the Finished event, and marshalling back to an owner
 * form. Callbacks run on scheduler threads, so the tests share counters through Interlocked or
 * lock and poll for results with WaitFor. Lower time bounds allow about 10 ms of early firing, and
 * upper bounds are generous, so the tests check ordering rather than precise timing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Ixvelia.Tasks;
using PeldeTra;
using Xunit;

namespace QuateBex.Tests
{
    public class SchedulerTests
    {
        /// <summary>
        /// An interval that no test ever waits out. A task given it runs a single time and is then
        /// no longer Scheduled.
        /// </summary>
        static readonly TimeSpan Once = TimeSpan.MaxValue;

        /// <summary>
        /// Builds a scheduler named "Test" with no owner form and the given concurrency limit, and
        /// adds the tasks in the order given.
        /// </summary>
        static TaskScheduler Scheduler(int concurrency, params Task[] tasks)
        {
            var scheduler = new TaskScheduler("Test", null) { MaximumConcurrency = concurrency };
            foreach (var task in tasks)
                scheduler.Tasks.Add(task);
            return scheduler;
        }

        static void WaitFor(Func<bool> condition)
        {
            var sw = Stopwatch.StartNew();
            // Polls every 10 ms for up to 10 seconds, then asserts the condition, so a timeout
            // fails the test instead of hanging it.
            while (!condition() && sw.ElapsedMilliseconds < 10000)
                Thread.Sleep(10);
            Assert.True(condition());
        }

        [Fact]
        public void TaskRunsAfterInitialDelayAndAgainAfterInterval()
        {
            var sw = new Stopwatch();
            var starts = new List<long>();
            // The list is locked because the callback writes it on a scheduler thread.
            var task = new Task { Name = "T", InitialDelay = TimeSpan.FromMilliseconds(150), Interval = TimeSpan.FromMilliseconds(150), Callback = c => { lock (starts) starts.Add(sw.ElapsedMilliseconds); } };
            var scheduler = Scheduler(1, task);
            sw.Start();
            scheduler.Start();
            WaitFor(() => starts.Count >= 2);
            scheduler.Stop();
            // The first run waits the 150 ms initial delay and the second waits the 150 ms
            // interval. The lower bound of 140 leaves 10 ms for timer granularity.
            Assert.InRange(starts[0], 140, 5000);
            Assert.InRange(starts[1] - starts[0], 140, 5000);
        }

        [Fact]
        public void RunOnceTaskRunsOnce()
        {
            int runs = 0;
            var task = new Task { Name = "T", Interval = Once, Callback = c => Interlocked.Increment(ref runs) };
            var scheduler = Scheduler(1, task);
            scheduler.Start();
            // FinishedOn stays DateTime.MinValue until a run completes.
            WaitFor(() => task.FinishedOn != DateTime.MinValue);
            // Waits a further 300 ms so that a second run, if there were one, would have happened.
            Thread.Sleep(300);
            scheduler.Stop();
            Assert.Equal(1, runs);
            Assert.False(task.Scheduled);
        }

        [Fact]
        public void NoMoreTasksRunThanMaximumConcurrency()
        {
            int running = 0, most = 0, done = 0;
            Action<TaskExecutionContext> work = c =>
            {
                int now = Interlocked.Increment(ref running);
                // The lock makes the read and update of most a single step, since two callbacks
                // can reach it at once.
                lock (this) most = Math.Max(most, now);
                Thread.Sleep(200);
                Interlocked.Decrement(ref running);
                Interlocked.Increment(ref done);
            };
            // Three 200 ms tasks under a limit of two: two start together and the third waits, so
            // the peak is exactly 2.
            var scheduler = Scheduler(2,
                new Task { Name = "A", Interval = Once, Callback = work },
                new Task { Name = "B", Interval = Once, Callback = work },
                new Task { Name = "C", Interval = Once, Callback = work });
            scheduler.Start();
            WaitFor(() => done == 3);
            scheduler.Stop();
            Assert.Equal(2, most);
        }

        [Fact]
        public void RunningTaskHoldsBackOthersForItsPreventOverlapPeriod()
        {
            var sw = Stopwatch.StartNew();
            long bStart = 0;
            // A runs for 1000 ms but holds other tasks back only for its first 200 ms, and B is
            // due at 20 ms.
            var scheduler = Scheduler(2,
                new Task { Name = "A", Interval = Once, PreventOverlapPeriod = TimeSpan.FromMilliseconds(200), Callback = c => Thread.Sleep(1000) },
                new Task { Name = "B", Interval = Once, InitialDelay = TimeSpan.FromMilliseconds(20), Callback = c => bStart = sw.ElapsedMilliseconds });
            scheduler.Start();
            WaitFor(() => bStart != 0);
            scheduler.Stop();
            // B must start after A's 200 ms period (190, allowing for timer slack) but well before
            // A ends at 1000 ms, so the hold lasts for the period and not for the whole run.
            Assert.InRange(bStart, 190, 900);
        }

        [Fact]
        public void MinimumIntervalSpacesTaskStarts()
        {
            var sw = Stopwatch.StartNew();
            long aStart = 0, bStart = 0;
            var scheduler = Scheduler(2,
                new Task { Name = "A", Interval = Once, Callback = c => aStart = sw.ElapsedMilliseconds },
                new Task { Name = "B", Interval = Once, Callback = c => bStart = sw.ElapsedMilliseconds });
            // Both tasks are due at once, yet their starts must be at least 200 ms apart.
            scheduler.MinimumInterval = TimeSpan.FromMilliseconds(200);
            scheduler.Start();
            WaitFor(() => bStart != 0);
            scheduler.Stop();
            Assert.InRange(bStart - aStart, 190, 5000);
        }

        [Fact]
        public void ThrowingCallbackIsLoggedAndNextTaskRuns()
        {
            var errors = new List<LogEventArgs>();
            bool nextRan = false;
            var failure = new InvalidOperationException("boom");
            // Bad fails at once, and Good is due 50 ms later on the single slot, so its run shows
            // the failure freed the slot.
            var scheduler = Scheduler(1,
                new Task { Name = "Bad", Interval = Once, Callback = c => throw failure },
                new Task { Name = "Good", Interval = Once, InitialDelay = TimeSpan.FromMilliseconds(50), Callback = c => nextRan = true });
            // Only Error entries are collected, so exactly one must appear, carrying the thrown
            // exception itself.
            scheduler.Log += (s, e) => { if (e.LogLevel == LogLevel.Error) lock (errors) errors.Add(e); };
            scheduler.Start();
            WaitFor(() => nextRan);
            scheduler.Stop();
            Assert.Same(failure, Assert.Single(errors).Exception);
        }

        [Fact]
        public void FinishedIsRaisedAfterEachRunAndStopEndsRuns()
        {
            int finished = 0;
            // A null callback still counts as a run, so Finished is raised every 50 ms.
            var task = new Task { Name = "Status", Interval = TimeSpan.FromMilliseconds(50), Callback = null };
            task.Finished += (s, e) => Interlocked.Increment(ref finished);
            var scheduler = Scheduler(1, task);
            scheduler.Start();
            WaitFor(() => finished >= 2);
            scheduler.Stop();
            // The first pause lets any run already under way end. The count taken then must not
            // grow over the next 300 ms.
            Thread.Sleep(100);
            int atStop = finished;
            Thread.Sleep(300);
            Assert.Equal(atStop, finished);
            // After stopping, the report line for the task reads idle with its finish time.
            Assert.Contains("Status: idle, finished on ", scheduler.GetStatusReport());
        }

        [Fact]
        public void ContextInvokeRunsOnOwnersThread()
        {
            using (var form = new Form())
            {
                // Reading Handle creates the window handle that calls marshalled to the form
                // depend on.
                var handle = form.Handle;
                int uiThread = Thread.CurrentThread.ManagedThreadId, callbackThread = 0, invokedThread = 0;
                var task = new Task { Name = "T", Interval = Once, Callback = c => { callbackThread = Thread.CurrentThread.ManagedThreadId; c.Invoke(() => invokedThread = Thread.CurrentThread.ManagedThreadId, true); } };
                var scheduler = new TaskScheduler("Test", form);
                scheduler.Tasks.Add(task);
                scheduler.Start();
                var sw = Stopwatch.StartNew();
                // DoEvents pumps this thread's messages instead of sleeping, so the call that the
                // callback marshals back here can run.
                while (task.FinishedOn == DateTime.MinValue && sw.ElapsedMilliseconds < 10000)
                    Application.DoEvents();
                scheduler.Stop();
                // The callback itself ran on another thread; only the delegate passed to Invoke
                // ran on the UI thread.
                Assert.NotEqual(uiThread, callbackThread);
                Assert.Equal(uiThread, invokedThread);
            }
        }
    }
}
