/*
 * Holds TilknyttetEnhet items in an ArrayList subclass with typed Add, Insert, Remove and indexer
 * members over untyped storage.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[Serializable()]
	public class TilknyttetEnhetCollection : System.Collections.ArrayList
	{
		public TilknyttetEnhet Add(TilknyttetEnhet obj)
		{
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Appends a default TilknyttetEnhet and returns it so its Kontaktenhet and Merknad can be
		/// set.
		/// </summary>
		public TilknyttetEnhet Add()
		{
			return Add(new TilknyttetEnhet());
		}

		public void Insert(int index, TilknyttetEnhet obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(TilknyttetEnhet obj)
		{
			base.Remove(obj);
		}

		public TilknyttetEnhet this[int index]
		{
			get
			{
				// The cast throws InvalidCastException for elements of another type stored through
				// the base members.
				return ((TilknyttetEnhet)(base[index]));
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
