/*
 * Pairs a settable VaksinasjonCollection property with a read-only non-generic IEnumerator
 * property.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokResponse.XmlClasses
{
	public interface IVaksinasjonCollectionParent
	{
		IEnumerator VaksinasjonCollectionEnum
		{
			get;
		}
		VaksinasjonCollection VaksinasjonCollection
		{
			get;
			set;
		}
	}
}
