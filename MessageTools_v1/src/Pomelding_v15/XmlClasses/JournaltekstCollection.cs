/*
 * Keeps Journaltekst items in an ArrayList and offers typed access; null and repeated items are
 * stored as given, since nothing here checks them.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	///<summary>
	///<para>TSD52. Journaltekst</para>
	///</summary>
	[System.Serializable]public class JournaltekstCollection : System.Collections.ArrayList {
		public new Journaltekst this [int index] { 
			get { 
				return (Journaltekst) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public Journaltekst Add(Journaltekst obj) {
			base.Add(obj);
			return obj;
		}
		public Journaltekst Add() {
			return Add(new Journaltekst());
		}
		/// <summary>
		/// Valid index runs from 0 to Count, where Count appends; inserting at 1 into [a, b] gives
		/// [a, obj, b].
		/// </summary>
		public new void Insert(int index, Journaltekst obj) {
			base.Insert(index, obj);
		}
		public new void Remove(Journaltekst obj) {
			base.Remove(obj);
		}
	}
}
