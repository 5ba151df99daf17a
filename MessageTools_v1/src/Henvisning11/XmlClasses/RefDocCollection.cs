/*
 * Holds RefDoc objects in an ArrayList, with typed members that pass each call to the untyped base
 * storage.
 */
using System;
using System.Collections;
using System.ComponentModel;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.Serializable()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class RefDocCollection : System.Collections.ArrayList {
    
		public RefDoc Add(RefDoc obj) {
			base.Add(obj);
			return obj;
		}
    
		/// <summary>
		/// Creates an empty RefDoc, appends it and returns it, so its fields can be set in place.
		/// </summary>
		public RefDoc Add() {
			return Add(new RefDoc());
		}
    
		public void Insert(int index, RefDoc obj) {
			base.Insert(index, obj);
		}
    
		public void Remove(RefDoc obj) {
			base.Remove(obj);
		}
    
		public RefDoc this[int index] {
			get {
				return (RefDoc) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}
}
