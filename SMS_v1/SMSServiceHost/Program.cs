using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using Galbemex.Unique.Common.Libraries.Tools.CommonLog4net;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookDA;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBL;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSDA;
using Galbemex.Unique.Common.Modules.SMS_v1.ServiceLayer.SMSService;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.ServiceCommon;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBL;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryDA;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;

namespace Galbemex.Unique.Common.Modules.SMS_v1.SMSServiceHost
{
    /// <summary>
    /// Hosts the SMS service with ServiceHost (the service is built for a web host, a .svc with
    /// ServiceCommon.ServiceHostFactory), and sends the SMS queue: a scheduler runs SMSQueueSchedule
    /// every interval. It brings the SMS, address book and user directory tables in the database
    /// the registry names up to date, then answers on the address given (by default
    /// http://localhost:8732/SMSService.svc) until Enter is pressed.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The log (the scheduler's jobs, the fault handler's errors) goes to the console, or where
            // the log4net section of the program's .config file says.
            LogOutputLog4Net.DefaultConfiguration();
            LogManager.AddDefaultOutput(new LogOutputLog4Net());
            string address = args.Length > 0 ? args[0] : "http://localhost:8732/SMSService.svc";
            int intervalSeconds = args.Length > 1 ? int.Parse(args[1]) : 60;
            string connectionString = UserDirectory.GetConnectionString();
            DatabaseManager databaseManager = new DatabaseManager(connectionString, DatabaseType.MSSQL);
            databaseManager.Add(typeof(UserDirectoryDataLayer));
            databaseManager.Add(typeof(AddressBookDataLayer));
            databaseManager.Add(typeof(SMSDataLayer));
            databaseManager.UpdateAll(true);

            Dictionary<int, ScheduleEntry> entries = new Dictionary<int, ScheduleEntry>();
            entries.Add(1, new ScheduleEntry { ScheduleId = 1, TaskType = (int)enumScheduleTaskType.SMS, TaskDesc = "Send the SMS queue", Interval = intervalSeconds });
            using (Scheduler scheduler = new Scheduler(1, new InMemoryBackendFactory(entries), () => { }, null))
            using (ServiceHost host = ServiceHostFactory.AddBehaviors(new ServiceHost(typeof(SMSService))))
            {
                host.AddServiceEndpoint(typeof(ISMSService), new BasicHttpBinding(), address);
                host.Open();
                scheduler.Add(new SMSQueueSchedule(1, connectionString));
                scheduler.Start();
                Console.WriteLine("SMSService answers on " + address + "; the SMS queue is sent every " + intervalSeconds + " s. Enter stops it.");
                if (Console.ReadLine() == null)
                {
                    Thread.Sleep(Timeout.Infinite);
                }
                scheduler.Stop();
            }
        }

        private class InMemoryBackendFactory : ISchedulerBackendFactory
        {
            private readonly Dictionary<int, ScheduleEntry> _entries;

            public InMemoryBackendFactory(Dictionary<int, ScheduleEntry> entries)
            {
                _entries = entries;
            }

            public ISchedulerBackend CreateSchedulerBackend()
            {
                return new SchedulerBackendInMemory(_entries);
            }
        }
    }
}
