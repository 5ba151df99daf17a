/*
 * Plain data holder of optional server and link ids and recipient strings for notifications.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	public class NotificationSetting
	{
		public int? OutServerId { get; set; }

		public int? IntegrationSmsSmsLinkId { get; set; }

		public string RecipientsEmail { get; set; }

		public string RecipientsSms { get; set; }
	}
}
