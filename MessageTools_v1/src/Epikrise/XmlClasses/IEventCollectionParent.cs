/*
 * Internal contract that exposes Event children as an EventCollection and a non-generic
 * enumerator.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	internal interface IEventCollectionParent
	{
		IEnumerator EventEnumerator{get;}
		EventCollection EventCollection {get;set;}
	}
}
