/*
 * Gives an ArrayList of Modifier objects typed accessors. Add stores and returns its argument,
 * Add() does the same with a newly constructed Modifier, and the indexer casts each stored item
 * back to Modifier.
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
    public class ModifierCollection : ArrayList 
	{

		#region public Modifier Add(Modifier obj)
		public Modifier Add(Modifier obj)
		{
			base.Add(obj);
			return obj;
		}
		#endregion
		#region public Modifier Add()
		public Modifier Add()
		{
			return Add(new Modifier());
		}
		#endregion
		#region public void Insert(int index, Modifier obj)
		public new void Insert(int index, Modifier obj)
		{
			base.Insert(index, obj);
		}
		#endregion
		#region public void Remove(Modifier obj)
		/// <summary>
		/// ArrayList.Remove drops only the first matching item and does nothing when no item
		/// matches.
		/// </summary>
		public void Remove(Modifier obj)
		{
			base.Remove(obj);
		}
		#endregion
		#region this
		public new Modifier this[int index]
		{
			get
			{
				return (Modifier) base[index];
			}
			set
			{
				base[index] = value;
			}
		}
		#endregion

	}
}
