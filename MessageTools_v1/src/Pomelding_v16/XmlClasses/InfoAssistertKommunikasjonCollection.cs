/*
 * Stores InfoAssistertKommunikasjon items in an ArrayList subclass, adding typed overloads so
 * callers work with that type directly.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[Serializable()]
	public class InfoAssistertKommunikasjonCollection : System.Collections.ArrayList
	{
		public InfoAssistertKommunikasjon Add(InfoAssistertKommunikasjon obj)
		{
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Appends a new empty InfoAssistertKommunikasjon and returns it; each call adds a separate
		/// instance.
		/// </summary>
		public InfoAssistertKommunikasjon Add()
		{
			return Add(new InfoAssistertKommunikasjon());
		}

		public void Insert(int index, InfoAssistertKommunikasjon obj)
		{
			base.Insert(index, obj);
		}

		/// <summary>
		/// ArrayList compares with Equals and removes only the first match; an absent item is
		/// ignored.
		/// </summary>
		public void Remove(InfoAssistertKommunikasjon obj)
		{
			base.Remove(obj);
		}

		public InfoAssistertKommunikasjon this[int index]
		{
			get
			{
				return ((InfoAssistertKommunikasjon)(base[index]));
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
