/*
 * Exposes a ManglendeVaksineringCollection as a settable property, plus a read-only non-generic
 * IEnumerator property.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokResponse.XmlClasses
{
	public interface IManglendeVaksineringCollectionParent
	{
		IEnumerator ManglendeVaksineringFieldCollectionEnum
		{
			get;
		}
		ManglendeVaksineringCollection ManglendeVaksinering
		{
			get;
			set;
		}
	}
}
