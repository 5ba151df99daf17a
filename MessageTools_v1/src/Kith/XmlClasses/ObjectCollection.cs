/*
 * Typed ArrayList wrapper for elements of the type named Object. Each member forwards to the
 * ArrayList base, which keeps insertion order and allows duplicates and null.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    /// <remarks/>
	[System.Serializable(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class ObjectCollection: System.Collections.ArrayList {
		/// <remarks/>
		public Object Add(Object obj) {        
			base.Add(obj);
			return obj;
		} // Add

		/// <remarks/>
		public Object Add() {
			// Creates a new default Object, appends it and returns that same instance for the
			// caller to fill in place.
			return Add(new Object());
		} // Add

		/// <remarks/>
		public void Insert(int index, Object obj) {
			base.Insert(index, obj);
		} // Insert

		/// <remarks/>
		public void Remove(Object obj) {        
			base.Remove(obj);
		} // Remove

		/// <remarks/>
		public new Object this[int index] {
			get {
				return (Object)base[index];
			}
			set {
				base[index] = value;
			}
		} // this

	} // ObjectCollection
} // End Namespace
