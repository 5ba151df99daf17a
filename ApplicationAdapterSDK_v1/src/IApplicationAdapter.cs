using System.Collections.Generic;
using System.IO;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1
{
    /// <summary>
    /// Adapter interface for the various message types. Implement this to support your application.
    /// For each messagetype you want to support, add a method for incoming messages, as well as a method
    /// for the outgoing of the specific type.
    /// </summary>
    /// <remarks>Add supported messagetypes in ApplicationAdapterFactory.</remarks>
    public interface IApplicationAdapter
    {

        #region Methods Incomign messages

        /// <summary>
        /// Saves one incoming message, returning an AppRec with an OK or a NOK.
        /// When implementing, make sure that the messageId in the message is saved together with the supplied messagestream,
        /// in a way that makes it possible to retrieve this information again.
        /// 
        /// IMESSAGE CONTAINS SSN
        /// 
        /// </summary>
        /// <param name="iMessage">The message we need to save</param>
        /// <param name="originalMessageStream">a stream containing a message of the same kind as iMessage. The stream can be used
        /// to extract information from the message, such as original xml.</param>
        /// <param name="log">LogService to log to</param>
        /// <returns>AppRec that has been confirmed saved, or a NOK</returns>
        IAppRecHandler SaveMessage(string conversationId, IMessage iMessage, Stream originalMessageStream, ILog log, bool acceptInvalidSSN);
        #endregion

        #region Methods Outgoing messages

        /// <summary>
        /// Gets a list of all the available messages ready to be delivered to A2/A3 by Adapter MessageHandler.
        /// This includes all leverandørspesifkkeMeldinger that are ready to be sent to A3.
        /// Total response (as streams) may be longer than 50MB, or whatever the configured limit is.
        /// If that happens the remaining messages will be picked up later..
        /// MessageHandler will call GetOutgoingMessage for each returned id.
        /// </summary>
        /// <param name="log">LogService to log to</param>
        List<string> ListOutgoingMessages(ILog log);

        /// <summary>
        /// Gets an outgoing message by id.
        /// Gets a stream of one outgoing message by id, which includes metadata used for the A2/A3 envelope.
        /// This includes calculation of metadata like messageId, receiverid etc and is thus better served here than in ListOutgoingMessages, 
        /// which gets called more often.
        /// </summary>
        /// <param name="messageId">The message id as returned by ListOutgoingMessages</param>
        /// <param name="xmlMessage">The message bundle as created by MessageFactory.CreateLeverandoerSpesifikkeMelding or CreateAdminMelding</param>
        /// <param name="messageType">Enum type of the message.</param>
        /// <param name="conversationId">Id of the ComOut conversation	</param>
        /// <param name="recipientId">Orgnr of recipient</param>
        /// <param name="recipientIdType">Idtype of recipient</param>
        /// <param name="recipientName">Name of recipient</param>
        /// <param name="log">LogService to log to</param>
        void GetOutgoingMessage(
            string messageId,
            out MemoryStream xmlMessage,
            out MessageType messageType,
            out string conversationId,
            out string recipientId,
            out string recipientIdType,
            out string recipientName,
            ILog log);

        /// <summary>
        /// Called by MessageHandler to signal that a message has been accepted by A2/A3.
        /// This should effectively "delete" the message, so as it is not received again via ListOutgoingMessages.
        /// </summary>
        /// <param name="messageId">The id of the message as received from ListOutgoingMessages</param>
        /// <param name="log">LogService to log to</param>
        void AcceptOutgoingMessage(string messageId, ILog log);

        /// <summary>
        /// Called by MessageHandler to signal that a message has been rejected by A2/A3.
        /// This should effectively "delete" the message, so as it is not received again via ListOutgoingMessages.
        /// Also, do what is necessary to notify the user, cause this is about not having been able to send a message.
        /// </summary>
        /// <param name="messageId">The id of the message as received from ListOutgoingMessages</param>
        /// <param name="reason">the reason for rejecting it, that may be of interest to the user/admin</param>
        /// <param name="log">LogService to log to</param>
        void RejectOutgoingMessage(string messageId, string reason, ILog log);

        #endregion

        /// <summary>
        /// When properties are set, in App.config or otherwise, they cannot be fetched directly. A worker class must ask the adapter
        /// to send them here.
        /// </summary>
        void SetLinkWebserviceInfo(string host, int port, string username, string password);
    }
}
