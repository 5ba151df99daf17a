namespace Galbemex.Samhandling.Link.LinkBusiness.Notification
{
    /// <summary>
    /// Notification message data
    /// </summary>
    public class LinkNotificationMessageData : INotificationMsg
    {
        /// <summary>
        /// Unique ULmsg id
        /// </summary>
        public string Id { get; set; }


        /// <summary>
        /// Message status
        /// </summary>
        public string MessageStatus { get; set; }

        /// <summary>
        /// Message type
        /// </summary>
        public string MessageType { get; set; }

        /// <summary>
        /// Received date
        /// </summary>
        public string Received { get; set; }

        /// <summary>
        /// Sent date
        /// </summary>
        public string Sent { get; set; }

        /// <summary>
        /// Message from
        /// </summary>
        public string From { get; set; }

        /// <summary>
        /// Message to
        /// </summary>
        public string To { get; set; }

        /// <summary>
        /// LinkBusiness ULMsg LogEntry
        /// </summary>
        public string LogEntry { get; set; }
    }
}
