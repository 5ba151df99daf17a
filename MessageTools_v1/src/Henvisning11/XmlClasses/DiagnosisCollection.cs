/*
 * Holds Diagnosis objects in an ArrayList, with typed Add, Insert, Remove and indexer members over
 * the inherited untyped storage.
 */
using System;
using System.Collections;
using System.ComponentModel;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.Serializable()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class DiagnosisCollection : System.Collections.ArrayList {
    
		public Diagnosis Add(Diagnosis obj) {
			base.Add(obj);
			return obj;
		}
    
		/// <summary>
		/// Creates a Diagnosis with its parameterless constructor, appends it and returns it, so
		/// the new entry can be filled in place.
		/// </summary>
		public Diagnosis Add() {
			return Add(new Diagnosis());
		}
    
		public void Insert(int index, Diagnosis obj) {
			base.Insert(index, obj);
		}
    
		public void Remove(Diagnosis obj) {
			base.Remove(obj);
		}
    
		public Diagnosis this[int index] {
			get {
				return (Diagnosis) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}
}
