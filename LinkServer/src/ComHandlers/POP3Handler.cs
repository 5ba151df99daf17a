/*
 * Pulls mail from a POP3 mailbox into the message store, one message per connection. GetMessages
 * lists the waiting messages, then for each one opens a fresh client and starts a transaction from
 * the inserter. It downloads the message into a new message stream, attaches the captured log text
 * and commits, and only then deletes the message from the server. A failing message is logged once
 * and skipped while the loop moves on. The return value counts committed messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Transactions;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Tools;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.ComHandlers
{
    public class POP3Handler : POP3Base, IInputHandler
    {
        /// <summary>
        /// This endpoint's adapter POP3 settings configure the base; it also supplies the id for
        /// error logs and is passed to messageInserter.Begin.
        /// </summary>
        private readonly IInputEndpoint _inputEndpoint;

        /// <summary>
        /// Always false; assignments are ignored.
        /// </summary>
        public bool RunImmediately
        {
            get { return false; }
            set { }
        }

        public POP3Handler(IInputEndpoint inputEndpoint) : base(inputEndpoint.Adapter.AdapterPop3)
        {
            _inputEndpoint = inputEndpoint;
        }

        public int GetMessages(IMessageInserter messageInserter, IBusinessLayer backend, ILog dummyLog)
        {
            int messageCount = 0;

            // The list serves only for its count and shrinks as messages are taken; each message
            // is downloaded again by number below.
            List<Pop3StreamClient.POP3Message> messages = CheckMessages();

            if (messages.Count > 0)
            {
                Log.Info(string.Format("Found ({0}) new messages on the pop3 server", messages.Count));
            }

            // Index is zero-based and the server number used is index + 1. After a success the
            // entry is removed and count drops while index stays, so the same number is fetched
            // again on a new connection. After a failure index advances. Every pass does one or
            // the other, so the loop ends. Example: with 3 messages where number 1 fails, index
            // goes to 1; number 2 succeeds and count goes to 2; number 2 is fetched again, and on
            // success count goes to 1 and the loop stops.
            int index = 0;
            int count = messages.Count;

            // This is used to keep track of log messages that have already been logged
            Exception lastException = null;

            while (index < count)
            {
                try
                {
                    // Create a new logging context
                    LogOutputStringBuilder.Wrapper logWrapper =
                        LogOutputStringBuilder.GetInstanceWrapper(LogLevel.Notice);

                    // Each message gets its own log wrapper, client and transaction scope, all
                    // disposed at the end of the pass whether it succeeds or fails.
                    using (Pop3StreamClient client = GetClient(logWrapper.Log))
                    {
                        // Begin may return null; the steps below then run with no scope to
                        // complete.
                        using (TransactionScope wrapper = messageInserter.Begin(_inputEndpoint))
                        {
                            bool deleted = false;

                            try
                            {
                                client.Connect(Settings.Server, Settings.Port);
                                client.Login(Settings.Username, Settings.Password);

                                int messageId;

                                using (Stream messageStream = messageInserter.GetNewMessageStream(out messageId))
                                {
                                    try
                                    {
                                        // POP3 numbers messages from 1.
                                        client.GetMessage(index + 1, messageStream);
                                    }

                                    catch (Exception e)
                                    {
                                        // This inner handler writes into the per-message log; the
                                        // outer handlers then see the same exception object and
                                        // skip logging it again.
                                        if (!ReferenceEquals(e, lastException))
                                        {
                                            logWrapper.Log.Error(string.Format(
                                                "Exception while reading a message from a POP3 server, adapter id ({0}), pop3 server ({1}), pop3 username ({2})",
                                                _inputEndpoint.InputEndpointId, Settings.Server,
                                                Settings.Username), e);
                                        }

                                        lastException = e;

                                        throw;
                                    }

                                    logWrapper.Log.Info(string.Format("Downloaded a message of size ({0}) from the pop3 server ({1}).", messageStream.Length, Settings.Server));
                                }

                                // The log text captured so far, including the download line, is
                                // stored with the message before the commit.
                                ULMessageLog messageLog = new ULMessageLog();

                                messageLog.LogText = logWrapper.Output;

                                messageInserter.InsertLogEntry(messageId, messageLog);

                                backend.UpdateServiceInfo(0, 0, 1);

                                if (wrapper != null)
                                {
                                    wrapper.Complete();

                                    // Disposing the scope commits the transaction here, before Delete.
                                    wrapper.Dispose();
                                }

                                // Counted once the transaction commits, even though deletion on
                                // the server comes later.
                                messageCount++;

                                // Because the commit comes first, a failed delete leaves the
                                // message on the server while it is already stored.
                                client.Delete(index + 1);

                                client.Disconnect();

                                // Records that the disconnect above already ran, so finally does
                                // not disconnect a second time.
                                deleted = true;

                                messages.RemoveAt(index);

                                count--;
                            }

                            catch (Exception e)
                            {
                                if (!ReferenceEquals(e, lastException))
                                {
                                    Log.Error(string.Format(
                                    "Exception while reading a message from a POP3 server, adapter id ({0}), pop3 server ({1}), pop3 username ({2})",
                                    _inputEndpoint.InputEndpointId, Settings.Server,
                                    Settings.Username), e);
                                }

                                lastException = e;

                                throw;
                            }

                            finally
                            {
                                if (client.Connected && !deleted)
                                {
                                    client.Disconnect();
                                }
                            }
                        }
                    }
                }

                catch (Exception e)
                {
                    // Any failure for this message ends up here, including a failed connect or
                    // login. It is logged unless already logged, and index moves past the message
                    // so the loop goes on.
                    if (!ReferenceEquals(e, lastException))
                    {
                        Log.Error(string.Format(
                        "Exception while reading a message from a POP3 server, adapter id ({0}), pop3 server ({1}), pop3 username ({2})",
                        _inputEndpoint.InputEndpointId, Settings.Server,
                        Settings.Username), e);
                    }

                    lastException = e;

                    index++;
                }
            }

            return messageCount;
        }

        public void Dispose()
        {
        }
    }
}
