/*
 * Keeps an ordered list of strings on an ArrayList base, with typed Add, Insert, Remove and
 * indexer members that forward to it. The inherited object-typed members also stay callable.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    /// <remarks/>
	[System.Serializable(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class KeyNameCollection: System.Collections.ArrayList {
		/// <remarks/>
		public string Add(string obj) {        
			base.Add(obj);
			// Returns the argument itself, so a caller can add a value and use it in one
			// expression.
			return obj;
		} // Add
		
		/// <remarks/>
		public void Insert(int index, string obj) {
			base.Insert(index, obj);
		} // Insert

		/// <remarks/>
		public void Remove(string obj) {        
			base.Remove(obj);
		} // Remove

		/// <remarks/>
		public new string this[int index] {
			get {
				return (string)base[index];
			}
			set {
				base[index] = value;
			}
		} // this

	} // KeyNameCollection
} // End Namespace
