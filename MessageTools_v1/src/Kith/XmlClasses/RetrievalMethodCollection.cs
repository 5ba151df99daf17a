/*
 * Stores RetrievalMethod items in order on an ArrayList base, forwarding each typed member to it.
 * The parameterless Add lets callers build a new item in place instead of constructing it first.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    /// <remarks/>
	[System.Serializable(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class RetrievalMethodCollection: System.Collections.ArrayList {
		/// <remarks/>
		public RetrievalMethod Add(RetrievalMethod obj) {        
			base.Add(obj);
			return obj;
		} // Add

		/// <remarks/>
		public RetrievalMethod Add() {
			return Add(new RetrievalMethod());
		} // Add

		/// <remarks/>
		public void Insert(int index, RetrievalMethod obj) {
			base.Insert(index, obj);
		} // Insert

		/// <remarks/>
		public void Remove(RetrievalMethod obj) {        
			base.Remove(obj);
		} // Remove

		/// <remarks/>
		public new RetrievalMethod this[int index] {
			get {
				// Throws ArgumentOutOfRangeException for an index outside 0 to Count-1. It throws
				// InvalidCastException for an element of another type.
				return (RetrievalMethod)base[index];
			}
			set {
				base[index] = value;
			}
		} // this

	} // RetrievalMethodCollection
} // End Namespace
