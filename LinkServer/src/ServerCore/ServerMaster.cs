using System;
using System.Threading;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Serial;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBL;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore
{
    /// <summary>
    /// Hosts the server core: loads the configuration and the licence from the database, and runs
    /// AppdomainService, with its scheduler, in an AppDomain of its own. The AppdomainService calls
    /// back across the domain boundary on every scheduler tick and when the configuration must be
    /// reloaded.
    /// </summary>
    public class ServerMaster : MarshalByRefObject, IDisposable
    {
        private readonly ULServerConfig _config;
        private readonly string _connectionString;
        private readonly object _syncObject = new object();
        private AppDomain _appDomain;
        private AppdomainService _appdomainService;
        private Thread _startThread;
        private volatile bool _started;
        private volatile bool _disposed;

        public ServerMaster(ULServerConfig config)
        {
            _config = config;
            _connectionString = config.ULDBConnection.CreateConnectionString();
        }

        /// <summary>
        /// Creates the service domain and starts the scheduler in it. StartService retries until the
        /// scheduler runs, so it is called on a thread of its own and Start returns at once.
        /// </summary>
        public void Start()
        {
            lock (_syncObject)
            {
                _appDomain = AppDomain.CreateDomain("AppdomainService", null, AppDomain.CurrentDomain.SetupInformation);
                _appdomainService = (AppdomainService)_appDomain.CreateInstanceAndUnwrap(
                    typeof(AppdomainService).Assembly.FullName, typeof(AppdomainService).FullName);
                StartServiceThread();
            }
        }

        /// <summary>
        /// Reads the licence and the configuration again and hands them to the service domain, which
        /// builds a new scheduler. Called from the scheduler's own tick, so the restart runs on
        /// another thread, and takes no lock that Dispose holds while it stops that scheduler.
        /// </summary>
        public void ReloadConfiguration()
        {
            if (_disposed)
                return;
            Log.Info("Reloading the configuration of Galbemex Samhandling Link Server.");
            StartServiceThread();
        }

        /// <summary>
        /// Called on each scheduler tick, and between failed attempts to start the scheduler, where
        /// it waits one poll period before the next attempt. A disposed server aborts the tick.
        /// </summary>
        public void SchedulerTickCallback(out bool abortTick)
        {
            if (!_started && !_disposed)
                Thread.Sleep(_config.SchedulerConfig.PollTimeSeconds * 1000);
            abortTick = _disposed;
        }

        public void Dispose()
        {
            lock (_syncObject)
            {
                if (_disposed)
                    return;
                _disposed = true;
                if (_startThread != null && _startThread.IsAlive)
                    _startThread.Abort();
                _startThread = null;
                if (_appdomainService != null)
                    _appdomainService.Dispose();
                _appdomainService = null;
                if (_appDomain != null)
                    AppDomain.Unload(_appDomain);
                _appDomain = null;
            }
            Log.Info("Galbemex Samhandling Link Server stopped.");
        }

        /// <summary>
        /// Writes an entry logged in the service domain to this domain's log outputs (logs/console.log,
        /// the log window), one whole entry at a time, in the form of this domain's own lines. The
        /// exception comes as text: not every exception crosses a domain boundary.
        /// </summary>
        public void WriteLog(LogLevel logLevel, string message, string exception)
        {
            LogManager.Write(logLevel, exception == null ? message : message + Environment.NewLine + exception, null);
        }

        /// <summary>
        /// The service domain's log output: hands each entry to the server master in the host's
        /// domain.
        /// </summary>
        public class LogOutputServerMaster : LogOutput
        {
            private readonly ServerMaster _serverMaster;

            public LogOutputServerMaster(ServerMaster serverMaster)
                : base(LogLevel.All)
            {
                _serverMaster = serverMaster;
            }

            protected override void Log(LogLevel logLevel, string message, Exception exception)
            {
                _serverMaster.WriteLog(logLevel, message, exception == null ? null : exception.ToString());
            }
        }

        /// <summary>
        /// The host's proxy is held by the service domain for as long as the server runs.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        private void StartServiceThread()
        {
            _started = false;
            _startThread = new Thread(RunService);
            _startThread.IsBackground = true;
            _startThread.Name = "ServerMaster";
            _startThread.Start();
        }

        /// <summary>
        /// Loads what the service domain needs and starts its scheduler; a failure, such as an
        /// unreachable database, is logged and tried again after one poll period.
        /// </summary>
        private void RunService()
        {
            try
            {
                while (!_disposed)
                {
                    try
                    {
                        SerialWrapper serialWrapper;
                        using (IBusinessLayer backend = new Galbemex.Samhandling.Link.LinkBusiness.Webservice.BusinessLayer(_connectionString))
                        {
                            serialWrapper = CreateSerialWrapper(backend.getSerialKey());
                            LoadedConfiguration.Init(backend);
                            // The web service and address register listeners answer in this domain:
                            // they search the HER register the database names, read again on each
                            // reload, as the service domain's jobs do.
                            string herUsername;
                            string herPassword;
                            backend.GetHerRegistryLogin(out herUsername, out herPassword);
                            AddressRegistryBL.SetAdressRegistryLoginStatic(backend.GetHerRegistryUrl(), herUsername, herPassword);
                        }
                        _appdomainService.StartService(_connectionString, this, _config, serialWrapper, LoadedConfiguration.LoadedContainer);
                        _started = true;
                        Log.Info("Galbemex Samhandling Link Server started.");
                        return;
                    }
                    catch (ThreadAbortException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Exception while loading the configuration of Galbemex Samhandling Link Server.", ex);
                    }
                    bool abortTick;
                    SchedulerTickCallback(out abortTick);
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
        }

        /// <summary>
        /// The licence is the serial key stored in the database. A missing or invalid key leaves the
        /// server running with no licensed feature, single-threaded.
        /// </summary>
        private static SerialWrapper CreateSerialWrapper(string serialKey)
        {
            try
            {
                return new SerialWrapper(serialKey);
            }
            catch (Exception ex)
            {
                Log.Warn("No valid serial key, running without licensed features (single-threaded): " + ex.Message);
                return new SerialWrapper();
            }
        }
    }
}
