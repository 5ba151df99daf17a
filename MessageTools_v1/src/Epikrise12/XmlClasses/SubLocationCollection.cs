/*
 * Keeps SubLocation objects in an inherited ArrayList behind typed wrappers. Add returns the
 * stored item, Add() first constructs one, and the indexer casts reads back to SubLocation.
 */
#region using
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;
#endregion

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
{
    [EditorBrowsable(EditorBrowsableState.Advanced) ,
    Serializable]
    public class SubLocationCollection : ArrayList 
	{

		#region public SubLocation Add(SubLocation obj)
		public SubLocation Add(SubLocation obj)
		{
			base.Add(obj);
			return obj;
		}
		#endregion
		#region public SubLocation Add()
		public SubLocation Add()
		{
			return Add(new SubLocation());
		}
		#endregion
		#region public void Insert(int index, SubLocation obj)
		/// <summary>
		/// Insert shifts the item at index and those after it up by one, and an index equal to
		/// Count appends.
		/// </summary>
		public new void Insert(int index, SubLocation obj)
		{
			base.Insert(index, obj);
		}
		#endregion
		#region public void Remove(SubLocation obj)
		public void Remove(SubLocation obj)
		{
			base.Remove(obj);
		}
		#endregion
		#region this
		public new SubLocation this[int index]
		{
			get
			{
				return (SubLocation) base[index];
			}
			set
			{
				base[index] = value;
			}
		}
		#endregion

	}
}
