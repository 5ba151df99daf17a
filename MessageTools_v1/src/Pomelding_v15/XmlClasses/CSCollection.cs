/*
 * Typed ArrayList of CS items: the indexer casts on read, Add returns the item it was given, and
 * Insert and Remove forward unchanged.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[System.Serializable]public class CSCollection : System.Collections.ArrayList {
		public new CS this [int index] { 
			get { 
				return (CS) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public CS Add(CS obj) {
			base.Add(obj);
			return obj;
		}
		public CS Add() {
			return Add(new CS());
		}
		public new void Insert(int index, CS obj) {
			base.Insert(index, obj);
		}
		/// <summary>
		/// Removes only the first element equal to obj; if none matches, the list stays as it is.
		/// </summary>
		public new void Remove(CS obj) {
			base.Remove(obj);
		}
	}
}
