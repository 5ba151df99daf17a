/*
 * Runs registered tasks according to schedule entries read from a backend store, with tasks keyed
 * by their ScheduleId. SchedulerBase holds the tasks, the reload event, an optional tick callback
 * and a disabled timer whose Elapsed event calls the abstract SchedulerTick. It also gives shared
 * helpers: reload detection by a counter, splitting backend entries into ordinary and always-run
 * lists, an ordering for entries and a due-check. MultiThreadedScheduler leaves the timer off and
 * polls on its own thread, starting worker threads up to a fixed number of free slots.
 * MultiThreadedSchedulerOld works from timer ticks, one tick at a time, running due tasks in turn
 * for up to twenty seconds. Both call the tick callback and check the reload counter before they
 * pick work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Timers;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Lambda.Collections.Generic;

namespace Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses
{
    /// <summary>
    /// Subclasses decide whether the timer is used at all; the base Dispose stops and releases the
    /// timer, disposes every registered task, empties the list and unhooks the constructor's reload
    /// handler.
    /// </summary>
    public abstract class SchedulerBase : IScheduler
    {
        public delegate void ReloadSchedulerDelegate();
        /// <summary>
        /// Called with the backend before work is chosen; setting abortTick to true makes the
        /// caller skip its current pass (the old scheduler returns from the tick, the
        /// multi-threaded one skips one loop iteration).
        /// </summary>
        public delegate void TickCallbackDelegate(ISchedulerBackend schedulerBackend, out bool abortTick);

        /// <summary>
        /// Used only by the base Dispose; the subclasses serialise their own work with their own
        /// locks.
        /// </summary>
        private object _lockObj = new object();
        private System.Timers.Timer _schedulerTimer;
        /// <summary>
        /// Kept so that Dispose can remove the same delegate from ReloadSchedulerEvent that the
        /// constructor added.
        /// </summary>
        private readonly ReloadSchedulerDelegate _reloadHandler;

        protected event ReloadSchedulerDelegate ReloadSchedulerEvent;
        /// <summary>
        /// Keyed by ScheduleId; Dictionary.Add throws ArgumentException when a second task with the
        /// same id is added.
        /// </summary>
        protected Dictionary<int, ISchedulable> SchedulableList { get; private set; } 
        protected TickCallbackDelegate TickCallback { get; private set; }
        /// <summary>
        /// The reload counter the scheduler's configuration was made with: a reload is reported once
        /// the store's counter rises above it. Set by the creator before Start; left unset, it is
        /// the counter at the first check.
        /// </summary>
        public int? CounterSchedulerCreate { get; set; }

        /// <summary>
        /// Wired to Elapsed in the constructor; with AutoReset the timer raises Elapsed on pool
        /// threads, so a tick that outlasts the interval can overlap the next one unless the
        /// override guards against it.
        /// </summary>
        protected abstract void SchedulerTick(object source, ElapsedEventArgs eventArgs);

        protected SchedulerBase(int beatIntervalSeconds, ReloadSchedulerDelegate reloadHandler, TickCallbackDelegate tickCallback)
        {
            SchedulableList = new Dictionary<int, ISchedulable>();

            _reloadHandler = reloadHandler;
            ReloadSchedulerEvent += reloadHandler;
            TickCallback = tickCallback;

            // Timer part
            _schedulerTimer = new System.Timers.Timer();
            // Seconds are turned into milliseconds, e.g. 30 gives 30000; the Timer rejects zero or
            // negative intervals, and in an unchecked context a value above about 2147483 seconds
            // overflows the product.
            _schedulerTimer.Interval = beatIntervalSeconds*1000;
            // The timer stays off until Start; with AutoReset it then fires every interval until
            // Stop.
            _schedulerTimer.Enabled = false;
            _schedulerTimer.Elapsed += SchedulerTick;
            _schedulerTimer.AutoReset = true;
        }

        public virtual void Start()
        {
            // Dispose sets the timer field to null, so calling Start after Dispose ends here.
            if (_schedulerTimer == null)
            {
                throw new Exception("Unable to start scheduler. The schedule timer object was null.");
            }

            _schedulerTimer.Start();
            Log.Info("Started Scheduler");
        }

        public virtual void Stop()
        {
            // Does nothing once disposed or when the timer is not running.
            if (_schedulerTimer != null && _schedulerTimer.Enabled)
            {
                _schedulerTimer.Stop();
                Log.Info("Stopped Scheduler");
            }
        }

        public virtual void Add(ISchedulable schedulable)
        {
            SchedulableList.Add(schedulable.ScheduleId, schedulable);
        }

        /// <summary>
        /// Filters by runtime type with "is", so a task matching several interfaces appears in
        /// every matching list; the result is a new list and is empty when nothing matches.
        /// </summary>
        public List<T> GetSchedulablesOfType<T>()
        {
            var list = new List<T>();
            
            foreach (var schedulable in SchedulableList.Values)
            {
                if (schedulable is T)
                {
                    list.Add((T)schedulable);
                }
            }

            return list;
        }

        /// <summary>
        /// A reload is reported once the store's reload counter rises above CounterSchedulerCreate;
        /// when the creator set none, the first call records the counter then as the baseline. The
        /// baseline is never moved afterwards, so once the counter has risen, every later call
        /// reports true.
        /// </summary>
        protected bool ShouldReload(ISchedulerBackend backend)
        {
            var currentReloadCounter = backend.GetServerReload();
            CounterSchedulerCreate = CounterSchedulerCreate ?? currentReloadCounter;
            // Example: no baseline set and the store reports 4, so the baseline becomes 4 and this
            // returns false; when the store later reports 5, it returns true.
            return currentReloadCounter > CounterSchedulerCreate.Value;
        }

        /// <summary>
        /// Handlers run synchronously on the calling thread; with no subscribers nothing happens.
        /// </summary>
        protected void ReloadScheduler()
        {
            if (ReloadSchedulerEvent != null)
            {
                ReloadSchedulerEvent();
            }
        }

        /// <summary>
        /// Comparison for List.Sort: always-run tasks sort after all others, and within each group
        /// entries are ordered by LastRun, oldest first, with never-run entries first. Example: A
        /// ordinary run at 10:00, B always-run never run, C ordinary never run sort as C, A, B.
        /// </summary>
        public static int CompareTasksOnLastRun(KeyValuePair<ScheduleEntry, ISchedulable> lh, KeyValuePair<ScheduleEntry, ISchedulable> rh)
        {
            var lhEntry = lh.Key;
            var rhEntry = rh.Key;
            var lhTask = lh.Value;
            var rhTask = rh.Value;

            var lhAlwaysRun = false;
            var rhAlwaysRun = false;

            if (lhTask is ISchedulableAdvanced && ((ISchedulableAdvanced)lhTask).AlwaysRun)
            {
                lhAlwaysRun = true;
            }

            if (rhTask is ISchedulableAdvanced && ((ISchedulableAdvanced)rhTask).AlwaysRun)
            {
                rhAlwaysRun = true;
            }

            if (lhAlwaysRun && rhAlwaysRun)
            {
                return CompareTasksOnLastRun(lhEntry, rhEntry);
            }

            if (lhAlwaysRun)
            {
                return 1;
            }

            if (rhAlwaysRun)
            {
                return -1;
            }

            return CompareTasksOnLastRun(lhEntry, rhEntry);
        }

        /// <summary>
        /// Null LastRun means never run and sorts before any date; two nulls compare equal.
        /// </summary>
        private static int CompareTasksOnLastRun(ScheduleEntry lh, ScheduleEntry rh)
        {
            if (lh.LastRun == null && rh.LastRun == null)
            {
                return 0;
            }

            if (lh.LastRun == null)
            {
                return -1;
            }

            if (rh.LastRun == null)
            {
                return 1;
            }

            return DateTime.Compare(lh.LastRun.Value, rh.LastRun.Value);
        }

        /// <summary>
        /// Ordinary entries come first and always-run entries are appended after them; when the
        /// backend call fails the error is logged and the caller gets the entries collected so far.
        /// </summary>
        protected List<ScheduleEntry> GetScheduleEntries(ISchedulerBackend backend)
        {
            var entriesToPopulate = new List<ScheduleEntry>();
            var alwaysActiveEntriesToPopulate = new List<ScheduleEntry>();

            GetScheduleEntries(backend, ref entriesToPopulate, ref alwaysActiveEntriesToPopulate);

            entriesToPopulate.AddRange(alwaysActiveEntriesToPopulate);

            return entriesToPopulate;
        }

        /// <summary>
        /// Only tasks in SchedulableList produce entries: backend entries with no registered task
        /// are dropped, and a task with no matching entry is left out. Each task is split by its
        /// AlwaysRun flag into one of the two lists.
        /// </summary>
        protected void GetScheduleEntries(ISchedulerBackend backend, ref List<ScheduleEntry> entriesToPopulate, ref List<ScheduleEntry> alwaysActiveEntriesToPopulate)
        {
            CommonAssert.AssertEmptyList(ref entriesToPopulate);
            CommonAssert.AssertEmptyList(ref alwaysActiveEntriesToPopulate);

            try
            {
                var allEntries = backend.GetScheduleEntries();

                foreach (var schedulable in SchedulableList.Values)
                {
                    var id = schedulable.ScheduleId;
                    // Scans the whole backend list once per task; with duplicate ScheduleIds in
                    // the store, only the first entry is used.
                    var entry = allEntries.Where(a => a.ScheduleId == id).FirstOrDefault();

                    if (entry != null)
                    {
                        if (schedulable is ISchedulableAdvanced && ((ISchedulableAdvanced)schedulable).AlwaysRun)
                        {
                            alwaysActiveEntriesToPopulate.Add(entry);
                        }
                        else
                        {
                            entriesToPopulate.Add(entry);
                        }
                    }
                }
            }
            catch (Exception x)
            {
                // The exception is not rethrown, so callers go on with whatever the lists hold at
                // this point.
                Log.Error("Caught exception while updating schedulable tasks", x);
            }
        }

        /// <summary>
        /// Checks in order: an inactive entry never runs; a task already run in this tick is
        /// refused; a master-only task is refused off the master thread; AlwaysRun runs; a
        /// RunImmediately request runs once; otherwise the entry runs when it has never run or its
        /// interval has passed. Example: LastRun 12:00:00 and Interval 300 make it due from
        /// 12:05:00.
        /// </summary>
        protected static bool RunNow(ISchedulable task, ScheduleEntry entry, bool isMasterThread, Set<int> processedSchedulableIds)
        {
            if (!entry.Active)
            {
                return false;
            }

            // The caller adds each task it runs to this set, so within one tick a task runs at
            // most once.
            if (processedSchedulableIds.Contains(task.ScheduleId))
            {
                // Task already processed
                return false;
            }

            if (task is ISchedulableAdvanced)
            {
                var taskAdvanced = (ISchedulableAdvanced)task;

                if (taskAdvanced.RequireMasterThread && isMasterThread == false)
                {
                    return false;
                }

                if (taskAdvanced.AlwaysRun)
                {
                    return true;
                }

                if (taskAdvanced.RunImmediately)
                {
                    // Clearing the flag here uses up the request, so calling RunNow changes the
                    // task and is not a pure check.
                    taskAdvanced.RunImmediately = false;
                    return true;
                }
            }

            if (entry.LastRun == null)
            {
                return true;
            }

            // Interval is taken in seconds and compared against local time.
            if (entry.LastRun.Value.AddSeconds(entry.Interval) <= DateTime.Now)
            {
                return true;
            }

            return false;
        } 

        /// <summary>
        /// Holds _lockObj for the whole teardown so two Dispose calls do not interleave; the
        /// Elapsed handler is removed before the timer is disposed and the field cleared, which is
        /// what later makes Start throw.
        /// </summary>
        public virtual void Dispose()
        {
            lock (_lockObj)
            {
                Stop();

                if (_schedulerTimer != null)
                {
                    _schedulerTimer.Elapsed -= SchedulerTick;
                    _schedulerTimer.Dispose();
                    _schedulerTimer = null;
                }

                foreach(var pair in SchedulableList)
                {
                    pair.Value.Dispose();
                }
                SchedulableList.Clear();

                // Only the constructor's handler is removed; handlers that subclasses add to the
                // protected event stay attached.
                if (ReloadSchedulerEvent != null)
                {
                    ReloadSchedulerEvent -= _reloadHandler;
                }
            }
        }
    }

    /// <summary>
    /// A dedicated loop thread picks one task per pass and starts worker threads for it, counting
    /// free slots in _availableThreads. Ordinary tasks come from due entries; always-run tasks take
    /// turns when no ordinary task is picked.
    /// </summary>
    public class MultiThreadedScheduler : SchedulerBase
    {
        /// <summary>
        /// The cached entries are re-read from the store when they are more than this many seconds
        /// old.
        /// </summary>
        private const int _scheduleEntriesRefreshTimeSeconds = 5;

        private readonly ISchedulerBackendFactory _backendFactory;
        private readonly int _maxNumberOfThreads;
        private readonly bool _isMasterMachine;
        /// <summary>
        /// Always-run tasks in round-robin order: a task that is given threads moves to the back,
        /// so the others are asked first next time.
        /// </summary>
        private readonly List<ISchedulableAdvanced> _schedulableAlwaysQueue = new List<ISchedulableAdvanced>(); 
        private readonly List<Thread> _threads = new List<Thread>();

        private volatile bool _isDisposed;
        private Thread _schedulerThread;
        private List<ScheduleEntry> _scheduleEntries;
        private List<ScheduleEntry> _scheduleEntriesAlways;
        private DateTime _scheduleEntriesLastUpdate;
        private ISchedulerBackend _schedulerBackend;
        /// <summary>
        /// Free worker slots: starts at the thread limit, drops by one per started thread and rises
        /// by one per joined thread. With a limit of 1, tasks run inline and this counter does not
        /// change.
        /// </summary>
        private int _availableThreads;
        private int _totalthreadCount;
        /// <summary>
        /// Throttle for GetNextScheduleEntryToRun: calls made while it is 0 through 20 go ahead,
        /// and the call that finds 21 resets it and returns null, so one non-test call in 22 yields
        /// nothing and the always-run queue gets a turn.
        /// </summary>
        private int _getNextScheduleEntryCounter;
        /// <summary>
        /// Starting at construction time means the first callback and reload check happen about ten
        /// seconds after the scheduler is created.
        /// </summary>
        private DateTime _lastTickCallbackTime = DateTime.Now;
        /// <summary>
        /// Maps each worker of an ordinary (non-always-run) pick to its ScheduleId so that
        /// JoinThreads can release the id.
        /// </summary>
        private readonly Dictionary<Thread, int> _threadToSingleScheduleList = new Dictionary<Thread, int>();
        /// <summary>
        /// Holds one item per running worker of an ordinary task, so an id stays listed, and is not
        /// picked again, until its last worker is joined.
        /// </summary>
        private readonly List<int> _activeSingleScheduleList = new List<int>();

        /// <summary>
        /// Ids already served in the current sweep of RunImmediately requests; it is cleared when a
        /// sweep finds no request, so one id is not served twice in the same sweep.
        /// </summary>
        private readonly List<int> _immediatelyRuns = new List<int>();

        public MultiThreadedScheduler(int beatIntervalSeconds, int numberOfThreads, bool isMasterMachine, ISchedulerBackendFactory backendFactory, SchedulerBase.ReloadSchedulerDelegate reloadHandler, SchedulerBase.TickCallbackDelegate tickCallback) : base(beatIntervalSeconds, reloadHandler, tickCallback)
        {
            _maxNumberOfThreads = numberOfThreads;
            _availableThreads = _maxNumberOfThreads;
            _isMasterMachine = isMasterMachine;
            _backendFactory = backendFactory;
        }

        /// <summary>
        /// Does not call the base Start, so the timer never fires; the loop runs on a new
        /// foreground thread, which keeps the process alive until Dispose ends it.
        /// </summary>
        public override void Start()
        {
            var schedulerThread = new Thread(Run);
            schedulerThread.Name = "Scheduler thread";
            _schedulerThread = schedulerThread;
            schedulerThread.Start();
            Log.Info("Started Scheduler");
        }

        /// <summary>
        /// Stop disposes the scheduler, so a later Start creates a thread whose Run loop exits at
        /// once because _isDisposed is already set.
        /// </summary>
        public override void Stop()
        {
            if (!_isDisposed)
            {
                Dispose();
            }
            Log.Info("Stopped Scheduler");
        }

        /// <summary>
        /// Only reached if the timer fires, which Start here never enables.
        /// </summary>
        protected override void SchedulerTick(object source, ElapsedEventArgs eventArgs)
        {
            Run();
        }

        /// <summary>
        /// Restarts Workloop after any exception following a 60 second pause that Dispose does not
        /// cut short, so a Dispose in that window waits up to a minute for this thread.
        /// </summary>
        public void Run()
        {
            while (!_isDisposed)
            {
                try
                {
                    Workloop();
                }
                catch (Exception x)
                {
                    Log.Error("Caught exception in scheduler thread", x);
                    Thread.Sleep(60000);
                }
            }
        }

        /// <summary>
        /// Each pass: sleep, join finished workers, run the ten-second callback and reload check,
        /// refresh entries when needed, pick a task and start its threads. Joining comes before the
        /// slot check so that finished workers free their slots first.
        /// </summary>
        private void Workloop()
        {
            UpdateScheduleEntries();

            var sleepTime = 0;

            while (!_isDisposed)
            {
                CommonAssert.AssertDisposed(ref _schedulerBackend);

                if (sleepTime > 0)
                {
                    Thread.Sleep(sleepTime);
                }
                // The default wait between passes; it is set to 0 at the end of a pass that
                // started threads, so the next pass looks for more work at once.
                sleepTime = 500;

                JoinThreads(0);

                // Both cases skip the rest of the pass with the 500 ms wait already set.
                if (CheckForAbort() || _availableThreads == 0)
                {
                    continue;
                }

                // Test mode has no side effects; a due entry forces a refresh, so the pick below
                // sees LastRun and NextRun as they are now in the store.
                if (IsTimeToUpdateScheduleEntries() || GetNextScheduleEntryToRun(true) != null)
                {
                    UpdateScheduleEntries();
                }

                var schedulable = GetNextSchedulableToRun();

                var isSingleSchedulable = schedulable != null;
                var advancedSchedulable = 0;

                // Without an ordinary pick, the first always-run task that asks for more than zero
                // threads is taken and sent to the back of the queue.
                if (schedulable == null)
                {
                    foreach (var advancedSchedulableDummy in _schedulableAlwaysQueue)
                    {
                        advancedSchedulable = advancedSchedulableDummy.QueryNumberOfThreadsRequired(_isMasterMachine, _availableThreads, _maxNumberOfThreads);

                        if (advancedSchedulable > 0)
                        {
                            schedulable = advancedSchedulableDummy;

                            _schedulableAlwaysQueue.Remove(advancedSchedulableDummy);
                            _schedulableAlwaysQueue.Add(advancedSchedulableDummy);
                            break;
                        }
                    }
                }

                var nbrOfThreads = 0;

                if (schedulable != null)
                {
                    // Looks in the ordinary list first, then in the always-run list; a missing
                    // entry throws, which Run logs before pausing for 60 seconds and re-reading
                    // the entries.
                    var scheduleEntry = GetSchedulableEntry(schedulable.ScheduleId);
                    if (scheduleEntry == null)
                    {
                        throw new Exception("Could not find schedule entry for task to run..");
                    }

                    var paramaterStart = new MultiThreadedSchedulerParamaterStart();
                    paramaterStart.Schedulable = schedulable;
                    paramaterStart.TaskDescription = scheduleEntry.TaskDesc;

                    // Zero means the task came from the ordinary pick: a plain task gets one
                    // thread and an advanced task is asked how many it wants.
                    if (advancedSchedulable == 0)
                    {
                        advancedSchedulable = 1;
                        if (schedulable is ISchedulableAdvanced)
                        {
                            advancedSchedulable = ((ISchedulableAdvanced) schedulable).QueryNumberOfThreadsRequired(_isMasterMachine, _availableThreads, _maxNumberOfThreads);
                        }
                    }

                    // Example: the task asks for 4 while 3 slots are free, so 3 threads start; if
                    // it asks for 0, no thread starts but LastRun below is still written.
                    nbrOfThreads = Math.Min(advancedSchedulable, _availableThreads);

                    if (schedulable is ISchedulableAdvanced)
                    {
                        ((ISchedulableAdvanced) schedulable).InformNumberOfThreadsToGive(nbrOfThreads);
                    }

                    // Written to the store before any worker starts, so the store records the
                    // attempt even when the run never completes.
                    scheduleEntry.LastRun = DateTime.Now;
                    scheduleEntry.ErrorOnLastRun = true;
                    AssertSchedulerBackend();
                    _schedulerBackend.UpdateScheduleEntry(scheduleEntry);

                    for (var inbrThread = 0; inbrThread < nbrOfThreads; inbrThread++)
                    {
                        paramaterStart = new MultiThreadedSchedulerParamaterStart();
                        paramaterStart.Schedulable = schedulable;
                        paramaterStart.TaskDescription = scheduleEntry.TaskDesc;

                        if (schedulable is ISchedulableAdvanced)
                        {
                            // Each thread asks the task for its own start object, so parallel
                            // workers of one task can get different input.
                            paramaterStart.SchedulableStartObject = ((ISchedulableAdvanced)schedulable).GetSchedulableStartParameter();
                        }

                        // With a thread limit of 1 the task runs inline on the scheduler thread:
                        // the loop blocks until it returns, and neither the slots nor the tracking
                        // lists are used.
                        if (_maxNumberOfThreads == 1)
                        {
                            RunSchedulable(paramaterStart);
                        }
                        else
                        {
                            _totalthreadCount++;

                            var thread = new Thread(RunSchedulable);
                            // Gives a name such as "7 - " followed by the task description, where
                            // 7 is the running count of threads started.
                            thread.Name = _totalthreadCount + " - " + paramaterStart.TaskDescription;
                            _threads.Add(thread);
                            thread.Start(paramaterStart);

                            _availableThreads--;

                            // Only ordinary picks are tracked, which keeps them out of later picks
                            // while they run; always-run tasks can be handed threads again while
                            // earlier workers are still busy.
                            if (isSingleSchedulable)
                            {
                                _threadToSingleScheduleList.Add(thread, schedulable.ScheduleId);
                                _activeSingleScheduleList.Add(schedulable.ScheduleId);
                            }
                        }
                    }
                }

                // After starting threads the loop goes round at once; otherwise it waits 500 ms.
                sleepTime = (nbrOfThreads <= 0) ? 500 : 0;
            }

            CommonAssert.AssertDisposed(ref _schedulerBackend);
            // After disposal the loop waits for all its workers, joining in 100 ms steps.
            while (_threads.Count > 0)
            {
                JoinThreads(100);
            }
        }

        /// <summary>
        /// Start data handed to one worker thread as the object parameter of Thread.Start.
        /// </summary>
        private class MultiThreadedSchedulerParamaterStart
        {
            public ISchedulable Schedulable;
            public string TaskDescription;
            public object SchedulableStartObject;
        }

        /// <summary>
        /// Uses RunWithStartParameter only when the task is advanced and supplied a start object,
        /// and Run otherwise; exceptions are logged and not rethrown, so a failing task does not
        /// end the worker with an unhandled exception.
        /// </summary>
        private void RunSchedulable(object obj)
        {
            var param = (MultiThreadedSchedulerParamaterStart)obj;
            try
            {
                if (param.SchedulableStartObject != null && (param.Schedulable is ISchedulableAdvanced))
                {
                    var advance = (ISchedulableAdvanced)param.Schedulable;
                    advance.RunWithStartParameter(_isMasterMachine, param.SchedulableStartObject);
                }
                else
                {
                    param.Schedulable.Run();
                }
            }
            catch (Exception x)
            {
                Log.Error(string.Format("Caught exception while executing schedulable task ({0}).", param.TaskDescription), x);
            }
        }

        /// <summary>
        /// Walks backwards so RemoveAt does not shift entries not yet visited; a timeout of 0 only
        /// polls. Each joined thread frees one slot and releases its tracked id.
        /// </summary>
        private void JoinThreads(int timeout)
        {
            for (var index = _threads.Count - 1; index >= 0; index--)
            {
                if (_threads[index].Join(timeout))
                {
                    if (_threadToSingleScheduleList.ContainsKey(_threads[index]))
                    {
                        // List.Remove drops a single occurrence, matching the one entry added per
                        // worker.
                        _activeSingleScheduleList.Remove(_threadToSingleScheduleList[_threads[index]]);
                        _threadToSingleScheduleList.Remove(_threads[index]);
                    }

                    _threads.RemoveAt(index);
                    _availableThreads++;
                }
            }
        }

        /// <summary>
        /// Replaces both cached lists with fresh ones from the store and stamps the time that
        /// IsTimeToUpdateScheduleEntries measures from.
        /// </summary>
        private void UpdateScheduleEntries()
        {
            AssertSchedulerBackend();
            GetScheduleEntries(_schedulerBackend, ref _scheduleEntries, ref _scheduleEntriesAlways);
            _scheduleEntriesLastUpdate = DateTime.Now;
        }

        /// <summary>
        /// Master-only tasks are dropped without notice on a non-master machine; always-run tasks
        /// also join the round-robin queue, and a duplicate id throws in base.Add before it is
        /// queued.
        /// </summary>
        public override void Add(ISchedulable schedulable)
        {
            if (schedulable is ISchedulableAdvanced && ((ISchedulableAdvanced)schedulable).RequireMasterThread && (_isMasterMachine == false))
            {
                return;
            }

            base.Add(schedulable);

            if (schedulable is ISchedulableAdvanced && ((ISchedulableAdvanced)schedulable).AlwaysRun)
            {
                _schedulableAlwaysQueue.Add((ISchedulableAdvanced)schedulable);
            }
        }

        private bool IsTimeToUpdateScheduleEntries()
        {
            // True when more than five seconds have passed since the last refresh.
            return (_scheduleEntriesLastUpdate.AddSeconds(_scheduleEntriesRefreshTimeSeconds) < DateTime.Now);
        }

        /// <summary>
        /// With test true, this only reports whether an ordinary entry is due. With test false, it
        /// first serves RunImmediately requests and then applies the throttle.
        /// </summary>
        private ScheduleEntry GetNextScheduleEntryToRun(bool test)
        {
            if (!test)
            {
                foreach (var schedulable in SchedulableList)
                {
                    var advancedSchedulable = schedulable.Value as ISchedulableAdvanced;
                    if (advancedSchedulable != null)
                    {
                        // A request is served only for a task that is not always-run, not yet
                        // served in this sweep and with no running worker; the returned entry can
                        // be null when the id has no entry, and then nothing runs.
                        if (advancedSchedulable.RunImmediately && !advancedSchedulable.AlwaysRun && !_immediatelyRuns.Contains(advancedSchedulable.ScheduleId) && !_activeSingleScheduleList.Contains(advancedSchedulable.ScheduleId))
                        {
                            _immediatelyRuns.Add(advancedSchedulable.ScheduleId);
                            advancedSchedulable.RunImmediately = false;
                            return GetSchedulableEntry(advancedSchedulable.ScheduleId);
                        }
                    }
                }
                // Reached only when no request is pending, which ends the current sweep.
                _immediatelyRuns.Clear();
            }

            if (!test)
            {
                if (_getNextScheduleEntryCounter > 20)
                {
                    _getNextScheduleEntryCounter = 0;
                    return null;
                }
                _getNextScheduleEntryCounter++;
            }

            // Due means NextRun has passed and no worker holds the id; the least recently run
            // entry wins, with null LastRun sorting first, and NextRun breaks ties. Only the
            // ordinary list is searched here.
            return _scheduleEntries.Where(a => (a.NextRun <= DateTime.Now && (_activeSingleScheduleList.Contains(a.ScheduleId) == false))).OrderBy(a => a.LastRun).ThenBy(a => a.NextRun).FirstOrDefault();
        }

        private ISchedulable GetNextSchedulableToRun()
        {
            var entry = GetNextScheduleEntryToRun(false);

            // An entry whose id has no registered task yields no pick.
            if (entry == null || !SchedulableList.ContainsKey(entry.ScheduleId))
            {
                return null;
            }

            return SchedulableList[entry.ScheduleId];
        }

        private ScheduleEntry GetSchedulableEntry(int scheduleId)
        {
            var schedEntry = _scheduleEntries.Where(a => a.ScheduleId == scheduleId).FirstOrDefault();

            if (schedEntry == null)
            {
                schedEntry = _scheduleEntriesAlways.Where(a => a.ScheduleId == scheduleId).FirstOrDefault();
            }

            return schedEntry;
        }

        /// <summary>
        /// Created on first use and then kept for all later loop passes.
        /// </summary>
        private void AssertSchedulerBackend()
        {
            if (_schedulerBackend == null)
            {
                _schedulerBackend = _backendFactory.CreateSchedulerBackend();
            }
        }

        /// <summary>
        /// Runs at most once every ten seconds: the callback may set abort, and a reload raises the
        /// event and forces abort. Once the store counter has risen past the baseline, every later
        /// check reloads again.
        /// </summary>
        private bool CheckForAbort()
        {
            var abort = false;
            if (DateTime.Now > _lastTickCallbackTime.AddSeconds(10))
            {
                AssertSchedulerBackend();

                if (TickCallback != null)
                {
                    TickCallback(_schedulerBackend, out abort);
                }

                if (ShouldReload(_schedulerBackend))
                {
                    ReloadScheduler();
                    abort = true;
                }
                _lastTickCallbackTime = DateTime.Now;
            }
            return abort;
        }

        /// <summary>
        /// Setting the flag first lets the loop and Run exit; the join is skipped when Dispose runs
        /// on the scheduler thread itself, as when a reload handler calls Stop, and the workers are
        /// then joined here before the base disposes the tasks.
        /// </summary>
        public override void Dispose()
        {
            _isDisposed = true;

            // The scheduler loop joins its own workers on exit, so it is waited for first.
            var schedulerThread = _schedulerThread;
            if (schedulerThread != null && schedulerThread != Thread.CurrentThread)
            {
                schedulerThread.Join();
            }

            while (_threads.Count > 0)
            {
                JoinThreads(100);
            }

            base.Dispose();
        }
    }

    /// <summary>
    /// Timer-driven: one tick at a time holds _lockAllThreadsObject for its whole run and also
    /// takes a slot of a semaphore sized to the thread count. Within a tick, due tasks run one
    /// after another on the tick's thread.
    /// </summary>
    public class MultiThreadedSchedulerOld : SchedulerBase
    {
        private readonly ISchedulerBackendFactory _backendFactory;
        private Semaphore _gateKeeper;
        private readonly int _numberOfThreads;
        private readonly bool _isMasterMachine;
        private readonly object _syncReloadObject = new object();
        private readonly object _lockAllThreadsObject = new object();
        /// <summary>
        /// On a master machine, marks whether a tick may still claim the master role that
        /// master-only tasks need.
        /// </summary>
        private bool _masterThreadAvailable = true;
        private readonly object _masterThreadLockObject = new object();

        public MultiThreadedSchedulerOld(int beatIntervalSeconds, int numberOfThreads, bool isMasterMachine, ISchedulerBackendFactory backendFactory, SchedulerBase.ReloadSchedulerDelegate reloadHandler, SchedulerBase.TickCallbackDelegate tickCallback) : base(beatIntervalSeconds, reloadHandler, tickCallback)
        {
            _numberOfThreads = numberOfThreads;
            _isMasterMachine = isMasterMachine;

            // Starts with every slot free; a thread count below 1 makes the Semaphore constructor
            // throw.
            _gateKeeper = new Semaphore(numberOfThreads, numberOfThreads);
            _backendFactory = backendFactory;
        }

        private void Reload()
        {
            // A reload already in progress makes this call return instead of waiting.
            if (!Monitor.TryEnter(_syncReloadObject))
            {
                return;
            }

            try
            {
                // The tick calling this already holds _lockAllThreadsObject; Monitor is re-entrant
                // on the same thread, so the lock is taken at once.
                CallWhileHoldingThreads(ReloadScheduler);
            }
            finally
            {
                Monitor.Exit(_syncReloadObject);
            }
        }

        protected override void SchedulerTick(object source, ElapsedEventArgs eventArgs)
        {
            // A tick that finds another tick or a Dispose holding the lock returns at once instead
            // of queueing.
            if (!Monitor.TryEnter(_lockAllThreadsObject))
            {
                return;
            }

            try
            {
                // Set to null by Dispose, so a tick that starts afterwards does nothing.
                if (_gateKeeper == null)
                {
                    return;
                }

                // Does not block; with no free slot the tick is skipped.
                if (!_gateKeeper.WaitOne(0))
                {
                    return;
                }

                bool isMasterThread = false;

                if (_isMasterMachine)
                {
                    lock (_masterThreadLockObject)
                    {
                        if (_masterThreadAvailable)
                        {
                            isMasterThread = true;
                            _masterThreadAvailable = false;
                        }
                    }
                }

                try
                {
                    // A new backend is created for each tick and disposed when the tick ends.
                    using (var schedulerBackend = _backendFactory.CreateSchedulerBackend())
                    {
                        if (TickCallback != null)
                        {
                            bool abortTick;
                            TickCallback(schedulerBackend, out abortTick);
                            if (abortTick)
                            {
                                // Returning inside the try still runs the finally below, which
                                // frees the master role and the slot.
                                return;
                            }
                        }

                        if (ShouldReload(schedulerBackend))
                        {
                            Reload();
                            return;
                        }

                        Set<int> processedSchedulableIds = new Set<int>();
                        var startedRun = DateTime.Now;
                        // Each round re-reads the entries, runs at most one task and starts over;
                        // rounds continue while they run something and the tick is under 20
                        // seconds old, checked only before each round, so a long task can stretch
                        // the tick.
                        while ((DateTime.Now < (startedRun.AddSeconds(20))))
                        {
                            var overrideThread = false;

                            var schedulerEntries = GetScheduleEntries(schedulerBackend);
                            var schedulablesAndTheirSchedulerEntries = new List<KeyValuePair<ScheduleEntry, ISchedulable>>();

                            foreach (var schedulerEntry in schedulerEntries)
                            {
                                if (SchedulableList.ContainsKey(schedulerEntry.ScheduleId))
                                {
                                    schedulablesAndTheirSchedulerEntries.Add(new KeyValuePair<ScheduleEntry, ISchedulable>(schedulerEntry, SchedulableList[schedulerEntry.ScheduleId]));
                                }
                            }

                            // Always-run tasks come last and the least recently run entries come
                            // first.
                            schedulablesAndTheirSchedulerEntries.Sort(CompareTasksOnLastRun);

                            foreach (var schedulablesAndTheirScheduleEntryPair in schedulablesAndTheirSchedulerEntries)
                            {
                                var schedEntry = schedulablesAndTheirScheduleEntryPair.Key;
                                var schedulable = schedulablesAndTheirScheduleEntryPair.Value;

                                try
                                {
                                    // Example: A and B are due. Round one runs A and adds it to
                                    // the set, round two skips A and runs B, and round three runs
                                    // nothing and ends the loop.
                                    if (RunNow(schedulable, schedEntry, isMasterThread, processedSchedulableIds))
                                    {
                                        overrideThread = true;
                                        processedSchedulableIds.Add(schedulable.ScheduleId);
                                        // Stamped and saved before the run, so a failing run still
                                        // counts as having run.
                                        schedEntry.LastRun = DateTime.Now;
                                        schedulerBackend.UpdateScheduleEntry(schedEntry);

                                        // Master-thread tasks are told whether this tick holds the
                                        // master role.
                                        if (schedulable is ISchedulableMasterThread)
                                        {
                                            var masterTaskscheduableMasterThread = (ISchedulableMasterThread)schedulable;
                                            masterTaskscheduableMasterThread.Run(isMasterThread);
                                        }
                                        else
                                        {
                                            schedulable.Run();
                                        }

                                        // Ends the round after one task so the next round works
                                        // from freshly read entries.
                                        break;
                                    }
                                }
                                catch (Exception x)
                                {
                                    // A task that throws is logged and the round goes on to the
                                    // next pair, so a second task can run in the same round.
                                    Log.Error(string.Format("Caught exception while executing schedulable task ({0}).", schedEntry.TaskDesc), x);
                                }
                            }
                            if (!overrideThread)
                            {
                                break;
                            }
                        }
                    }
                }
                catch (Exception x)
                {
                    Log.Error("Exception in SchedulerTick.", x);
                }
                finally
                {
                    // Runs on every exit path, including the early returns for the callback and
                    // the reload, so the master role and the semaphore slot are always handed
                    // back.
                    if (isMasterThread)
                    {
                        lock (_masterThreadLockObject)
                        {
                            _masterThreadAvailable = true;
                        }
                    }
                    if(_gateKeeper != null)
                    {
                        _gateKeeper.Release();
                    }
                }
            }
            finally
            {
                Monitor.Exit(_lockAllThreadsObject);
            }
        }

        public override void Dispose()
        {
            // Waits for a running tick to finish before the base stops the timer and disposes the
            // tasks.
            lock (_lockAllThreadsObject)
            {
                base.Dispose();
            }

            if (_gateKeeper != null)
            {
                // Closes the semaphore under the tick lock so it cannot close while a tick is
                // between WaitOne and Release; clearing the field makes later ticks return early.
                CallWhileHoldingThreads(_gateKeeper.Close);
                _gateKeeper = null;
            }
        }

        private delegate void CallAloneFunc();

        /// <summary>
        /// Runs the delegate while holding _lockAllThreadsObject, so it cannot overlap a tick.
        /// </summary>
        private void CallWhileHoldingThreads(CallAloneFunc Func)
        {
            lock (_lockAllThreadsObject)
            {
                Func();
            }
        }

    }
}
