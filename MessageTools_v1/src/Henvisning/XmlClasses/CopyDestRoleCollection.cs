/*
 * Typed ArrayList wrapper for CopyDestRole items: adds, inserts, removes and indexes them without
 * callers casting from object.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CopyDestRoleCollection:System.Collections.ArrayList
	{
		public CopyDestRole Add(CopyDestRole obj)
		{
			base.Add(obj) ;
			return obj ;
		}
		public CopyDestRole Add()
		{
			return Add(new CopyDestRole()) ;
		}
		/// <summary>
		/// Hides ArrayList.Insert; an index equal to Count appends, while a negative or larger
		/// index throws ArgumentOutOfRangeException.
		/// </summary>
		public new void Insert(int index,CopyDestRole obj)
		{
			base.Insert(index,obj) ;
		}
		public void Remove(CopyDestRole obj)
		{
			base.Remove(obj) ;
		}
		public new CopyDestRole this[int index] 
		{
			get{ return (CopyDestRole)(base[index]) ;}
			set{ base[index] = value ;}
		}
	}
}
