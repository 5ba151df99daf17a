/*
 * Stores OpplysningerAndreFaggrupper items in an ArrayList subclass whose typed overloads add,
 * insert, remove and index without casts at the call site.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[Serializable()]
	public class OpplysningerAndreFaggrupperCollection : System.Collections.ArrayList
	{
		public OpplysningerAndreFaggrupper Add(OpplysningerAndreFaggrupper obj)
		{
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Appends a fresh OpplysningerAndreFaggrupper and returns it; repeated calls add separate
		/// empty items.
		/// </summary>
		public OpplysningerAndreFaggrupper Add()
		{
			return Add(new OpplysningerAndreFaggrupper());
		}

		/// <summary>
		/// Index may range from 0 to Count; values outside throw ArgumentOutOfRangeException.
		/// </summary>
		public void Insert(int index, OpplysningerAndreFaggrupper obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(OpplysningerAndreFaggrupper obj)
		{
			base.Remove(obj);
		}

		public OpplysningerAndreFaggrupper this[int index]
		{
			get
			{
				return ((OpplysningerAndreFaggrupper)(base[index]));
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
