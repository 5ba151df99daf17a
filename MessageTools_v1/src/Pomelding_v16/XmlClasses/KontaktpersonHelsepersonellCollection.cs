/*
 * Lists KontaktpersonHelsepersonell entries by extending ArrayList with members that take and
 * return that type instead of object.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[Serializable()]
	public class KontaktpersonHelsepersonellCollection : System.Collections.ArrayList
	{
		public KontaktpersonHelsepersonell Add(KontaktpersonHelsepersonell obj)
		{
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Each call appends a new default KontaktpersonHelsepersonell and returns it so it can be
		/// filled in.
		/// </summary>
		public KontaktpersonHelsepersonell Add()
		{
			return Add(new KontaktpersonHelsepersonell());
		}

		public void Insert(int index, KontaktpersonHelsepersonell obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(KontaktpersonHelsepersonell obj)
		{
			base.Remove(obj);
		}

		public KontaktpersonHelsepersonell this[int index]
		{
			get
			{
				// Throws ArgumentOutOfRangeException outside 0 to Count minus 1 and
				// InvalidCastException when the element is not this type.
				return ((KontaktpersonHelsepersonell)(base[index]));
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
