/*
 * Holds KeyValue items in insertion order on an ArrayList base. The typed overloads sit beside the
 * inherited object-typed members, which remain callable and can put other types in the list.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    /// <remarks/>
	[System.Serializable(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class KeyValueCollection: System.Collections.ArrayList {
		/// <remarks/>
		public KeyValue Add(KeyValue obj) {        
			base.Add(obj);
			return obj;
		} // Add

		/// <remarks/>
		public KeyValue Add() {
			// Appends a fresh default KeyValue and hands back that same instance, so the caller
			// fills in the item after it is already in the list.
			return Add(new KeyValue());
		} // Add

		/// <remarks/>
		public void Insert(int index, KeyValue obj) {
			base.Insert(index, obj);
		} // Insert

		/// <remarks/>
		public void Remove(KeyValue obj) {        
			base.Remove(obj);
		} // Remove

		/// <remarks/>
		public new KeyValue this[int index] {
			get {
				return (KeyValue)base[index];
			}
			set {
				base[index] = value;
			}
		} // this

	} // KeyValueCollection
} // End Namespace
