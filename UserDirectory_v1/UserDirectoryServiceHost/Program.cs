using System;
using System.ServiceModel;
using System.Threading;
using Galbemex.Unique.Common.Libraries.Tools.CommonLog4net;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.ServiceCommon;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.ServiceLayer.UserDirectoryService;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBL;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryDA;

namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryServiceHost
{
    /// <summary>
    /// Hosts the user directory service with ServiceHost (the service is built for a web host, a
    /// .svc with ServiceCommon.ServiceHostFactory). It brings the directory's tables in the
    /// database the registry names up to date, then answers on the address given (by default
    /// http://localhost:8731/UserDirectoryService.svc) until Enter is pressed.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The log (the fault handler's errors) goes to the console, or where the log4net section
            // of the program's .config file says.
            LogOutputLog4Net.DefaultConfiguration();
            LogManager.AddDefaultOutput(new LogOutputLog4Net());
            string address = args.Length > 0 ? args[0] : "http://localhost:8731/UserDirectoryService.svc";
            DatabaseManager databaseManager = new DatabaseManager(UserDirectory.GetConnectionString(), DatabaseType.MSSQL);
            databaseManager.Add(typeof(UserDirectoryDataLayer));
            databaseManager.UpdateAll(true);

            using (ServiceHost host = ServiceHostFactory.AddBehaviors(new ServiceHost(typeof(UserDirectoryService))))
            {
                host.AddServiceEndpoint(typeof(IUserDirectoryService), new BasicHttpBinding(), address);
                host.Open();
                Console.WriteLine("UserDirectoryService answers on " + address + ". Enter stops it.");
                if (Console.ReadLine() == null)
                {
                    Thread.Sleep(Timeout.Infinite);
                }
            }
        }
    }
}
