/*
 * Internal contract that keeps TeleAddress children in a URLCollection, with a non-generic
 * IEnumerator over them.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	internal interface ITeleAddressCollectionParent
	{
		URLCollection TeleAddressCollection {get;set;}
		IEnumerator TeleAddressEnumerator{get;}
	}
}
