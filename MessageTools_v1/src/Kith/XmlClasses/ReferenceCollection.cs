/*
 * Ordered list of Reference items backed by ArrayList. The typed indexer hides the base one rather
 * than overriding it, so it applies only when the list is used through this class's type.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    /// <remarks/>
	[System.Serializable(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class ReferenceCollection: System.Collections.ArrayList {
		/// <remarks/>
		public Reference Add(Reference obj) {        
			base.Add(obj);
			return obj;
		} // Add

		/// <remarks/>
		public Reference Add() {
			// Appends a new empty Reference and returns it, so its fields can be set after it is
			// in the list.
			return Add(new Reference());
		} // Add

		/// <remarks/>
		public void Insert(int index, Reference obj) {
			base.Insert(index, obj);
		} // Insert

		/// <remarks/>
		public void Remove(Reference obj) {        
			base.Remove(obj);
		} // Remove

		/// <remarks/>
		public new Reference this[int index] {
			get {
				return (Reference)base[index];
			}
			set {
				base[index] = value;
			}
		} // this

	} // ReferenceCollection
} // End Namespace
