/*
 * Keeps ReasonAsText objects in order in an ArrayList, with typed Add, Insert, Remove and indexer
 * members over the untyped base list.
 */
using System;
using System.Collections;
using System.ComponentModel;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.Serializable()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class ReasonAsTextCollection : System.Collections.ArrayList {
    
		public ReasonAsText Add(ReasonAsText obj) {
			base.Add(obj);
			return obj;
		}
    
		public ReasonAsText Add() {
			return Add(new ReasonAsText());
		}
    
		public void Insert(int index, ReasonAsText obj) {
			base.Insert(index, obj);
		}
    
		public void Remove(ReasonAsText obj) {
			base.Remove(obj);
		}
    
		public ReasonAsText this[int index] {
			get {
				// Index must be from 0 to Count - 1, and the cast fails if a non-ReasonAsText
				// object was stored through the base Add(object).
				return (ReasonAsText) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}
}
