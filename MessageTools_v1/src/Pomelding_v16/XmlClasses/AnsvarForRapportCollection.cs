/*
 * Holds a list of AnsvarForRapport items on top of ArrayList, with typed Add, Insert, Remove and
 * indexer members; the base untyped members remain callable too.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[Serializable()]
	public class AnsvarForRapportCollection : System.Collections.ArrayList
	{
		public AnsvarForRapport Add(AnsvarForRapport obj)
		{
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Appends a new default AnsvarForRapport and returns it so the caller can fill it in
		/// place.
		/// </summary>
		public AnsvarForRapport Add()
		{
			return Add(new AnsvarForRapport());
		}

		public void Insert(int index, AnsvarForRapport obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(AnsvarForRapport obj)
		{
			base.Remove(obj);
		}

		public AnsvarForRapport this[int index]
		{
			get
			{
				// The cast throws InvalidCastException if the slot holds some other type; a null
				// slot returns null.
				return ((AnsvarForRapport)(base[index]));
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
