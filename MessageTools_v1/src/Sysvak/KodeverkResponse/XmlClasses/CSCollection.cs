/*
 * Holds CS items in an ArrayList and adds typed Add, Insert, Remove and indexer members over it.
 */
using System;
using System.ComponentModel;
using System.Collections;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CSCollection: System.Collections.ArrayList
	{
		/// <summary>
		/// Returns the same instance it appended, so a caller can fill it in after adding.
		/// </summary>
		public CS Add(CS obj)
		{
			base.Add(obj);
			return obj;
		}

		public CS Add()
		{
			return Add(new CS());
		}

		public void Insert(int index, CS obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(CS obj)
		{
			base.Remove(obj);
		}

		public new CS this[int index]
		{
			get
			{
				// The cast throws InvalidCastException if a non-CS item was stored through the
				// untyped ArrayList methods.
				return (CS) base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
