/*
 * Keeps AdditionalId objects, in insertion order, in an untyped ArrayList. Its typed Add, Insert,
 * Remove and indexer members keep callers from casting.
 */
using System;
using System.Collections;
using System.ComponentModel;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.Serializable()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class AdditionalIdCollection : System.Collections.ArrayList {
    
		public AdditionalId Add(AdditionalId obj) {
			base.Add(obj);
			return obj;
		}
    
		/// <summary>
		/// Creates a default AdditionalId, appends it and returns that same instance, so the caller
		/// can fill in its fields after it is already in the list.
		/// </summary>
		public AdditionalId Add() {
			return Add(new AdditionalId());
		}
    
		public void Insert(int index, AdditionalId obj) {
			base.Insert(index, obj);
		}
    
		public void Remove(AdditionalId obj) {
			base.Remove(obj);
		}
    
		public AdditionalId this[int index] {
			get {
				return (AdditionalId) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}
}
