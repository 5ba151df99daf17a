/*
 * Holds OpplysningOpphold items in an ArrayList with typed add, insert, remove and index access.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[Serializable()]
	public class OpplysningOppholdCollection : System.Collections.ArrayList
	{
		public OpplysningOpphold Add(OpplysningOpphold obj)
		{
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Creates a default OpplysningOpphold, appends it via the typed Add and returns it; in an
		/// empty list it goes to index 0.
		/// </summary>
		public OpplysningOpphold Add()
		{
			return Add(new OpplysningOpphold());
		}

		public void Insert(int index, OpplysningOpphold obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(OpplysningOpphold obj)
		{
			base.Remove(obj);
		}

		public OpplysningOpphold this[int index]
		{
			get
			{
				return ((OpplysningOpphold)(base[index]));
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
