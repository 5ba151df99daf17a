/*
 * Typed ArrayList of CV items from the Kith classes; the added members only cast to and from CV
 * and leave storage and ordering to ArrayList.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CVCollection:System.Collections.ArrayList
	{
		public CV Add(CV obj)
		{
			base.Add(obj) ;
			return obj ;
		}
		public CV Add()
		{
			// Creates an empty CV, appends it at the end and returns it, so its fields can be set
			// after it is already in the list.
			return Add(new CV()) ;
		}
		public new void Insert(int index,CV obj)
		{
			base.Insert(index,obj) ;
		}
		public void Remove(CV obj)
		{
			base.Remove(obj) ;
		}
		public new CV this[int index] 
		{
			get{ return (CV)(base[index]) ;}
			set{ base[index] = value ;}
		}
	}
}
