/*
 * Internal contract that exposes Comment children as a CommentCollection and a non-generic
 * enumerator.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	internal interface ICommentCollectionParent
	{
		IEnumerator CommentEnum{get;}
		CommentCollection CommentCollection {get;set;}
	}
}
