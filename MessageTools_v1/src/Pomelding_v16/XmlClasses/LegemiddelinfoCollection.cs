/*
 * Keeps Legemiddelinfo items, a type from the EPJ.EPJLegemiddel namespace, in an ArrayList
 * subclass, giving typed Add, Insert, Remove and indexer members over the untyped storage.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[Serializable()]
	public class LegemiddelinfoCollection : System.Collections.ArrayList
	{
		public EPJ.EPJLegemiddel.XmlClasses.Legemiddelinfo Add(EPJ.EPJLegemiddel.XmlClasses.Legemiddelinfo obj)
		{
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Creates a default Legemiddelinfo, appends it and returns it, so callers need not name
		/// the fully qualified type.
		/// </summary>
		public EPJ.EPJLegemiddel.XmlClasses.Legemiddelinfo Add()
		{
			return Add(new EPJ.EPJLegemiddel.XmlClasses.Legemiddelinfo());
		}

		public void Insert(int index, EPJ.EPJLegemiddel.XmlClasses.Legemiddelinfo obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(EPJ.EPJLegemiddel.XmlClasses.Legemiddelinfo obj)
		{
			base.Remove(obj);
		}

		public EPJ.EPJLegemiddel.XmlClasses.Legemiddelinfo this[int index]
		{
			get
			{
				// The cast fails with InvalidCastException if the base members were used to store
				// another type.
				return ((EPJ.EPJLegemiddel.XmlClasses.Legemiddelinfo)(base[index]));
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
