/*
 * Holds SignatureProperty items in order on an ArrayList base, forwarding each typed member. The
 * list accepts duplicates and null, and the typed members are overloads beside the inherited
 * object-typed ones.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    /// <remarks/>
	[System.Serializable(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class SignaturePropertyCollection: System.Collections.ArrayList {
		/// <remarks/>
		public SignatureProperty Add(SignatureProperty obj) {        
			base.Add(obj);
			return obj;
		} // Add

		/// <remarks/>
		public SignatureProperty Add() {
			// Builds a default SignatureProperty, appends it through the typed Add above and
			// returns it for the caller to fill.
			return Add(new SignatureProperty());
		} // Add

		/// <remarks/>
		public void Insert(int index, SignatureProperty obj) {
			base.Insert(index, obj);
		} // Insert

		/// <remarks/>
		public void Remove(SignatureProperty obj) {        
			base.Remove(obj);
		} // Remove

		/// <remarks/>
		public new SignatureProperty this[int index] {
			get {
				return (SignatureProperty)base[index];
			}
			set {
				base[index] = value;
			}
		} // this

	} // SignaturePropertyCollection
} // End Namespace
