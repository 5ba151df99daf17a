/*
 * Internal contract that exposes ServReq children as a ServReqCollection and a non-generic
 * enumerator.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	internal interface IServReqCollectionParent
	{
		IEnumerator ServReqEnumerator{get;}
		ServReqCollection ServReqCollection {get;set;}
	}
}
