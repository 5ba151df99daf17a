/*
 * Typed ArrayList of GjennomforingAvTiltak: Add(obj) appends and hands back the same reference,
 * and Add() builds a new element through it, so the returned object is the one held in the list.
 */
using System;
using System.ComponentModel;

#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class GjennomforingAvTiltakCollection : System.Collections.ArrayList
	{
		public GjennomforingAvTiltak Add(GjennomforingAvTiltak obj)
		{
			base.Add(obj);
			return obj;
		}

		public GjennomforingAvTiltak Add() {
			return Add(new GjennomforingAvTiltak());
		}

		public void Insert(int index, GjennomforingAvTiltak obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(GjennomforingAvTiltak obj)
		{
			// Removes only the first entry equal to obj; nothing happens if it is absent.
			base.Remove(obj);
		}

		public new GjennomforingAvTiltak this[int index]
		{
			get
			{
				return (GjennomforingAvTiltak) base[index];
			}
			set
			{
				base[index] = value;
			}
		}

	}

}

#pragma warning restore 1591
