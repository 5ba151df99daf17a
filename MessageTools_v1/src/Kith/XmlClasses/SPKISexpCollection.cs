/*
 * Keeps byte arrays in insertion order on an ArrayList base, with typed members that forward to
 * it.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    /// <remarks/>
	[System.Serializable(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class SPKISexpCollection: System.Collections.ArrayList {
		/// <remarks/>
		public byte[] Add(byte[] obj) {        
			base.Add(obj);
			return obj;
		} // Add

		/// <remarks/>
		public byte[] Add() {
			// Appends a new zero-length array and returns it. Arrays cannot grow, so filling it in
			// means replacing it through the indexer.
			return Add(new byte[0]);
		} // Add

		/// <remarks/>
		public void Insert(int index, byte[] obj) {
			base.Insert(index, obj);
		} // Insert

		/// <remarks/>
		public void Remove(byte[] obj) {        
			// Arrays compare by reference, so only the same array instance is removed, not one
			// with equal contents.
			base.Remove(obj);
		} // Remove

		/// <remarks/>
		public new byte[] this[int index] {
			get {
				return (byte[])base[index];
			}
			set {
				base[index] = value;
			}
		} // this

	} // SPKISexpCollection
} // End Namespace
