/*
 * Typed list of NeedTranslator items built on ArrayList; Insert and the indexer hide the base
 * members, while Add and Remove are added as typed overloads.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class NeedTranslatorCollection:System.Collections.ArrayList
	{
		public NeedTranslator Add(NeedTranslator obj)
		{
			base.Add(obj) ;
			return obj ;
		}
		public NeedTranslator Add()
		{
			return Add(new NeedTranslator()) ;
		}
		public new void Insert(int index,NeedTranslator obj)
		{
			base.Insert(index,obj) ;
		}
		public void Remove(NeedTranslator obj)
		{
			base.Remove(obj) ;
		}
		public new NeedTranslator this[int index] 
		{
			// Throws InvalidCastException when the stored element is not a NeedTranslator, which
			// only the untyped base members allow.
			get{ return (NeedTranslator)(base[index]) ;}
			set{ base[index] = value ;}
		}
	}
}
