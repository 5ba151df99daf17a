/*
 * Ordered SPKIData list on an ArrayList base. The typed members forward to the base, and the
 * inherited object-typed members remain available beside them.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    /// <remarks/>
	[System.Serializable(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class SPKIDataCollection: System.Collections.ArrayList {
		/// <remarks/>
		public SPKIData Add(SPKIData obj) {        
			base.Add(obj);
			return obj;
		} // Add

		/// <remarks/>
		public SPKIData Add() {
			// Adds a newly built SPKIData and returns the same reference, so changes made through
			// it show up in the list.
			return Add(new SPKIData());
		} // Add

		/// <remarks/>
		public void Insert(int index, SPKIData obj) {
			base.Insert(index, obj);
		} // Insert

		/// <remarks/>
		public void Remove(SPKIData obj) {        
			// Removes only the first matching element and leaves the list unchanged when nothing
			// matches.
			base.Remove(obj);
		} // Remove

		/// <remarks/>
		public new SPKIData this[int index] {
			get {
				return (SPKIData)base[index];
			}
			set {
				base[index] = value;
			}
		} // this

	} // SPKIDataCollection
} // End Namespace
