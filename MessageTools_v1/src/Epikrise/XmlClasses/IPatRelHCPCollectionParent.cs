/*
 * Internal contract that exposes PatRelHCP children as a typed PatRelHCPCollection, plus a
 * non-generic IEnumerator for walking them.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	internal interface IPatRelHCPCollectionParent			
	{
		IEnumerator PatRelHCPEnumerator{get;}
		PatRelHCPCollection PatRelHCPCollection {get;set;}
	}
}
