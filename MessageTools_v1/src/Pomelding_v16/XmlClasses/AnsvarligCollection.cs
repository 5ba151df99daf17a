/*
 * Keeps Ansvarlig entries in an ArrayList subclass whose members take and return Ansvarlig instead
 * of object.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[Serializable()]
	public class AnsvarligCollection : System.Collections.ArrayList
	{
		/// <summary>
		/// Returns the same object it was given, so a caller can add and keep a reference in one
		/// expression.
		/// </summary>
		public Ansvarlig Add(Ansvarlig obj)
		{
			base.Add(obj);
			return obj;
		}

		public Ansvarlig Add()
		{
			return Add(new Ansvarlig());
		}

		public void Insert(int index, Ansvarlig obj)
		{
			base.Insert(index, obj);
		}

		/// <summary>
		/// Removes only the first element equal to obj; if none matches, the list is left
		/// unchanged.
		/// </summary>
		public void Remove(Ansvarlig obj)
		{
			base.Remove(obj);
		}

		public Ansvarlig this[int index]
		{
			get
			{
				return ((Ansvarlig)(base[index]));
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
