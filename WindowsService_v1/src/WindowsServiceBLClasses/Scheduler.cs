/*
 * Runs scheduled tasks on each timer beat. A tick takes a lock so that overlapping ticks are
 * dropped, then builds a fresh backend from the factory. The optional tick callback or the reload
 * check can end the tick early. Otherwise it pairs the backend's schedule entries with the
 * registered schedulables, sorts them and runs each one RunNow approves. Each entry's LastRun is
 * saved before its task runs and its error flag afterwards, and the backend is disposed when the
 * tick ends.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Timers;
using Lambda.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Timer = System.Timers.Timer;

namespace Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses
{
    public class Scheduler : SchedulerBase
    {
        private readonly ISchedulerBackendFactory _backendFactory;
        private readonly object _syncObject = new object();

        public Scheduler(int beatIntervalSeconds, ISchedulerBackendFactory backendFactory, ReloadSchedulerDelegate reloadHandler, TickCallbackDelegate tickCallback)
            : base(beatIntervalSeconds, reloadHandler, tickCallback)
        {
            _backendFactory = backendFactory;
        }

        protected override void SchedulerTick(object source, ElapsedEventArgs eventArgs)
        {
            // System.Timers.Timer raises Elapsed on pool threads, so a beat can arrive while the
            // previous tick is still running. TryEnter with no timeout drops that beat instead of
            // queuing it.
            if (!Monitor.TryEnter(_syncObject))
            {
                return;
            }
            try
            {
                try
                {
                    CGC.CollectWait();
                    using (var backend = _backendFactory.CreateSchedulerBackend())
                    {
                        bool reloadNow;
                        if (TickCallback != null)
                        {
                            // A callback that asks for a reload only ends this tick and starts no
                            // reload here. The using and finally blocks still dispose the backend
                            // and release the lock.
                            TickCallback(backend, out reloadNow);
                            if (reloadNow)
                            {
                                return;
                            }
                        }
                        if (ShouldReload(backend))
                        {
                            ReloadScheduler();
                            return;
                        }

                        // Get tasks from server
                        List<ScheduleEntry> scheduleEntries = GetScheduleEntries(backend);

                        var sortedEntries = new List<KeyValuePair<ScheduleEntry, ISchedulable>>();
                        foreach (ScheduleEntry entry in scheduleEntries)
                        {
                            // An entry with no schedulable registered under its ScheduleId is left
                            // out, so it is neither run nor updated in this tick.
                            if (SchedulableList.ContainsKey(entry.ScheduleId))
                            {
                                sortedEntries.Add(new KeyValuePair<ScheduleEntry, ISchedulable>(entry, SchedulableList[entry.ScheduleId]));
                            }
                        }
                        sortedEntries.Sort(CompareTasksOnLastRun);
                        // Collects the ids of tasks already run in this tick and is handed to
                        // RunNow, so each later decision can see what has run so far.
                        Set<int> schedulableTasksRunned = new Set<int>();

                        foreach (var scheduleEntryAndSchedulable in sortedEntries)
                        {
                            var scheduleEntry = scheduleEntryAndSchedulable.Key;
                            var schedulable = scheduleEntryAndSchedulable.Value;
                            try
                            {
                                if (RunNow(schedulable, scheduleEntry, true, schedulableTasksRunned))
                                {
                                    schedulableTasksRunned.Add(schedulable.ScheduleId);

                                    // LastRun is stamped and saved before Run, so the start time
                                    // is recorded even if the task throws or never returns.
                                    scheduleEntry.LastRun = System.DateTime.Now;
                                    backend.UpdateScheduleEntry(scheduleEntry);
                                    schedulable.Run();
                                    // Copies the task's RunDidNotFinish flag after a normal
                                    // return; if the task throws, the catch below sets the flag to
                                    // true instead.
                                    scheduleEntry.ErrorOnLastRun = schedulable.RunDidNotFinish;
                                }
                            }
                            catch (System.Exception ex)
                            {
                                scheduleEntry.ErrorOnLastRun = true;
                                Log.Error(string.Format("Caught exception while executing schedulable task ({0}).", scheduleEntry.TaskDesc), ex);
                            }
                            finally
                            {
                                if (backend != null)
                                {
                                    // This runs for every paired entry, whether or not its task
                                    // ran, so the latest ErrorOnLastRun value reaches the backend.
                                    backend.UpdateScheduleEntry(scheduleEntry);
                                }
                            }
                        }
                    }
                }
                catch (System.Threading.ThreadAbortException)
                {
                    // thread killed on service stop, fine to ignore
                }
                catch (System.Exception ex)
                {
                    Log.Error("Exception in SchedulerTick.", ex);
                }
            }
            finally
            {
                // This is reached only after TryEnter has succeeded, because the early return sits
                // outside this try.
                Monitor.Exit(_syncObject);
            }
        }
    }
}
