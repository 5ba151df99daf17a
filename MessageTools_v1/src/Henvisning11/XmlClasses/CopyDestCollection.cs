/*
 * Keeps CopyDest objects in order in an ArrayList, with typed Add, Insert, Remove and indexer
 * members that cast on the way out.
 */
using System;
using System.Collections;
using System.ComponentModel;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.Serializable()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class CopyDestCollection : System.Collections.ArrayList {
    
		public CopyDest Add(CopyDest obj) {
			base.Add(obj);
			return obj;
		}
    
		/// <summary>
		/// Appends a new default CopyDest and hands back that same object for the caller to fill.
		/// </summary>
		public CopyDest Add() {
			return Add(new CopyDest());
		}
    
		public void Insert(int index, CopyDest obj) {
			base.Insert(index, obj);
		}
    
		public void Remove(CopyDest obj) {
			base.Remove(obj);
		}
    
		public CopyDest this[int index] {
			get {
				return (CopyDest) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}
}
