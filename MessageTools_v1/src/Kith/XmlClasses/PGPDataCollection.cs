/*
 * Ordered list of PGPData on an ArrayList base, with typed forwarding members. Duplicates are
 * kept. Remove drops only the first element that Equals the argument and does nothing when none
 * matches.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    /// <remarks/>
	[System.Serializable(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class PGPDataCollection: System.Collections.ArrayList {
		/// <remarks/>
		public PGPData Add(PGPData obj) {        
			base.Add(obj);
			return obj;
		} // Add

		/// <remarks/>
		public PGPData Add() {
			return Add(new PGPData());
		} // Add

		/// <remarks/>
		public void Insert(int index, PGPData obj) {
			// Valid indexes run from 0 to Count inclusive; ArrayList throws
			// ArgumentOutOfRangeException outside that range.
			base.Insert(index, obj);
		} // Insert

		/// <remarks/>
		public void Remove(PGPData obj) {        
			base.Remove(obj);
		} // Remove

		/// <remarks/>
		public new PGPData this[int index] {
			get {
				return (PGPData)base[index];
			}
			set {
				base[index] = value;
			}
		} // this

	} // PGPDataCollection
} // End Namespace
