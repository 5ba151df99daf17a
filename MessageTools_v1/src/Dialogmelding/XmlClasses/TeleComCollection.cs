/*
 * Keeps TeleCom items in an ArrayList behind typed Add, Insert, Remove and indexer members that
 * forward to the base list; Add() stores and returns a new TeleCom for the caller to populate.
 */
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.XmlClasses
{
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class TeleComCollection : System.Collections.ArrayList
	{
		public TeleCom Add(TeleCom obj)
		{
            base.Add(obj);
		    return obj;
		}
	    
		public TeleCom Add()
		{
			return this.Add(new TeleCom());
		}
	    
		public void Insert(int index, TeleCom obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(TeleCom obj)
		{
			base.Remove(obj);
		}

		public new TeleCom this[int index]
		{
			get
			{
				// The cast throws InvalidCastException for an element of another type stored
				// through the base list.
				return (TeleCom)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
