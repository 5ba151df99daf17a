/*
 * Holds PatRelHCP objects in an ArrayList, with typed members so callers add, insert, remove and
 * read them without casting.
 */
using System;
using System.Collections;
using System.ComponentModel;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.Serializable()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class PatRelHCPCollection : System.Collections.ArrayList {
    
		public PatRelHCP Add(PatRelHCP obj) {
			base.Add(obj);
			return obj;
		}
    
		/// <summary>
		/// Appends a new default PatRelHCP and returns that same instance, so the caller can fill
		/// it after it is already listed.
		/// </summary>
		public PatRelHCP Add() {
			return Add(new PatRelHCP());
		}
    
		public void Insert(int index, PatRelHCP obj) {
			base.Insert(index, obj);
		}
    
		public void Remove(PatRelHCP obj) {
			base.Remove(obj);
		}
    
		public PatRelHCP this[int index] {
			get {
				return (PatRelHCP) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}
}
