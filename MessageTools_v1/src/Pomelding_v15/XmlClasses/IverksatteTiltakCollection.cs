/*
 * Typed list of IverksatteTiltak built on ArrayList, whose Add methods return the appended item so
 * a new element can be created and filled in one chain.
 */
using System;
using System.ComponentModel;

#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class IverksatteTiltakCollection : System.Collections.ArrayList
	{
		public IverksatteTiltak Add(IverksatteTiltak obj)
		{
			base.Add(obj);
			return obj;
		}

		public IverksatteTiltak Add() {
			return Add(new IverksatteTiltak());
		}

		public void Insert(int index, IverksatteTiltak obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(IverksatteTiltak obj)
		{
			base.Remove(obj);
		}

		/// <summary>
		/// Hides the base indexer only for this static type; through an ArrayList reference the
		/// untyped one is used and no cast happens.
		/// </summary>
		public new IverksatteTiltak this[int index]
		{
			get
			{
				return (IverksatteTiltak) base[index];
			}
			set
			{
				base[index] = value;
			}
		}

	}

}

#pragma warning restore 1591
