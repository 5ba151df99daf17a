/*
 * Holds AssistertKommunikasjon items in ArrayList order, with typed members that forward to the
 * base list so callers need no casts.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[Serializable()]
	public class AssistertKommunikasjonCollection : System.Collections.ArrayList
	{
		public AssistertKommunikasjon Add(AssistertKommunikasjon obj)
		{
			base.Add(obj);
			return obj;
		}

		public AssistertKommunikasjon Add()
		{
			return Add(new AssistertKommunikasjon());
		}

		public void Insert(int index, AssistertKommunikasjon obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(AssistertKommunikasjon obj)
		{
			base.Remove(obj);
		}

		public AssistertKommunikasjon this[int index]
		{
			get
			{
				// The cast throws InvalidCastException if an item of another type was stored
				// through the inherited object members of ArrayList.
				return ((AssistertKommunikasjon)(base[index]));
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
