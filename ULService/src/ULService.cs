/*
 * Runs the link server as a service. On start it sends console output to a log file, reads the
 * configuration file from the program folder, retries the database connection, updates the
 * database, and then starts the server master and, when enabled, the two listeners. Stop runs in
 * reverse: listeners first, then the server master, then the logger. The static fields hold both
 * the original console writers and the file writers, so InitLogger has to run before
 * ShutdownLogger can restore and release them.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCore;
using Galbemex.Unique.Common.Libraries.Tools.CommonLog4net;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

namespace Galbemex.Samhandling.Link
{
    public class ULService : DebugService
    {
        public static String MYSERVICE_NAME = ULServiceName.SERVICE_NAME;

        private const string CONFIG_FILENAME = "galbemex_samhandling_link.config";
        private static TextWriter _originalConsoleOut;
        private static TextWriter _originalConsoleError;
        private static FileStream _consoleOutFileStream;
        private static StreamWriter _consoleOutWriter;

        private ULServerConfig _config;
        private ServerMaster _serverMaster;
        private System.ComponentModel.IContainer components;

        #region Constructors
        /// <summary>
        /// Service name comes from MYSERVICE_NAME. Only stopping is allowed: pause, continue and
        /// shutdown notifications are turned off.
        /// </summary>
        public ULService(string[] args) : base(args, MYSERVICE_NAME) 
        {

            InitializeComponent();

            AutoLog = true;
            base.CanPauseAndContinue = false;
            base.CanShutdown = false;
            base.CanStop = true;
        }
        #endregion

        #region Service override methods
        /// <summary>
        /// Any failure is logged as fatal, written to the console (the log file if redirection
        /// worked), and rethrown, so startup fails.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            try
            {
                InitLogger();

                _config = LoadServerConfig();

                var connectionString = _config.ULDBConnection.CreateConnectionString();

                var dbm = LinkBusiness.DataAccess.FactoryDatabaseManager.CreateDatabaseManager(connectionString, DatabaseType.MSSQL);

                var connectionOk = false;
                Exception connectException;
                // Retries only when running as a service and while Environment.TickCount, the
                // milliseconds since system start, is between 0 and 400000 (about 6 min 40 s).
                // With 30 s sleeps that allows at most about fourteen attempts. If the process
                // starts later than that after boot, or runs outside service mode, no attempt is
                // made here and execution goes straight on to QueryDatabaseFound.
                while (!connectionOk && RunAsService && Environment.TickCount > 0 && Environment.TickCount < 400000) //ca 5-7 min totalt, 30 sek mellom hvert forsøk
                {
                    connectionOk = dbm.QueryConnectionOkWithDatabaseSelected(out connectException);
                    if (!connectionOk)
                        Thread.Sleep(30000);
                }
                // Runs whether or not the loop reported a connection, so a missing database ends
                // startup with an exception.
                var dbOk = dbm.QueryDatabaseFound();
                if (!dbOk)
                {
                    throw new Exception("Database does not exist, please verify that the database exists and that it is correctly specified in the configuration");
                }

                dbm.UpdateAll(false);

                // The server and listeners start only after the database update, so they never see
                // a schema that has not been updated.
                _serverMaster = new ServerMaster(_config);
                _serverMaster.Start();

                if (_config.WSServerConfig.StartWSServer)
                {
                    WebserviceListener.Start(_config);
                    AddRegListener.Start(_config);
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("Exception while starting Galbemex Samhandling Link Server.", ex);
                Console.WriteLine("Exception while starting Galbemex Samhandling Link Server.");
                Console.WriteLine();
                Console.WriteLine(ex);
                throw;
            }
        } // End of OnStart

        /// <summary>
        /// Listeners stop before the server master is disposed. OnStop expects OnStart to have
        /// succeeded, because _serverMaster is used without a null check.
        /// </summary>
        protected override void OnStop()
        {
            if (WebserviceListener.Running)
                WebserviceListener.Stop();
            if (AddRegListener.Running)
                AddRegListener.Stop();

            _serverMaster.Dispose();
            _serverMaster = null;

            // The console is restored only in service mode, so in other modes output keeps going
            // to console.log.
            if (RunAsService)
                ShutdownLogger();

            _config = null;
        } 
        #endregion

        public static void ShutdownLogger()
        {
            // Restores the original writers before the file writer is disposed, so later console
            // writes do not go to a closed stream.
            Console.SetOut(_originalConsoleOut);
            Console.SetError(_originalConsoleError);
            CommonAssert.AssertDisposed(ref _consoleOutWriter);
            CommonAssert.AssertDisposed(ref _consoleOutFileStream);
        } // End of Shutdown

        #region Private static methods
        /// <summary>
        /// Loads the config files and deserializes into a ULServerConfig object
        /// </summary>
        private static ULServerConfig LoadServerConfig()
        {
            // Resolved against the application base directory, not the current working directory.
            var cfgFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CONFIG_FILENAME);
            var configFile = new FileInfo(cfgFilename);
            if (!configFile.Exists)
            {
                throw new FileNotFoundException("Config file for Galbemex Samhandling Link Server not found", cfgFilename);
            }
            ULServerConfig cfg;
            using (var fileStream = configFile.OpenRead())
            {
                // An empty file is rejected up front with its path, before deserialization is
                // tried.
                if (fileStream.Length == 0)
                {
                    throw new Exception($"Config file for Galbemex Samhandling Link Server is empty, path: {cfgFilename}");
                }
                cfg = ConfigHandler.ReadFromStream<ULServerConfig>(fileStream);
                if (cfg == null)
                {
                    throw new NullReferenceException($"Unable to open config file for Galbemex Samhandling Link Server, created ULServerConfig object was null, path: {cfgFilename}");
                }
                fileStream.Close();
            }
            return cfg;
        } 
        #endregion

        #region Log methods
        public static void InitLogger()
        {
            try
            {
                // Redirection runs first, so the version line below is the first entry in
                // console.log.
                RedirectConsoleToFile();
                PrintVersionToConsole();

                // Init CommonLog4net
                LogOutputLog4Net.DefaultConfiguration();
                LogManager.AddDefaultOutput(new LogOutputLog4Net());
            }
            catch (Exception ex)
            {
                var errorMsg = $"Error starting the logger.\n{ex}";
                // This goes to the redirected file if redirection succeeded, and otherwise to the
                // original error stream.
                Console.Error.WriteLine(errorMsg);
                throw;
            }
        }

        private static void PrintVersionToConsole()
        {
            Assembly asm = Assembly.GetEntryAssembly();
            // GetEntryAssembly can return null, for example when the code is loaded by an
            // unmanaged host, so a fallback text is printed instead.
            var versionNumber = asm != null
                ? asm.GetName().Version.ToString()
                : "Unable to determine version.";

            Console.WriteLine($"Galbemex Samhandling Link version: {versionNumber}");
        }

        public static void RedirectConsoleToFile()
        {
            //mapper hvor logg-fil skal skrives, og lager mappe dersom den ikke allerede eksisterer
            var logDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs");
            if (!Directory.Exists(logDirectory))
            {
                Directory.CreateDirectory(logDirectory);
            }

            var consoleFileName = Path.Combine(logDirectory, "console.log");

            //lagre de originale streamene som vi til slutt kan overskrive når programmet avslutter
            _originalConsoleOut = Console.Out;
            _originalConsoleError = Console.Error;

            try
            {
                // FileMode.Create truncates any existing console.log, so each start keeps only
                // that run's output.
                _consoleOutFileStream = new FileStream(consoleFileName, FileMode.Create, FileAccess.Write);
                _consoleOutWriter = new StreamWriter(_consoleOutFileStream);
                //for debugging av LINK kan det være viktig å ha alle meldinger tilgjengelig
                _consoleOutWriter.AutoFlush = true;

                // Standard output and error share one writer, so both appear interleaved in the
                // same file.
                Console.SetOut(_consoleOutWriter);
                Console.SetError(_consoleOutWriter);
            }
            catch (Exception e)
            {
                throw new Exception($"Cannot open {consoleFileName} for writing", e);
            }
        } 

        #endregion

        /// <summary>
        /// Standard component disposal: the container is disposed only on explicit disposal, never
        /// from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ServiceName = "Galbemex Samhandling Link";
        }
    }

    internal static class Program
    {
        private static void Main(string[] args)
        {
            // Set before the service is constructed, so anything reading ApplicationData during
            // construction sees this name.
            ApplicationData.ApplicationName = "Galbemex Samhandling Link";

            var programService = new ULService(args);
            programService.Start();
        }
    }
}
