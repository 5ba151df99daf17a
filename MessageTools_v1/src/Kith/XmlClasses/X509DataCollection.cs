/*
 * Typed wrapper over ArrayList for X509Data items. The indexer is declared with new, so reading
 * through an ArrayList or IList reference uses the base indexer and returns plain objects.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    /// <remarks/>
	[System.Serializable(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class X509DataCollection: System.Collections.ArrayList {
		/// <remarks/>
		public X509Data Add(X509Data obj) {        
			base.Add(obj);
			return obj;
		} // Add

		/// <remarks/>
		public X509Data Add() {
			// Appends and returns a new X509Data, so one call both creates the item and places it
			// at the end.
			return Add(new X509Data());
		} // Add

		/// <remarks/>
		public void Insert(int index, X509Data obj) {
			base.Insert(index, obj);
		} // Insert

		/// <remarks/>
		public void Remove(X509Data obj) {        
			base.Remove(obj);
		} // Remove

		/// <remarks/>
		public new X509Data this[int index] {
			get {
				return (X509Data)base[index];
			}
			set {
				base[index] = value;
			}
		} // this

	} // X509DataCollection
} // End Namespace
