/*
 * List of Enkeltvurdering items built on ArrayList; the typed members only narrow parameter or
 * result types, so null and duplicates are accepted as the base list accepts them.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	///<summary>
	///<para>Jf.PR18-31. Enkeltvurdering.</para>
	///</summary>
	[System.Serializable]public class EnkeltvurderingCollection : System.Collections.ArrayList {
		public new Enkeltvurdering this [int index] { 
			get { 
				return (Enkeltvurdering) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public Enkeltvurdering Add(Enkeltvurdering obj) {
			base.Add(obj);
			return obj;
		}
		/// <summary>
		/// Builds a default Enkeltvurdering, appends it at the end and returns it, so Count grows
		/// by one; with 2 items it lands at index 2.
		/// </summary>
		public Enkeltvurdering Add() {
			return Add(new Enkeltvurdering());
		}
		public new void Insert(int index, Enkeltvurdering obj) {
			base.Insert(index, obj);
		}
		public new void Remove(Enkeltvurdering obj) {
			base.Remove(obj);
		}
	}
}
