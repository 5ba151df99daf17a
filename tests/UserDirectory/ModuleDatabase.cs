extern alias SMS;

using System;
using System.Data.Common;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.ServiceCommon;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBL;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryDA;
using Microsoft.Win32;

namespace Tests.UserDirectory
{
    /// <summary>
    /// One database on the SQL Server stand-in for the user directory and SMS tests, made once from
    /// the modules' own scripts, and named in the registry key the services read (DBConfigHelper).
    /// Database and (Mono's) registry, which TestFramework names, belong to this checkout, so that test runs of other checkouts
    /// on the machine do not meet them.
    /// </summary>
    public static class ModuleDatabase
    {
        public static readonly string ConnectionString = "Data Source=.;Integrated Security=True;Initial Catalog=UserDirectorySmsTests" + (AppDomain.CurrentDomain.BaseDirectory.GetHashCode() & 0xffff);
        private static readonly object _lock = new object();
        private static bool _created;

        public static string Create()
        {
            lock (_lock)
            {
                if (!_created)
                {
                    var dm = new DatabaseManager(ConnectionString, DatabaseType.MSSQL);
                    dm.DropDatabase();
                    dm.Add(typeof(UserDirectoryDataLayer));
                    dm.Add(typeof(SMS::Galbemex.Unique.Common.Modules.SMS_v1.SMSDA.SMSDataLayer));
                    dm.Add(typeof(Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookDA.AddressBookDataLayer));
                    dm.UpdateAll(true);
                    using (var key = Registry.LocalMachine.CreateSubKey(DBConfigHelper.KeyName))
                        key.SetValue(DBConfigHelper.ValueName, ConnectionString);
                    _created = true;
                }
                return ConnectionString;
            }
        }

        public static void Execute(string sql, params object[] values)
        {
            using (var connection = DbProviderFactories.GetFactory(DbProviderInvariantNames.MSSQL).CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    var p = command.CreateParameter();
                    p.ParameterName = "@p" + i;
                    p.Value = values[i];
                    command.Parameters.Add(p);
                }
                command.ExecuteNonQuery();
            }
        }

        /// <summary>A user of the directory with a session from loopback; its token is returned.</summary>
        public static string Login(out Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses.User user)
        {
            using (var ud = new Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBL.UserDirectory(Create()))
            {
                user = new Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses.User { Username = "user-" + Guid.NewGuid().ToString("N") };
                ud.StoreUser(user, "pw");
                Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses.Session session;
                ud.Login(user.Username, "pw", "link", "127.0.0.1", out user, out session);
                return session.Token;
            }
        }

        /// <summary>One call to a hosted service as a client makes it, with the session token in its header.</summary>
        public static TResult Call<TContract, TResult>(string address, string token, Func<TContract, TResult> call)
        {
            var factory = new ChannelFactory<TContract>(new BasicHttpBinding(), address);
            try
            {
                var channel = factory.CreateChannel();
                using (new OperationContextScope((IContextChannel)channel))
                {
                    if (token != null)
                        OperationContext.Current.OutgoingMessageHeaders.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader(OperationInvokerAttribute.TokenHeaderName, OperationInvokerAttribute.TokenHeaderNamespace, token));
                    return call(channel);
                }
            }
            finally
            {
                factory.Abort();
            }
        }

        /// <summary>A host of the service on a free loopback port, with one BasicHttpBinding endpoint.</summary>
        public static ServiceHost Host<TService, TContract>(out string address)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            address = "http://localhost:" + port + "/" + typeof(TService).Name + ".svc";
            var host = ServiceHostFactory.AddBehaviors(new ServiceHost(typeof(TService)));
            host.AddServiceEndpoint(typeof(TContract), new BasicHttpBinding(), address);
            host.Open();
            return host;
        }
    }
}
