/*
 * Holds CopyDestRole objects in an ArrayList, with typed members so callers can add, insert,
 * remove and read them without casting.
 */
using System;
using System.Collections;
using System.ComponentModel;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.Serializable()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class CopyDestRoleCollection : System.Collections.ArrayList {
    
		public CopyDestRole Add(CopyDestRole obj) {
			base.Add(obj);
			return obj;
		}
    
		public CopyDestRole Add() {
			return Add(new CopyDestRole());
		}
    
		public void Insert(int index, CopyDestRole obj) {
			base.Insert(index, obj);
		}
    
		public void Remove(CopyDestRole obj) {
			base.Remove(obj);
		}
    
		public CopyDestRole this[int index] {
			get {
				return (CopyDestRole) base[index];
			}
			set {
				// Replaces the entry in place; the index must already exist, since setting at
				// Count throws instead of appending.
				base[index] = value;
			}
		}
	}
}
