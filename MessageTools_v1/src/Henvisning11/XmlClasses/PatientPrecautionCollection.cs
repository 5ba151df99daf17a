/*
 * Holds PatientPrecaution objects in an ArrayList, with typed members so callers get
 * PatientPrecaution back from the indexer without casting.
 */
using System;
using System.Collections;
using System.ComponentModel;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.Serializable()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class PatientPrecautionCollection : System.Collections.ArrayList {
    
		public PatientPrecaution Add(PatientPrecaution obj) {
			base.Add(obj);
			return obj;
		}
    
		public PatientPrecaution Add() {
			return Add(new PatientPrecaution());
		}
    
		/// <summary>
		/// Index may be 0 to Count inclusive; inserting shifts later precautions up by one
		/// position.
		/// </summary>
		public void Insert(int index, PatientPrecaution obj) {
			base.Insert(index, obj);
		}
    
		public void Remove(PatientPrecaution obj) {
			base.Remove(obj);
		}
    
		public PatientPrecaution this[int index] {
			get {
				return (PatientPrecaution) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}
}
