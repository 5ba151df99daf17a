/*
 * Internal contract that exposes Modifier children as a ModifierCollection and a non-generic
 * enumerator.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	internal interface IModifierCollectionParent
	{
		IEnumerator ModifierEnum{get;}
		ModifierCollection ModifierCollection {get;set;}
	}
}
