/*
 * Keeps an ordered list of Kith CV objects in an ArrayList, with typed members over the untyped
 * storage. The element type is written out in full because this file imports no using for the Kith
 * namespace.
 */
using System;
using System.Collections;
using System.ComponentModel;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.Serializable()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class CVCollection : System.Collections.ArrayList {
    
		/// <summary>
		/// Returns the instance it stored, so a caller can add it and keep a reference in one
		/// expression; a null argument is stored as a null entry.
		/// </summary>
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV Add(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV obj) {
			base.Add(obj);
			return obj;
		}
    
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV Add() {
			// Builds a CV with its parameterless constructor and appends it, giving the caller an
			// empty entry to fill.
			return Add(new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV());
		}
    
		public void Insert(int index, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV obj) {
			base.Insert(index, obj);
		}
    
		public void Remove(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV obj) {
			base.Remove(obj);
		}
    
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV this[int index] {
			get {
				// Index must be from 0 to Count - 1, or ArrayList throws
				// ArgumentOutOfRangeException.
				return (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}
}
