/*
 * Keeps Foresporsel items in an ArrayList behind typed Add, Insert, Remove and indexer members
 * that forward to the base list; Add() creates, stores and returns a new item for the caller to
 * fill.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.XmlClasses
{
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class ForesporselCollection : System.Collections.ArrayList
	{
		public Foresporsel Add(Foresporsel obj)
		{
            base.Add(obj);
		    return obj;
		}
		public Foresporsel Add()
		{
			return this.Add(new Foresporsel());
		}

		public void Insert(int index, Foresporsel obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(Foresporsel obj)
		{
			base.Remove(obj);
		}

		public new Foresporsel this[int index]
		{
			get
			{
				// The cast throws InvalidCastException if another type was stored through the base
				// list's object members.
				return (Foresporsel)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
