/*
 * Lets an implementing type expose one gettable and settable Vaksinasjon value.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses
{
	public interface IVaksinasjonSingleParent
	{
		Vaksinasjon Vaksinasjon
		{
			get;
			set;
		}
	}
}
