/*
 * Plain data holder for a lock on a resource by type and id, with a timeout value.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    public class LockInfo
    {
		public int LockInfoId { get; set; }

		public enumLockResourceType ResourceType { get; set; }

		public int ResourceId { get; set; }

		public int TimeoutSeconds { get; set; }
	}
}
