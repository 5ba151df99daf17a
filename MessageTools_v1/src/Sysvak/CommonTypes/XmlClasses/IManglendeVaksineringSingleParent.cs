/*
 * Lets an implementing type expose one gettable and settable ManglendeVaksinering value.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses
{
	public interface IManglendeVaksineringSingleParent
	{
		ManglendeVaksinering ManglendeVaksinering
		{
			get;
			set;
		}
	}
}
