/*
 * Keeps Dept objects in order in an ArrayList, with typed members that pass each call to the
 * untyped base list.
 */
using System;
using System.Collections;
using System.ComponentModel;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.Serializable()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class DeptCollection : System.Collections.ArrayList {
    
		public Dept Add(Dept obj) {
			base.Add(obj);
			return obj;
		}
    
		public Dept Add() {
			return Add(new Dept());
		}
    
		public void Insert(int index, Dept obj) {
			base.Insert(index, obj);
		}
    
		public void Remove(Dept obj) {
			base.Remove(obj);
		}
    
		public Dept this[int index] {
			get {
				// The cast fails with InvalidCastException if a non-Dept object was stored through
				// the base Add(object).
				return (Dept) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}
}
