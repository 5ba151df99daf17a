/*
 * Collects Modifier objects in an ArrayList, adding members typed to Modifier so callers skip
 * casts from object.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class ModifierCollection:System.Collections.ArrayList
	{
		public Modifier Add(Modifier obj)
		{
			base.Add(obj) ;
			return obj ;
		}
		public Modifier Add()
		{
			// Appends a default-constructed Modifier and returns it so the caller can populate it
			// after adding.
			return Add(new Modifier()) ;
		}
		public new void Insert(int index,Modifier obj)
		{
			base.Insert(index,obj) ;
		}
		public void Remove(Modifier obj)
		{
			base.Remove(obj) ;
		}
		public new Modifier this[int index] 
		{
			get{ return (Modifier)(base[index]) ;}
			set{ base[index] = value ;}
		}
	}
}
