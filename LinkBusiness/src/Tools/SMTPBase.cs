/*
 * Sends MIME messages to an SMTP server with settings from the adapter. Each call creates its own
 * SmtpStreamClient, connects, sends, disconnects and then disposes it. Authentication is not
 * available: any non-empty username makes SetAuthentication throw before a connection is opened.
 * Failures from SendMessage are logged and rethrown as a TryAgainException, and one that is
 * already a TryAgainException is rethrown as it is.
 */
using System;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions;

namespace Galbemex.Samhandling.Link.LinkBusiness.Tools
{
    public class SMTPBase
    {
        protected ULAdapterSatelliteSmtp Settings { get; private set; }
        protected const int WatchTimeoutSeconds = 60;

        protected SMTPBase(ULAdapterSatelliteSmtp settings)
        {
            Settings = settings;
        }

        public void SendMessage(MimeMessage message, ILog log)
        {
            using (var client = GetClient(log))
            {
                try
                {
                    // This call runs before Connect and inside the try, so a configured username
                    // fails without any network contact and is still reported as a
                    // TryAgainException.
                    SetAuthentication(client, Settings.Username) ;
                    client.Connect(Settings.Server, Settings.Port);
                    client.SendMail(message);
                    client.Disconnect();
                }
                catch (Exception ex)
                {
                    if (log != null)
                        log.Error("Caught exception while sending a message to the SMTP server.", ex);

                    if (ex is TryAgainException) //to avoid error when double wrapping TryAgainExceptions.
                        throw;

                    // Every other exception, including the authentication rejection, becomes a
                    // TryAgainException that wraps the original.
                    throw new TryAgainException(ex);
                }
            }
        }

        /// <summary>
        /// This only connects and disconnects, with no send and no logger. Errors reach the caller
        /// unwrapped.
        /// </summary>
        public static void TestConnection(ULadapterSmtp settings)
        {
            var conn = new SMTPBase((ULAdapterSatelliteSmtp)settings);
            using (var client = conn.GetClient(null))
            {
                SetAuthentication(client, settings.Username);
                client.Connect(settings.Server, settings.Port);
                client.Disconnect();
            }
        }

        private static void SetAuthentication(SmtpStreamClient client, string username)
        {
            if ( ! string.IsNullOrEmpty(username))
            {
                throw new Exception("SMTP authentication is not currently supported. Please contact Galbemex support if you need SMTP authentication implemented in Link.");
            }
        }

        protected SmtpStreamClient GetClient(ILog log)
        {
            var client = new SmtpStreamClient(log);

            return client;
        }
    }
}
