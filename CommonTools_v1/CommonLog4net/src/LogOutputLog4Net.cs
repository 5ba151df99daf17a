using System;
using System.Configuration;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonLog4net
{
    /// <summary>
    /// Hands the entries of LogManager on to log4net; log4net's configuration decides where they go.
    /// </summary>
    public class LogOutputLog4Net : LogOutput
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(LogOutputLog4Net));

        public LogOutputLog4Net()
            : base(LogLevel.All)
        {
        }

        /// <summary>
        /// Configures log4net once per process: from the log4net section of the program's config file
        /// when it has one, else to the console with the usual log line layout.
        /// </summary>
        public static void DefaultConfiguration()
        {
            if (log4net.LogManager.GetRepository().Configured)
            {
                return;
            }
            if (ConfigurationManager.GetSection("log4net") != null)
            {
                XmlConfigurator.Configure();
                return;
            }
            var layout = new PatternLayout("%date{yyyy-MM-dd HH:mm:ss} [%thread] %5level - %message%newline%exception");
            layout.ActivateOptions();
            var appender = new ConsoleAppender { Layout = layout };
            appender.ActivateOptions();
            BasicConfigurator.Configure(appender);
        }

        protected override void Log(LogLevel logLevel, string message, Exception exception)
        {
            switch (logLevel)
            {
                case LogLevel.Fatal:
                    _logger.Fatal(message, exception);
                    break;
                case LogLevel.Error:
                    _logger.Error(message, exception);
                    break;
                case LogLevel.Warn:
                    _logger.Warn(message, exception);
                    break;
                case LogLevel.Info:
                case LogLevel.Notice:
                    _logger.Info(message, exception);
                    break;
                default:
                    _logger.Debug(message, exception);
                    break;
            }
        }
    }
}
