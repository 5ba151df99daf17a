/*
 * Keeps InfItem objects in order in an ArrayList, with typed members so callers read InfItem back
 * without casting.
 */
using System;
using System.Collections;
using System.ComponentModel;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.Serializable()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class InfItemCollection : System.Collections.ArrayList {
    
		public InfItem Add(InfItem obj) {
			base.Add(obj);
			return obj;
		}
    
		public InfItem Add() {
			return Add(new InfItem());
		}
    
		public void Insert(int index, InfItem obj) {
			base.Insert(index, obj);
		}
    
		/// <summary>
		/// Removes only the first element that Equals obj; it does nothing if no element matches.
		/// </summary>
		public void Remove(InfItem obj) {
			base.Remove(obj);
		}
    
		public InfItem this[int index] {
			get {
				return (InfItem) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}
}
