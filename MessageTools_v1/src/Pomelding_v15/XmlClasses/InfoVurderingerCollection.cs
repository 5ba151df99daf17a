/*
 * Collection of InfoVurderinger items on top of ArrayList; the typed indexer, Add, Insert and
 * Remove forward to the base list, and Add() also builds the item for the caller.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
    ///<summary>
    ///<para>Klinisk vurderingsmelding for poliklinisk konsultasjon.</para>
    ///</summary>
    [System.Serializable]public class InfoVurderingerCollection : System.Collections.ArrayList {
		/// <summary>
		/// The cast throws InvalidCastException if the slot holds another type, which the inherited
		/// object members of ArrayList can put there.
		/// </summary>
		public new InfoVurderinger this [int index] { 
			get { 
				return (InfoVurderinger) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public InfoVurderinger Add(InfoVurderinger obj) {
			base.Add(obj);
			return obj;
		}
		public InfoVurderinger Add() {
			return Add(new InfoVurderinger());
		}
		public new void Insert(int index, InfoVurderinger obj) {
			base.Insert(index, obj);
		}
		public new void Remove(InfoVurderinger obj) {
			base.Remove(obj);
		}
	}
}
