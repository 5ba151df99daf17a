/*
 * Typed wrapper over ArrayList for EksisterendeTjeneste items; every member delegates to the base
 * list, so order, growth and bounds checks are those of ArrayList.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[Serializable()]
	public class EksisterendeTjenesteCollection : System.Collections.ArrayList
	{
		public EksisterendeTjeneste Add(EksisterendeTjeneste obj)
		{
			base.Add(obj);
			return obj;
		}

		public EksisterendeTjeneste Add()
		{
			return Add(new EksisterendeTjeneste());
		}

		public void Insert(int index, EksisterendeTjeneste obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(EksisterendeTjeneste obj)
		{
			base.Remove(obj);
		}

		/// <summary>
		/// Hides the ArrayList indexer only when called through this type; an ArrayList reference
		/// still gets the untyped one.
		/// </summary>
		public EksisterendeTjeneste this[int index]
		{
			get
			{
				return ((EksisterendeTjeneste)(base[index]));
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
