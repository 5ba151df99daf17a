/*
 * Exposes a single read-only integer identifier.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.Classes {
	public interface IUniqueId {
		int UniqueId { get; }
	}
}
