/*
 * Carries settings and no logic: four nullable day counts, a nullable byte threshold and a
 * directory path.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	public class CleanupSettings
	{
		public int? DaysDuplicate { get; set; }
		public int? DaysOk { get; set; }
		public int? DaysAll { get; set; }
		public int? DaysDeleted { get; set; }

		public int? BytesDiskStoreTreshhold { get; set; }
		public string DiskStoreDirectory { get; set; }
	}
}
