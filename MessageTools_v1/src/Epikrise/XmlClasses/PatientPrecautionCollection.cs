/*
 * Keeps PatientPrecaution items in an ArrayList with typed access: Add and Insert take a
 * PatientPrecaution and the indexer returns one, while the base list does the storing.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses {
    using System;
    using System.Collections;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class PatientPrecautionCollection : System.Collections.ArrayList {
        
        /// <summary>
        /// Returns the same reference it stored, so the result can be kept and edited after it is
        /// added.
        /// </summary>
        public PatientPrecaution Add(PatientPrecaution obj) {
            base.Add(obj);
            return obj;
        }
        
        public PatientPrecaution Add() {
            return this.Add(new PatientPrecaution());
        }
        
        public void Insert(int index, PatientPrecaution obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(PatientPrecaution obj) {
            base.Remove(obj);
        }
        
        public new PatientPrecaution this[int index] {
            get {
                return ((PatientPrecaution)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
