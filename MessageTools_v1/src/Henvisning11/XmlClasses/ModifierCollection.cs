/*
 * Holds Modifier objects in an ArrayList, with typed Add, Insert, Remove and indexer members over
 * the untyped base storage.
 */
using System;
using System.Collections;
using System.ComponentModel;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.Serializable()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class ModifierCollection : System.Collections.ArrayList {
    
		public Modifier Add(Modifier obj) {
			base.Add(obj);
			return obj;
		}
    
		public Modifier Add() {
			return Add(new Modifier());
		}
    
		/// <summary>
		/// Index may be 0 to Count inclusive; anything else makes ArrayList throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public void Insert(int index, Modifier obj) {
			base.Insert(index, obj);
		}
    
		public void Remove(Modifier obj) {
			base.Remove(obj);
		}
    
		public Modifier this[int index] {
			get {
				return (Modifier) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}
}
