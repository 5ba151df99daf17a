/*
 * Wraps ArrayList to hold ParorendeForesatt items, with typed members forwarding to the base list.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[Serializable()]
	public class ParorendeForesattCollection : System.Collections.ArrayList
	{
		public ParorendeForesatt Add(ParorendeForesatt obj)
		{
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Creates and appends a default ParorendeForesatt, returning it for the caller to fill.
		/// </summary>
		public ParorendeForesatt Add()
		{
			return Add(new ParorendeForesatt());
		}

		public void Insert(int index, ParorendeForesatt obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(ParorendeForesatt obj)
		{
			base.Remove(obj);
		}

		public ParorendeForesatt this[int index]
		{
			get
			{
				// The getter casts and throws InvalidCastException if the element was stored as
				// another type through the base members.
				return ((ParorendeForesatt)(base[index]));
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
