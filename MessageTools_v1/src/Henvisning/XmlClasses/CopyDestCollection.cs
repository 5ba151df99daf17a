/*
 * Stores CopyDest items in an ArrayList with typed add, insert, remove and index access; Add
 * returns its argument, so adding and then using an item fits in one expression.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CopyDestCollection:System.Collections.ArrayList
	{
		public CopyDest Add(CopyDest obj)
		{
			base.Add(obj) ;
			return obj ;
		}
		public CopyDest Add()
		{
			return Add(new CopyDest()) ;
		}
		public new void Insert(int index,CopyDest obj)
		{
			base.Insert(index,obj) ;
		}
		/// <summary>
		/// Overloads rather than hides ArrayList.Remove: it drops only the first element equal to
		/// obj and does nothing if none matches.
		/// </summary>
		public void Remove(CopyDest obj)
		{
			base.Remove(obj) ;
		}
		public new CopyDest this[int index] 
		{
			get{ return (CopyDest)(base[index]) ;}
			set{ base[index] = value ;}
		}
	}
}
