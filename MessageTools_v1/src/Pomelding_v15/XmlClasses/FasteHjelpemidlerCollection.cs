/*
 * Wraps ArrayList with typed members for FasteHjelpemidler; both Add overloads return the stored
 * item, so Add() appends a new empty element that the caller then fills in.
 */
using System;
using System.ComponentModel;

#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class FasteHjelpemidlerCollection : System.Collections.ArrayList
	{
		public FasteHjelpemidler Add(FasteHjelpemidler obj)
		{
			base.Add(obj);
			return obj;
		}

		public FasteHjelpemidler Add() {
			return Add(new FasteHjelpemidler());
		}

		public void Insert(int index, FasteHjelpemidler obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(FasteHjelpemidler obj)
		{
			base.Remove(obj);
		}

		public new FasteHjelpemidler this[int index]
		{
			get
			{
				// Throws InvalidCastException if an item of another type got in through the
				// inherited untyped members.
				return (FasteHjelpemidler) base[index];
			}
			set
			{
				base[index] = value;
			}
		}

	}

}

#pragma warning restore 1591
