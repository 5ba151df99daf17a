/*
 * Exercises the WindowsService module against a SQL Server database that the
 * WindowsServiceDatabase fixture drops and rebuilds for this test class, then seeds through a
 * first WindowsService. Tests write through the module's own types and read back either with
 * Query's data context or with a new WindowsService. Scheduler tests drive the real Scheduler and
 * MultiThreadedScheduler with TestSchedulable tasks, over the in-memory backend or over the
 * database through Factory. Rows are found by GUID text or by returned ids, so tests can share the
 * one database.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Threading;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBL;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceDA;
using Xunit;

namespace Tests.WindowsService
{
    /// <summary>
    /// The xWS_ schema made by DatabaseManager on the SQL Server stand-in, and the process's first
    /// WindowsService, which stores the service record and registers ErrorLoggerDb once per process.
    /// </summary>
    public class WindowsServiceDatabase
    {
        public const int ServiceId = 1;
        public const string ServiceName = "LinkServer";
        public const string ConnectionString = "Data Source=.;Integrated Security=True;Initial Catalog=WindowsService_Test";

        public WindowsServiceDatabase()
        {
            var dm = new DatabaseManager(ConnectionString, DatabaseType.MSSQL);
            // Dropping first gives every run an empty schema, built afresh by DatabaseManager from
            // WindowsServiceDataLayer.
            dm.DropDatabase();
            dm.Add(typeof(WindowsServiceDataLayer));
            dm.UpdateAll(true);
            // Made and disposed at once for what its constructor does. The service record and
            // error table tests depend on this having happened.
            new Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBL.WindowsService(ServiceId, ServiceName, ConnectionString).Dispose();
        }

        /// <summary>
        /// The query runs inside the using blocks, so it must materialize its result, as Single
        /// does, before the context and connection are disposed.
        /// </summary>
        public static T Query<T>(Func<WindowsServiceDataContext, T> query)
        {
            using (var connection = DbProviderFactories.GetFactory(DbProviderInvariantNames.MSSQL).CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                using (var dc = new WindowsServiceDataContext(connection))
                {
                    return query(dc);
                }
            }
        }

        public static IWindowsService NewService()
        {
            // Each call makes a new service over the fixture's id, name and database, which the
            // caller disposes.
            return new Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBL.WindowsService(ServiceId, ServiceName, ConnectionString);
        }
    }

    public class WindowsServiceTests : IClassFixture<WindowsServiceDatabase>
    {
        /// <summary>
        /// Uses the fixture's id, name and connection string, so schedulers built on it read and
        /// write the fixture's schedule entries.
        /// </summary>
        private static readonly WindowsServiceFactory Factory = new WindowsServiceFactory(WindowsServiceDatabase.ServiceId, WindowsServiceDatabase.ServiceName, WindowsServiceDatabase.ConnectionString);

        [Fact]
        public void ServiceRecordAndStartupLogAreWritten()
        {
            using (var dl = new WindowsServiceDataLayer(WindowsServiceDatabase.ConnectionString))
            {
                // This record was stored by the fixture's first WindowsService, not by this test.
                Assert.Equal(WindowsServiceDatabase.ServiceName, dl.GetService(WindowsServiceDatabase.ServiceId).Name);
            }
            var description = Guid.NewGuid().ToString();
            // Disposed before the query, so the log row is written when it is read.
            using (var ws = WindowsServiceDatabase.NewService())
            {
                ws.AddStartupLog(enumStartupActionType.Stop, description);
            }

            var log = WindowsServiceDatabase.Query(dc => dc.xWS_log_startups.Single(l => l.action_description == description));
            Assert.Equal((int)enumStartupActionType.Stop, log.action_type);
            Assert.Equal(WindowsServiceDatabase.ServiceId, log.service_id);
        }

        [Fact]
        public void ErrorLoggerDbWritesErrorsToTheServiceErrorTable()
        {
            var message = Guid.NewGuid().ToString();
            // Single below would fail if this Info line were stored as well, so the test also
            // shows that levels below Error stay out of the table.
            Log.Info(message);
            Log.Error(message, new InvalidOperationException("broken"));

            var row = WindowsServiceDatabase.Query(dc => dc.xWS_log_error_services.Single(l => l.message == message));
            Assert.Equal("ERROR", row.level);
            // The column holds the exception text, which begins with its type and message.
            Assert.StartsWith("System.InvalidOperationException: broken", row.exception);
            Assert.Equal(WindowsServiceDatabase.ServiceId, row.service_id);
        }

        [Fact]
        public void ErrorLoggerDbFallsBackToTheConsoleWhenTheInsertFails()
        {
            var console = Console.Out;
            var output = new StringWriter();
            // Console.Out is shared by the whole process, so the capture writer is wrapped for the
            // other threads that write to it meanwhile.
            var synchronizedOutput = TextWriter.Synchronized(output);
            Console.SetOut(synchronizedOutput);
            try
            {
                // The table does not exist, so the insert fails; the message must then reach the
                // console, and the call must not throw.
                new ExposedErrorLoggerDb("xWS_no_such_table").Write("lost");
            }
            finally
            {
                // Restored in finally so a failing Write cannot leave the console redirected for
                // other tests.
                Console.SetOut(console);
            }
            // Other tests write to the console at the same time; read under the writer's lock.
            lock (synchronizedOutput)
            {
                Assert.Contains("Error occurred while logging", output.ToString());
            }
        }

        [Fact]
        public void SchedulerRunsDueEntriesOfTheInMemoryBackendAndRecordsErrors()
        {
            var lastHour = DateTime.Now.AddHours(-1);
            var entries = new Dictionary<int, ScheduleEntry>();
            for (var id = 1; id <= 5; id++)
            {
                entries[id] = new ScheduleEntry { ScheduleId = id, TaskDesc = "task " + id };
            }
            // Entry 4 is inactive, entry 5 ran an hour ago with an Interval of 7200 that the
            // assertions treat as not yet due, and entries 1 to 3 have never run.
            entries[4].Active = false;
            entries[5].LastRun = lastHour;
            entries[5].Interval = 7200;
            // Task i has ScheduleId i, so tasks[1] is task 2 and belongs to entry 2.
            var tasks = Enumerable.Range(1, 5).Select(id => new TestSchedulable(id)).ToList();
            tasks[1].Fails = new InvalidOperationException("task 2 fails");
            tasks[2].LeavesRunUnfinished = true;

            // Only the first tick runs tasks, so each can run at most once.
            RunTwoTicks(new InMemoryBackendFactory(entries), tasks);

            // Entries 1 to 3 are due and run once; inactive 4 and not-due 5 do not run.
            Assert.Equal(new[] { 1, 1, 1, 0, 0 }, tasks.Select(t => t.Runs));
            // True for the task that threw and for the one that left RunDidNotFinish set, false
            // for the clean run, and still null where nothing ran.
            Assert.Equal(new bool?[] { false, true, true, null, null }, entries.Values.Select(e => e.ErrorOnLastRun));
            Assert.True(entries[1].LastRun > lastHour);
            Assert.Null(entries[4].LastRun);
            // An entry that did not run keeps its LastRun unchanged.
            Assert.Equal(lastHour, entries[5].LastRun);
        }

        [Fact]
        public void SchedulerRunsDueEntriesOfTheDatabaseAndStoresLastRun()
        {
            int dueId, notDueId;
            using (var ws = WindowsServiceDatabase.NewService())
            {
                dueId = ws.StoreScheduleEntry(new ScheduleEntry { TaskType = (int)enumScheduleTaskType.SMS, TaskDesc = "due" });
                // The entry with no LastRun is due; this one ran just now with Interval 3600 and
                // is not.
                notDueId = ws.StoreScheduleEntry(new ScheduleEntry { TaskType = (int)enumScheduleTaskType.AddReg, TaskDesc = "not due", LastRun = DateTime.Now, Interval = 3600 });
            }
            var due = new TestSchedulable(dueId);
            var notDue = new TestSchedulable(notDueId);

            // Factory reads and writes the database, unlike the in-memory backend above.
            RunTwoTicks(Factory, new[] { due, notDue });

            Assert.Equal(1, due.Runs);
            Assert.Equal(0, notDue.Runs);
            using (var ws = WindowsServiceDatabase.NewService())
            {
                // LastRun was written back within the last minute, and storing it kept the entry's
                // TaskType.
                Assert.True(ws.GetScheduleEntry(dueId).LastRun > DateTime.Now.AddMinutes(-1));
                Assert.Equal((int)enumScheduleTaskType.SMS, ws.GetScheduleEntry(dueId).TaskType);
            }
        }

        [Fact]
        public void SchedulerReloadsWhenTheReloadCounterChanges()
        {
            var ticks = 0;
            var reloads = 0;
            using (var scheduler = new Scheduler(1, Factory, () => reloads++, (ISchedulerBackend backend, out bool abortTick) =>
            {
                abortTick = false;
                // The first tick takes the counter as it stands; the second raises it.
                if (++ticks == 2)
                {
                    ((IWindowsService)backend).IncrementServerReloadCounter();
                }
            }))
            {
                scheduler.Start();
                // Dispose at the end of the using block stops the scheduler once the reload
                // callback has run.
                TestSchedulable.WaitFor(() => reloads > 0);
            }
        }

        [Fact]
        public void MultiThreadedSchedulerKeepsTheMasterRuleAndTheThreadQuota()
        {
            int firstId, secondId, masterId;
            using (var ws = WindowsServiceDatabase.NewService())
            {
                firstId = ws.StoreScheduleEntry(new ScheduleEntry { TaskDesc = "first" });
                secondId = ws.StoreScheduleEntry(new ScheduleEntry { TaskDesc = "second", LastRun = DateTime.Now.AddHours(-1) });
                // "first" and "master only" have never run; "second" ran an hour ago.
                masterId = ws.StoreScheduleEntry(new ScheduleEntry { TaskDesc = "master only" });
            }
            var gate = new ManualResetEventSlim();
            // The gate keeps first's runs open, so its threads stay busy while the others are
            // handed out.
            var first = new TestSchedulable(firstId) { ThreadsWanted = 2, Gate = gate };
            var second = new TestSchedulable(secondId) { ThreadsWanted = 3 };
            var master = new TestSchedulable(masterId) { RequireMasterThread = true };

            // The second argument, 3, is the thread quota that the counts below are measured
            // against.
            var scheduler = new MultiThreadedScheduler(1, 3, false, Factory, () => { }, null);
            scheduler.Add(first);
            scheduler.Add(second);
            scheduler.Add(master);
            // Two of the three added tasks are expected back here.
            Assert.Equal(2, scheduler.GetSchedulablesOfType<TestSchedulable>().Count);
            scheduler.Start();
            try
            {
                // first.Runs reaches 2 once both of its threads have entered Run and are blocked
                // on the gate.
                TestSchedulable.WaitFor(() => first.Runs == 2 && second.Runs == 1);
            }
            finally
            {
                // The gate opens before Stop, with a second's pause, so first's runs can finish
                // and store LastRun.
                gate.Set();
                Thread.Sleep(1000);
                scheduler.Stop();
            }

            // Quota 3: first asks for 2 and gets them, leaving 1 of the 3 that second asks for.
            Assert.Equal(2, first.ThreadsGiven);
            Assert.Equal(1, second.ThreadsGiven);
            // The master-only task never runs on this scheduler, so its entry keeps a null
            // LastRun.
            Assert.Equal(0, master.Runs);
            using (var ws = WindowsServiceDatabase.NewService())
            {
                Assert.NotNull(ws.GetScheduleEntry(firstId).LastRun);
                Assert.Null(ws.GetScheduleEntry(masterId).LastRun);
            }
        }

        [Fact]
        public void TasksNeverRunComeFirstAndAlwaysRunTasksLast()
        {
            var old = new KeyValuePair<ScheduleEntry, ISchedulable>(new ScheduleEntry { LastRun = DateTime.Now.AddHours(-1) }, new TestSchedulable(1));
            var never = new KeyValuePair<ScheduleEntry, ISchedulable>(new ScheduleEntry(), new TestSchedulable(2));
            var always = new KeyValuePair<ScheduleEntry, ISchedulable>(new ScheduleEntry(), new TestSchedulable(3) { AlwaysRun = true });
            var recent = new KeyValuePair<ScheduleEntry, ISchedulable>(new ScheduleEntry { LastRun = DateTime.Now }, new TestSchedulable(4));
            var list = new List<KeyValuePair<ScheduleEntry, ISchedulable>> { always, recent, old, never };

            // Never-run tasks come first, then the oldest LastRun, and AlwaysRun tasks come last
            // whatever their LastRun. So always, recent, old, never becomes ids 2, 1, 4, 3.
            list.Sort(SchedulerBase.CompareTasksOnLastRun);

            Assert.Equal(new[] { 2, 1, 4, 3 }, list.Select(p => p.Value.ScheduleId));
        }

        /// <summary>Runs a one-second Scheduler until its second tick has begun, so the first has ended.</summary>
        private static void RunTwoTicks(ISchedulerBackendFactory factory, IEnumerable<TestSchedulable> tasks)
        {
            var ticks = 0;
            using (var scheduler = new Scheduler(1, factory, () => { }, (ISchedulerBackend backend, out bool abortTick) =>
            {
                // The first tick gets abortTick false and runs the due tasks; every later tick
                // aborts.
                abortTick = ++ticks > 1;
            }))
            {
                foreach (var task in tasks)
                {
                    scheduler.Add(task);
                }
                scheduler.Start();
                // A count above 1 means the second tick has begun. Leaving the using block then
                // disposes the scheduler.
                TestSchedulable.WaitFor(() => ticks > 1);
            }
        }

        /// <summary>
        /// Gives the tests access to the protected Log, with the table chosen by the caller.
        /// </summary>
        private class ExposedErrorLoggerDb : ErrorLoggerDb
        {
            public ExposedErrorLoggerDb(string table) : base(LogLevel.Error, WindowsServiceDatabase.ConnectionString, table)
            {
            }

            public void Write(string message)
            {
                // Logged with no exception, so only the message goes to the table.
                Log(LogLevel.Error, message, null);
            }
        }
    }
}
