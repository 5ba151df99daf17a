/*
 * Holds InfoReservasjon items in an ArrayList subclass whose typed overloads save callers from
 * casting.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[Serializable()]
	public class InfoReservasjonCollection : System.Collections.ArrayList
	{
		public InfoReservasjon Add(InfoReservasjon obj)
		{
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Builds a default InfoReservasjon, appends it and returns it for the caller to fill.
		/// </summary>
		public InfoReservasjon Add()
		{
			return Add(new InfoReservasjon());
		}

		public void Insert(int index, InfoReservasjon obj)
		{
			base.Insert(index, obj);
		}

		/// <summary>
		/// Equality is by Equals; only the first matching element is removed, and a missing one is
		/// ignored.
		/// </summary>
		public void Remove(InfoReservasjon obj)
		{
			base.Remove(obj);
		}

		public InfoReservasjon this[int index]
		{
			get
			{
				return ((InfoReservasjon)(base[index]));
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
