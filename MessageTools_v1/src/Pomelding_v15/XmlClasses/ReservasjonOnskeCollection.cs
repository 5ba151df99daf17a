/*
 * Typed ArrayList wrapper for ReservasjonOnske whose Add overloads return the stored item, letting
 * a caller append a new empty element with Add() and then set its fields.
 */
using System;
using System.ComponentModel;

#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class ReservasjonOnskeCollection : System.Collections.ArrayList
	{
		public ReservasjonOnske Add(ReservasjonOnske obj)
		{
			base.Add(obj);
			return obj;
		}

		public ReservasjonOnske Add() {
			return Add(new ReservasjonOnske());
		}

		public void Insert(int index, ReservasjonOnske obj)
		{
			// Index must lie in 0..Count, where Count appends at the end; otherwise
			// ArgumentOutOfRangeException is thrown.
			base.Insert(index, obj);
		}

		public void Remove(ReservasjonOnske obj)
		{
			base.Remove(obj);
		}

		public new ReservasjonOnske this[int index]
		{
			get
			{
				return (ReservasjonOnske) base[index];
			}
			set
			{
				base[index] = value;
			}
		}

	}

}

#pragma warning restore 1591
