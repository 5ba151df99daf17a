/*
 * Keeps CV items in an ArrayList and gives them typed access; Add() lets a caller append a default
 * CV and get it back in one call.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	///<summary>
	///<para>TSD05. Klassifikasjon og kodeverksregler</para>
	///</summary>
	[System.Serializable]public class CVCollection : System.Collections.ArrayList {
		public new CV this [int index] { 
			get { 
				return (CV) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public CV Add(CV obj) {
			base.Add(obj);
			return obj;
		}
		public CV Add() {
			return Add(new CV());
		}
		/// <summary>
		/// Index may equal Count, which appends; below 0 or above Count, ArrayList throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public new void Insert(int index, CV obj) {
			base.Insert(index, obj);
		}
		public new void Remove(CV obj) {
			base.Remove(obj);
		}
	}
}
