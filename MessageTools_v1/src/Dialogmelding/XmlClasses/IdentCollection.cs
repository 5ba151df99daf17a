/*
 * Keeps Ident items in an ArrayList behind typed Add, Insert, Remove and indexer members that
 * forward to the base list; Add returns its argument, and Add() stores and returns a new Ident for
 * the caller to fill.
 */
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.XmlClasses
{
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class IdentCollection : System.Collections.ArrayList
	{
		public Ident Add(Ident obj)
		{
            base.Add(obj);
		    return obj;
		}
	    
		public Ident Add()
		{
			return this.Add(new Ident());
		}

		public void Insert(int index, Ident obj)
		{
			base.Insert(index, obj);
		}

	    public void Remove(Ident obj)
		{
			base.Remove(obj);
		}
	    

		public new Ident this[int index]
		{
			get
			{
				return (Ident)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
