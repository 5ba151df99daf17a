/*
 * Keeps AdditionalId objects in an ArrayList and adds typed Add, Insert, Remove and an indexer, so
 * callers get AdditionalId back without casting from object.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class AdditionalIdCollection:System.Collections.ArrayList
	{
		public AdditionalId Add(AdditionalId obj)
		{
			base.Add(obj) ;
			return obj ;
		}
		public AdditionalId Add()
		{
			return Add(new AdditionalId()) ;
		}
		public new void Insert(int index,AdditionalId obj)
		{
			base.Insert(index,obj) ;
		}
		public void Remove(AdditionalId obj)
		{
			base.Remove(obj) ;
		}
		public new AdditionalId this[int index] 
		{
			// Casts on read, and throws InvalidCastException if an element of another type was
			// stored through the untyped ArrayList members.
			get{ return (AdditionalId)(base[index]) ;}
			set{ base[index] = value ;}
		}
	}
}
