/*
 * Plain data holder pairing an id, a notification provider and a category string.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    public class NotificationEnabledNotifiers
    {
        public int UniqueId { get; set; }
        public enumNotificationProvider Provider { get; set; }
        public string NotificationCategory { get; set; }
    }
}
