/*
 * Keeps RollerRelatertNotat items in an ArrayList behind typed members that forward to the base
 * list; Add() creates, stores and returns a new entry for the caller to fill in.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.XmlClasses
{
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class RollerRelatertNotatCollection : System.Collections.ArrayList
	{
		public RollerRelatertNotat Add(RollerRelatertNotat obj)
		{
            base.Add(obj);
		    return obj;
		}
		public RollerRelatertNotat Add()
		{
			return this.Add(new RollerRelatertNotat());
		}

		public void Insert(int index, RollerRelatertNotat obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(RollerRelatertNotat obj)
		{
			base.Remove(obj);
		}

		public new RollerRelatertNotat this[int index]
		{
			get
			{
				// The cast throws InvalidCastException for an element of another type stored
				// through the base list.
				return (RollerRelatertNotat)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
