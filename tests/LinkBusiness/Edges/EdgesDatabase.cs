using System;
using System.ServiceModel;
using System.Threading;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.DataAccess;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

namespace Tests.LinkBusiness.Edges
{
    /// <summary>
    /// One Link database for the web service and notification tests, made once as the server makes
    /// it (FactoryDatabaseManager), and ports for their hosts. Both belong to this checkout, so that
    /// test runs of other checkouts on the machine do not meet them.
    /// </summary>
    public static class EdgesDatabase
    {
        // Mono's string hashes of two checkouts' paths can share their low bits: a prime modulus mixes them in.
        private static readonly int CheckoutHash = (AppDomain.CurrentDomain.BaseDirectory.GetHashCode() & 0x7fffffff) % 2039;
        public static readonly string ConnectionString = "Data Source=.;Integrated Security=True;Initial Catalog=LinkEdges" + CheckoutHash;
        private static readonly object _lock = new object();
        private static bool _created;

        /// <summary>A port of this checkout's own, one for each offset below 16: 0 the web service, 1 the Noark server, 2 and 3 the Airtouch and PSWinCom gateways.</summary>
        public static int Port(int offset)
        {
            return 30000 + CheckoutHash * 16 + offset;
        }

        public static ServiceConnection Direct()
        {
            Create();
            return new ServiceConnection
            {
                ConnectionType = ConnectionType.DBConnection,
                ULDBConnection = new ULDBConnection { UseConnectionString = true, ConnectionString = ConnectionString }
            };
        }

        public static void Create()
        {
            lock (_lock)
            {
                if (!_created)
                {
                    var dm = FactoryDatabaseManager.CreateDatabaseManager(ConnectionString, DatabaseType.MSSQL);
                    dm.DropDatabase();
                    dm.UpdateAll(true);
                    _created = true;
                }
            }
        }

        /// <summary>
        /// Opens the host on a thread of its own (OpenOnItsOwnThread). The 10 seconds
        /// FactoryBusinessWebservice gives a call are raised for a machine that runs the other
        /// checkouts' tests beside these.
        /// </summary>
        public static ServiceHost Open(ServiceHost host)
        {
            foreach (var endpoint in host.Description.Endpoints)
                endpoint.Binding.ReceiveTimeout = endpoint.Binding.SendTimeout = TimeSpan.FromMinutes(2);
            return OpenOnItsOwnThread(host);
        }

        /// <summary>
        /// Opens the host on a thread of its own: Mono's ServiceHost.Open leaves a transaction current on
        /// the thread that opens it.
        /// </summary>
        public static ServiceHost OpenOnItsOwnThread(ServiceHost host)
        {
            // A failure is handed to the test's thread: one left on its own thread would end the test process.
            Exception failed = null;
            var opening = new Thread(() => { try { host.Open(); } catch (Exception e) { failed = e; } });
            opening.Start();
            opening.Join();
            if (failed != null) throw failed;
            return host;
        }
    }
}
