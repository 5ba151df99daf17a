namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces
{
    /// <summary>
    /// Interface to indentify messages that suppport/require AppRec.
    /// </summary>
    public interface IAppRecSupport
    {

        /// <summary>
        /// Set the AppRec receiver.
        /// Note! If a LocalOffice receiver exists this should be set.
        /// </summary>
        void SetAppRecReceiver(IAppRecHandler appRec);
        
        /// <summary>
        /// Set the AppRec sender (will be the same as the receiver of the incoming message, so will often be your organization).
        /// </summary>
        void SetAppRecSender(IAppRecHandler appRec);

        /// <summary>
        /// Sets the originalMsgId element. This id is fetched from the incoming message.
        /// </summary>
        void SetOriginalMsgId(IAppRecHandler appRec);

        /// <summary>
        /// Sets the original sender idents. This is used to determine the appRec receiver.
        /// </summary>
        void SetMyOrganizationIdents(System.Collections.Generic.List<Messages.OrganizationIdent> idents);

        /// <summary>
        /// The Id of the original message.
        /// </summary>
        string OriginalMsgId { get; }

        /// <summary>
        /// Indicates if this message will have an app rec reply.
        /// If the incoming message this message is a reply for, is an AppRec message, it creates a circular dependency. 
        /// Such dependencies can be ignored.
        /// In other cases, the message is considered illegal. Such messages are sent to the Message Receiver Store.
        /// </summary>
        bool CreateAppRec { get; }
    }
}
