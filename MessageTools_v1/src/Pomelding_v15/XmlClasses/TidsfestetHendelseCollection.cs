/*
 * Typed ArrayList of TidsfestetHendelse, whose Add, Insert, Remove and indexer take and return
 * that type instead of object.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[Serializable()]
	public class TidsfestetHendelseCollection : System.Collections.ArrayList
	{
		public TidsfestetHendelse Add(TidsfestetHendelse obj)
		{
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Same as Add(new TidsfestetHendelse()): the new empty entry goes at the end and is
		/// returned to be filled.
		/// </summary>
		public TidsfestetHendelse Add()
		{
			return Add(new TidsfestetHendelse());
		}

		public void Insert(int index, TidsfestetHendelse obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(TidsfestetHendelse obj)
		{
			base.Remove(obj);
		}

		public TidsfestetHendelse this[int index]
		{
			get
			{
				return ((TidsfestetHendelse)(base[index]));
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
