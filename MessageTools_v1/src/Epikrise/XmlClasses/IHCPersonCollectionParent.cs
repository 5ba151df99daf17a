/*
 * Internal contract that exposes HCPerson children as a typed HCPersonCollection, plus a
 * non-generic IEnumerator for walking them.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	internal interface IHCPersonCollectionParent			
	{
		IEnumerator HCPersonEnumerator{get;}
		HCPersonCollection HCPersonCollection {get;set;}
	}
}
