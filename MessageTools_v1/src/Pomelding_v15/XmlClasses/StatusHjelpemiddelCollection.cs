/*
 * Typed list of StatusHjelpemiddel built on ArrayList: Add returns the same instance it stored, so
 * the caller can go on to set its fields.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[Serializable()]
	public class StatusHjelpemiddelCollection : System.Collections.ArrayList
	{
		public StatusHjelpemiddel Add(StatusHjelpemiddel obj)
		{
			base.Add(obj);
			return obj;
		}

		public StatusHjelpemiddel Add()
		{
			return Add(new StatusHjelpemiddel());
		}

		public void Insert(int index, StatusHjelpemiddel obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(StatusHjelpemiddel obj)
		{
			base.Remove(obj);
		}

		public StatusHjelpemiddel this[int index]
		{
			get
			{
				// An index outside 0 to Count-1 throws ArgumentOutOfRangeException, and a stored
				// null comes back as null.
				return ((StatusHjelpemiddel)(base[index]));
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
