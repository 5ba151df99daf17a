/*
 * Typed ArrayList of TjenesteBehov entries, with a typed Add, Insert, Remove and indexer over the
 * base list.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[Serializable()]
	public class TjenesteBehovCollection : System.Collections.ArrayList
	{
		public TjenesteBehov Add(TjenesteBehov obj)
		{
			base.Add(obj);
			return obj;
		}

		public TjenesteBehov Add()
		{
			return Add(new TjenesteBehov());
		}

		public void Insert(int index, TjenesteBehov obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(TjenesteBehov obj)
		{
			// Matches by Equals and removes only the first equal entry; an entry that is not there
			// is ignored.
			base.Remove(obj);
		}

		public TjenesteBehov this[int index]
		{
			get
			{
				return ((TjenesteBehov)(base[index]));
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
