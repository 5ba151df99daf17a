/*
 * Opens short-lived POP3 sessions from the adapter settings. CheckMessages connects, logs in,
 * lists the mailbox, disconnects and returns the list, and TestConnection checks a set of settings
 * by running that same sequence once. DeleteMessage works on a client the caller has already
 * connected and logged in, and it ends that session after a single deletion.
 */
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Tools
{
    public class POP3Base
    {
        protected ULadapterPop3 Settings { get; private set; }
        protected const int WatchTimeoutSeconds = 60;

        protected POP3Base(ULadapterPop3 settings)
        {
            Settings = settings;
        }

        public static void TestConnection(ULadapterPop3 settings)
        {
            var p = new POP3Base(settings);
            p.CheckMessages();
        }

        protected Pop3StreamClient GetClient(ILog log)
        {
            return new Pop3StreamClient(log);
        }

        protected List<Pop3StreamClient.POP3Message> CheckMessages()
        {
            // The client is created without a logger, and the using block disposes it even when
            // login or listing throws.
            using (var client = GetClient(null))
            {
                client.Connect(Settings.Server, Settings.Port);
                client.Login(Settings.Username, Settings.Password);
                var list = client.List();
                client.Disconnect();
                return list;
            }
        }

        /// <summary>
        /// The caller must pass an open, logged-in session. The session is disconnected right after
        /// this one delete.
        /// </summary>
        protected static void DeleteMessage(Pop3StreamClient client, int msgId)
        {
            client.Delete(msgId);
            client.Disconnect();
        }
    }
}
