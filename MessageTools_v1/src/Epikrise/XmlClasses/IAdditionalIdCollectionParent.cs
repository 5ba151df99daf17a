/*
 * Internal contract that exposes AdditionalId children as a typed AdditionalIdCollection plus a
 * non-generic IEnumerator.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	internal interface IAdditionalIdCollectionParent
	{
		AdditionalIdCollection AdditionalIdCollection {get;set;}
		IEnumerator AdditionalIdEnumerator{get;}
	}
}
