/*
 * Wraps ArrayList with AdditionalId-typed Add, Insert, Remove and indexer members. Storage and the
 * untyped ArrayList members stay inherited and callable, so other objects can still get into the
 * list through them.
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
    public class AdditionalIdCollection : ArrayList 
	{

		#region public AdditionalId Add(AdditionalId obj)
		/// <summary>
		/// Hands back the same reference it stored, so a caller can add first and fill in fields
		/// afterwards; Add() builds on this with a fresh AdditionalId.
		/// </summary>
		public AdditionalId Add(AdditionalId obj)
		{
			base.Add(obj);
			return obj;
		}
		#endregion
		#region public AdditionalId Add()
		public AdditionalId Add()
		{
			return Add(new AdditionalId());
		}
		#endregion
		#region public void Insert(int index, AdditionalId obj)
		public new void Insert(int index, AdditionalId obj)
		{
			base.Insert(index, obj);
		}
		#endregion
		#region public void Remove(AdditionalId obj)
		public void Remove(AdditionalId obj)
		{
			base.Remove(obj);
		}
		#endregion
		#region this
		public new AdditionalId this[int index]
		{
			get
			{
				return (AdditionalId) base[index];
			}
			set
			{
				base[index] = value;
			}
		}
		#endregion

	}
}
