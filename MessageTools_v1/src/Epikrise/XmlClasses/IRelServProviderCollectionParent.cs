/*
 * Internal contract that exposes RelServProvider children as a RelServProviderCollection and a
 * non-generic IEnumerator over them.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	internal interface IRelServProviderCollectionParent
	{
		IEnumerator RelServProviderEnumerator{get;}
		RelServProviderCollection RelServProviderCollection {get;set;}
	}
}
