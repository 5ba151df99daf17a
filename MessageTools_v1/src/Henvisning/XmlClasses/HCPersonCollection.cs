/*
 * ArrayList of HCPerson objects with typed wrappers, so code reading a message gets HCPerson
 * instances directly from the indexer.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class HCPersonCollection:System.Collections.ArrayList
	{
		public HCPerson Add(HCPerson obj)
		{
			base.Add(obj) ;
			return obj ;
		}
		public HCPerson Add()
		{
			return Add(new HCPerson()) ;
		}
		public new void Insert(int index,HCPerson obj)
		{
			base.Insert(index,obj) ;
		}
		public void Remove(HCPerson obj)
		{
			base.Remove(obj) ;
		}
		public new HCPerson this[int index] 
		{
			// Throws InvalidCastException if an element of another type reached the list through
			// ArrayList's own Add or indexer.
			get{ return (HCPerson)(base[index]) ;}
			set{ base[index] = value ;}
		}
	}
}
