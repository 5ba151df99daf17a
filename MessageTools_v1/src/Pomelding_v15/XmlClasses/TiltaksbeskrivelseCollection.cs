/*
 * Typed ArrayList of Tiltaksbeskrivelse: Add(obj) stores and returns the same reference, Add()
 * creates and appends an empty element, and the indexer casts reads back to the element type.
 */
using System;
using System.ComponentModel;

#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class TiltaksbeskrivelseCollection : System.Collections.ArrayList
	{
		public Tiltaksbeskrivelse Add(Tiltaksbeskrivelse obj)
		{
			base.Add(obj);
			return obj;
		}

		public Tiltaksbeskrivelse Add() {
			return Add(new Tiltaksbeskrivelse());
		}

		public void Insert(int index, Tiltaksbeskrivelse obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(Tiltaksbeskrivelse obj)
		{
			base.Remove(obj);
		}

		public new Tiltaksbeskrivelse this[int index]
		{
			get
			{
				// A slot filled with another type through the untyped base methods makes this cast
				// throw.
				return (Tiltaksbeskrivelse) base[index];
			}
			set
			{
				base[index] = value;
			}
		}

	}

}

#pragma warning restore 1591
