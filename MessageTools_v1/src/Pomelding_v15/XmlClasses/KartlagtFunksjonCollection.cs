/*
 * Adds typed Add, Insert, Remove and indexer members for KartlagtFunksjon over ArrayList; Add()
 * appends a new empty element and returns that same instance.
 */
using System;
using System.ComponentModel;

#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class KartlagtFunksjonCollection : System.Collections.ArrayList
	{
		public KartlagtFunksjon Add(KartlagtFunksjon obj)
		{
			base.Add(obj);
			return obj;
		}

		public KartlagtFunksjon Add() {
			return Add(new KartlagtFunksjon());
		}

		public void Insert(int index, KartlagtFunksjon obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(KartlagtFunksjon obj)
		{
			base.Remove(obj);
		}

		public new KartlagtFunksjon this[int index]
		{
			get
			{
				// The cast fails with InvalidCastException when the slot holds something else,
				// which the inherited untyped Add allows.
				return (KartlagtFunksjon) base[index];
			}
			set
			{
				base[index] = value;
			}
		}

	}

}

#pragma warning restore 1591
