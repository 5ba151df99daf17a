/*
 * Keeps PatRelInst objects in order in an ArrayList, with typed Add, Insert, Remove and indexer
 * members over the untyped storage.
 */
using System;
using System.Collections;
using System.ComponentModel;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.Serializable()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class PatRelInstCollection : System.Collections.ArrayList {
    
		public PatRelInst Add(PatRelInst obj) {
			base.Add(obj);
			return obj;
		}
    
		public PatRelInst Add() {
			return Add(new PatRelInst());
		}
    
		public void Insert(int index, PatRelInst obj) {
			base.Insert(index, obj);
		}
    
		public void Remove(PatRelInst obj) {
			base.Remove(obj);
		}
    
		public PatRelInst this[int index] {
			get {
				return (PatRelInst) base[index];
			}
			set {
				// Replaces an existing slot only; an index at or past Count throws rather than
				// appending.
				base[index] = value;
			}
		}
	}
}
