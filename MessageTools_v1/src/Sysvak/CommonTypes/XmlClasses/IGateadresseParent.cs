/*
 * Lets an implementing type expose a gettable and settable Gateadresse value.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses
{
	public interface IGateadresseParent
	{
		Gateadresse Gateadresse
		{
			get;
			set;
		}
	}
}
