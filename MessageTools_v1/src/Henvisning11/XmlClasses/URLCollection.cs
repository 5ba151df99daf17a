/*
 * Keeps an ordered list of Kith URL objects in an ArrayList, with typed members over the untyped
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
	public class URLCollection : System.Collections.ArrayList {
    
		/// <summary>
		/// Returns the same instance it stored, so a caller can add and keep the reference in one
		/// expression; a null argument becomes a null entry.
		/// </summary>
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL Add(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL obj) {
			base.Add(obj);
			return obj;
		}
    
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL Add() {
			// Builds a URL with its parameterless constructor and appends it, giving the caller an
			// empty entry to fill.
			return Add(new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL());
		}
    
		public void Insert(int index, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL obj) {
			base.Insert(index, obj);
		}
    
		public void Remove(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL obj) {
			base.Remove(obj);
		}
    
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL this[int index] {
			get {
				// Index must be from 0 to Count - 1, or ArrayList throws
				// ArgumentOutOfRangeException.
				return (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}
}
