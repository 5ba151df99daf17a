/*
 * Plain data holder for one certificate's PEM text, its Serial and its DN string; it has no logic.
 */
namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses
{
	public class Certificate
	{

		#region Properties
		public string CertificatePEM { get; set; }
		public string Serial { get; set; }
		public string DN { get; set; }
		#endregion


	}
}
