/*
 * Ordered Transform list on an ArrayList base. Elements keep the order in which they were added or
 * inserted, and each typed member simply forwards to the matching base member.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    /// <remarks/>
	[System.Serializable(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class TransformCollection: System.Collections.ArrayList {
		/// <remarks/>
		public Transform Add(Transform obj) {        
			base.Add(obj);
			return obj;
		} // Add

		/// <remarks/>
		public Transform Add() {
			return Add(new Transform());
		} // Add

		/// <remarks/>
		public void Insert(int index, Transform obj) {
			base.Insert(index, obj);
		} // Insert

		/// <remarks/>
		public void Remove(Transform obj) {        
			base.Remove(obj);
		} // Remove

		/// <remarks/>
		public new Transform this[int index] {
			get {
				// ArrayList throws ArgumentOutOfRangeException for an index below 0 or at or past
				// Count. The cast fails for an element of another type.
				return (Transform)base[index];
			}
			set {
				base[index] = value;
			}
		} // this

	} // TransformCollection
} // End Namespace
