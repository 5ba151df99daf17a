/*
 * ArrayList subclass that keeps InfItem objects in order and offers InfItem-typed add, insert,
 * remove and indexing.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class InfItemCollection:System.Collections.ArrayList
	{
		public InfItem Add(InfItem obj)
		{
			base.Add(obj) ;
			return obj ;
		}
		/// <summary>
		/// Creates and appends an empty InfItem, returning it for the caller to fill in; Count
		/// grows by one.
		/// </summary>
		public InfItem Add()
		{
			return Add(new InfItem()) ;
		}
		public new void Insert(int index,InfItem obj)
		{
			base.Insert(index,obj) ;
		}
		public void Remove(InfItem obj)
		{
			base.Remove(obj) ;
		}
		public new InfItem this[int index] 
		{
			get{ return (InfItem)(base[index]) ;}
			set{ base[index] = value ;}
		}
	}
}
