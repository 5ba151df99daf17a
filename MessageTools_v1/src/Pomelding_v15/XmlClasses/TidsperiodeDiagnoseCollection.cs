/*
 * Typed ArrayList of TidsperiodeDiagnose: the indexer, Insert and Remove are declared new, so they
 * hide ArrayList's object versions only when the collection is used through this type.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	///<summary>
	///<para>Felles klasse for diagnose og klinisk vurdering</para>
	///</summary>
	[System.Serializable]public class TidsperiodeDiagnoseCollection : System.Collections.ArrayList {
		public new TidsperiodeDiagnose this [int index] { 
			get { 
				// Casts on read, so an object of another type stored through an ArrayList
				// reference throws InvalidCastException here.
				return (TidsperiodeDiagnose) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public TidsperiodeDiagnose Add(TidsperiodeDiagnose obj) {
			base.Add(obj);
			return obj;
		}
		/// <summary>
		/// Returns the appended empty entry for the caller to fill.
		/// </summary>
		public TidsperiodeDiagnose Add() {
			return Add(new TidsperiodeDiagnose());
		}
		public new void Insert(int index, TidsperiodeDiagnose obj) {
			base.Insert(index, obj);
		}
		public new void Remove(TidsperiodeDiagnose obj) {
			base.Remove(obj);
		}
	}
}
