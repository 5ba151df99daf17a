/*
 * Holds InfoMaalForventetRes items in an ArrayList; the new indexer returns them already cast, and
 * the Add, Insert and Remove overloads take them typed, while the base list keeps order and
 * bounds.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	///<summary>
	///<para>PR24. Forventet resultat</para>
	///</summary>
	[System.Serializable]public class InfoMaalForventetResCollection : System.Collections.ArrayList {
		public new InfoMaalForventetRes this [int index] { 
			get { 
				return (InfoMaalForventetRes) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public InfoMaalForventetRes Add(InfoMaalForventetRes obj) {
			base.Add(obj);
			return obj;
		}
		public InfoMaalForventetRes Add() {
			return Add(new InfoMaalForventetRes());
		}
		public new void Insert(int index, InfoMaalForventetRes obj) {
			base.Insert(index, obj);
		}
		/// <summary>
		/// Matches by Equals and removes just the first hit; for [a, b, a], Remove(a) leaves [b,
		/// a].
		/// </summary>
		public new void Remove(InfoMaalForventetRes obj) {
			base.Remove(obj);
		}
	}
}
