/*
 * Describes a notification message whose fields, timestamps Received and Sent included, are all
 * settable strings.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.Notification
{       
    public interface INotificationMsg
    {
        string Id { get; set; }
        string MessageStatus { get; set; }
        string MessageType { get; set; }
        string Received { get; set; }
        string Sent { get; set; }
        string From { get; set; }
        string To { get; set; }
        string LogEntry { get; set; }
    }
}
