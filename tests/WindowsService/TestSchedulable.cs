/*
 * Provides test doubles for the scheduler. TestSchedulable is a task whose behaviour each test
 * sets through properties, and InMemoryBackendFactory gives the scheduler backends over a
 * dictionary that the test keeps and inspects afterwards. Run counts itself, sets RunDidNotFinish,
 * may block on Gate and may throw Fails. WaitFor polls a condition for a bounded time.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;

namespace Tests.WindowsService
{
    /// <summary>A task that counts its runs; it can fail, leave its run unfinished, or wait for a gate.</summary>
    public class TestSchedulable : ISchedulableAdvanced
    {
        /// <summary>
        /// Changed only through Interlocked, so runs on several scheduler threads at once are all
        /// counted.
        /// </summary>
        private int _runs;

        public TestSchedulable(int scheduleId)
        {
            ScheduleId = scheduleId;
            // One thread unless a test asks for more.
            ThreadsWanted = 1;
        }

        public int ScheduleId { get; set; }
        public bool RunDidNotFinish { get; set; }
        public bool RunImmediately { get; set; }
        public bool RequireMasterThread { get; set; }
        public bool AlwaysRun { get; set; }
        public bool LeavesRunUnfinished { get; set; }
        public Exception Fails { get; set; }
        public ManualResetEventSlim Gate { get; set; }
        public int ThreadsWanted { get; set; }
        public int ThreadsGiven { get; private set; }
        public int Runs { get { return _runs; } }

        public void Run()
        {
            Interlocked.Increment(ref _runs);
            // Set on every run, so a run clears the flag again when LeavesRunUnfinished is false.
            RunDidNotFinish = LeavesRunUnfinished;
            if (Gate != null)
            {
                // At most 20 seconds, so a gate nobody opens still lets the run end.
                Gate.Wait(20000);
            }
            if (Fails != null)
            {
                // Thrown after counting, so a failing run still counts as a run.
                throw Fails;
            }
        }

        public int QueryNumberOfThreadsRequired(bool isMasterMachine, int availableThreads, int maxThreads)
        {
            // With ThreadsWanted 2 and maxThreads 3 this asks for 2; the machine role and free
            // threads are ignored.
            return Math.Min(ThreadsWanted, maxThreads);
        }

        public void InformNumberOfThreadsToGive(int numberOfThreadsGiven)
        {
            // Kept so tests can compare what the scheduler granted with what was asked for.
            ThreadsGiven = numberOfThreadsGiven;
        }

        public object GetSchedulableStartParameter()
        {
            return null;
        }

        public void RunWithStartParameter(bool isMasterMachine, object startParameter)
        {
            Run();
        }

        public void Dispose()
        {
        }

        public static void WaitFor(Func<bool> condition)
        {
            // Up to 300 checks 50 ms apart, about 15 seconds. The check after the loop stops a
            // success on the last try being reported as a timeout.
            for (var i = 0; i < 300 && !condition(); i++)
            {
                Thread.Sleep(50);
            }
            if (!condition())
            {
                throw new TimeoutException("The scheduler did not get there in 15 seconds.");
            }
        }
    }

    public class InMemoryBackendFactory : ISchedulerBackendFactory
    {
        private readonly Dictionary<int, ScheduleEntry> _entries;

        public InMemoryBackendFactory(Dictionary<int, ScheduleEntry> entries)
        {
            // Kept as given, so every backend shares this dictionary and the test sees the changes
            // made to its entries.
            _entries = entries;
        }

        public ISchedulerBackend CreateSchedulerBackend()
        {
            return new SchedulerBackendInMemory(_entries);
        }
    }
}
