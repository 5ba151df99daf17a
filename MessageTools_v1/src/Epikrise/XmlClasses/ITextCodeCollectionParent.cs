/*
 * Public, unlike its internal neighbours: exposes TextCode children as an untyped ArrayList plus
 * an enumerator.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	public interface ITextCodeCollectionParent
	{
		IEnumerator TextCodeEnumerator{get;}
		ArrayList TextCodeCollection {get;set;}
	}
}
