/*
 * Holds CV items in an ArrayList and adds typed Add, Insert, Remove and indexer members over it.
 */
using System;
using System.ComponentModel;
using System.Collections;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CVCollection: System.Collections.ArrayList
	{
		/// <summary>
		/// Returns the same instance it appended, so a caller can fill it in after adding.
		/// </summary>
		public CV Add(CV obj)
		{
			base.Add(obj);
			return obj;
		}

		public CV Add()
		{
			return Add(new CV());
		}

		public void Insert(int index, CV obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(CV obj)
		{
			base.Remove(obj);
		}

		public new CV this[int index]
		{
			get
			{
				// The cast throws InvalidCastException if a non-CV item was stored through the
				// untyped ArrayList methods.
				return (CV) base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
