/*
 * Pulls outgoing messages from an HsPro application adapter into this program. GetMessages lists
 * the adapter's outgoing message ids, then fetches each message with its conversation and
 * recipient data. It deserializes the message to check that it is a complete message, and rejects
 * it back to the adapter if not. Accepted messages are written into a new message and log entry
 * inside a transaction. The adapter is told to accept a message only after that transaction is
 * completed. The constructor builds one connection string and one adapter, and TestConnection and
 * GetMessages reuse them.
 */
using System;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterCommon_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using System.Data.Common;
using System.Collections.Generic;

namespace Galbemex.Samhandling.Link.LinkServer.ComHandlers
{
    public class HsProESamHandler : ESamHandler, IInputHandler
    {
        /// <summary>
        /// Built once in the constructor from the adapter's DBConnection settings and reused by
        /// TestConnection.
        /// </summary>
        private readonly String _connectionString;
        private readonly DatabaseType _provider;
        private readonly HsProApplicationAdapter _applicationAdapter;
        private readonly IInputEndpoint _inputEndpoint;

        #region Handler Members

        public bool RunImmediately 
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Throws InvalidConfigurationException when the adapter or its DBConnection is missing,
        /// before anything is built from them.
        /// </summary>
        public HsProESamHandler(ULAdapterSatelliteHsPro adapter)
        {
            if (adapter == null)
            {
                throw new InvalidConfigurationException("ULAdapterSatelliteHsPro object was null");
            }
            if (adapter.DBConnection == null)
            {
                throw new InvalidConfigurationException("ULAdapterSatelliteHsPro.DBConnection object was null");
            }

            _connectionString = ConnectionStringCreator.CreateConnectionString(adapter.DBConnection);
            _provider = adapter.DBConnection.Provider;
            _applicationAdapter = new HsProApplicationAdapter(_connectionString, DBProviderConverter.ToString(_provider));
        }

        /// <summary>
        /// Only instances built through this constructor have an endpoint, and GetMessages needs it
        /// for Begin and the adapter object.
        /// </summary>
        public HsProESamHandler(IInputEndpoint inputEndpoint)
            : this(inputEndpoint.Adapter.AdapterHspro)
        {
            _inputEndpoint = inputEndpoint;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Opens and closes one connection through the provider factory named by the configured
        /// provider. Any failure surfaces as the provider's exception.
        /// </summary>
        public void TestConnection()
        {
            System.Data.Common.DbProviderFactory providerFactory = System.Data.Common.DbProviderFactories.GetFactory(DBProviderConverter.ToString(_provider));
            using (DbConnection conn = providerFactory.CreateConnection())
            {
                conn.ConnectionString = _connectionString;
                conn.Open();
                conn.Close();
            }
            
        }
        #endregion

        #region IInputAdapter Members

        public int GetMessages(IMessageInserter messageInserter, IBusinessLayer backend, Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ILog dummyLog)
        {
            int returnValue = 0;

            List<String> messages;
            // The suppressing scope keeps the listing out of any ambient transaction, so the
            // adapter's query does not enlist in it.
            using (System.Transactions.TransactionScope t = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Suppress))
            {
                messages = _applicationAdapter.ListOutgoingMessages(new Log4NetWrapper(Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Log.Instance));
            }

            if (messages.Count > 0)
            {
                Log.Info(String.Format("HSPro application adapter reports ({0}) new messages available.", messages.Count));
            }

            // Each id is handled in its own try, so one failing message does not stop the others.
            foreach (String msg in messages)
            {
                try
                {
                    LogOutputStringBuilder.Wrapper logWrapper = LogOutputStringBuilder.GetInstanceWrapper(LogLevel.Info);

                    System.IO.MemoryStream stream;
                    MessageType messageType;
                    String conversationId;
                    String recipientId;
                    String recipientIdType;
                    String processingCode;
                    String receiverName;
                    
                    // =============================
                    // Get outgoingmessage from HsPro
                    // =============================
                    try
                    {
                        // The message body comes back as a MemoryStream, and the recipient id, id
                        // type and name come back as separate out values.
                        _applicationAdapter.GetOutgoingMessage(
                            msg,
                            out stream,
                            out messageType,
                            out conversationId,
                            out recipientId,
                            out recipientIdType,
                            out receiverName,
                            new Log4NetWrapper(logWrapper.Log));
                    }
                    catch (System.Exception ex2)
                    {
                        logWrapper.Log.Error("Failed to get an outgoing message from the client system. MessageId: " + msg + "\r\n\r\n" + ex2 +
                           "\r\nDetail: " + ex2.Data["detail"]);
                        // A message that cannot be fetched is skipped. Nothing is stored for it
                        // and it is neither accepted nor rejected.
                        continue;
                    }

                    logWrapper.Log.Info(String.Format("Successfully retrieved outgoing message with messageId ({0}),  messageType ({1}), conversationId ({2})",
                        msg, messageType, conversationId));

                    ULAdapterSatellite info = (ULAdapterSatellite)_inputEndpoint.Adapter;
                    ULMessageInfoAdapterMetadata otherInfo = new ULMessageInfoAdapterMetadata();
                    otherInfo.ConversationId = conversationId;
                    otherInfo.Idents = CleanUpIdents(recipientId, recipientIdType);
                    otherInfo.ReceiverName = receiverName;

                    // Deserializing with the reported type checks that the bytes form an
                    // ICompleteMessage. The same stream is copied into the new message below.
                    ICompleteMessage completeMessage = MessageSerializer.DeserializeMessage(messageType, stream, true) as ICompleteMessage;

                    if (completeMessage == null)
                    {
                        string rejectReason = string.Format("Got null message (is message not of type ICompleteMessage?) when deserializing message of type ({0}), recipient id ({1}), recipient id type ({2}), recipient name ({3}). Rejecting message from HsPro.",
                            messageType, recipientId, recipientIdType, receiverName);
                        // A message that is not an ICompleteMessage is rejected back to the
                        // adapter with this reason and is not stored.
                        _applicationAdapter.RejectOutgoingMessage(msg, rejectReason, new Log4NetWrapper(logWrapper.Log));
                        logWrapper.Log.Error(rejectReason);
                        continue;
                    }
                    
                    // The stored message type comes from the deserialized message, not from the
                    // type reported by the adapter.
                    otherInfo.MessageType = completeMessage.ExternalMessageTypeId;

                    // The copy and the log entry happen in one transaction, and the log entry
                    // holds everything logWrapper collected for this message.
                    using (System.Transactions.TransactionScope trans = messageInserter.Begin(_inputEndpoint, info, otherInfo))
                    {
                        stream.Position = 0;
                        int newMessageId;
                        using (System.IO.Stream outStream = messageInserter.GetNewMessageStream(out newMessageId))
                        {
                            // Skriv til streamen
                            stream.WriteTo(outStream);
                        }

                        ULMessageLog messageLog = new ULMessageLog();
                        messageLog.LogText = logWrapper.Output;
                        messageInserter.InsertLogEntry(newMessageId, messageLog);

                        // Unlike the other handlers, this one does not check the scope for null
                        // before Complete.
                        trans.Complete();
                    }

                    // Runs after the scope is disposed, once for each stored message.
                    backend.UpdateServiceInfo(0, 0, 1);
                    returnValue++;

                    // Acceptance comes after the commit. If this call throws, the message is
                    // already stored and counted, and the outer catch logs the error.
                    _applicationAdapter.AcceptOutgoingMessage(msg, new Log4NetWrapper(Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Log.Instance));
                    
                }
                catch (Exception ex)
                {
                    // Errors from storing or accepting end up here and are logged against the
                    // HsPro message id.
                    Log.Error(String.Format("Exception while getting messageId ({0}) from the HSPro database.", msg), ex);
                }
            }

            return returnValue;
        }

        #endregion

        /// <summary>
        /// Gives the ESamHandler base the same HsPro adapter instance this handler reads from.
        /// </summary>
        protected override IApplicationAdapter Adapter
        {
            get
            {
                return _applicationAdapter;
            }
        } 
    }
}
