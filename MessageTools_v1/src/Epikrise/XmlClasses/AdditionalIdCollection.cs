/*
 * Holds AdditionalId objects in an ArrayList and puts typed Add, Insert, Remove and an indexer
 * over the object-typed base members. XmlSerializer takes the item type from that indexer and the
 * matching single-argument Add.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses {
    using System;
    using System.Collections;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class AdditionalIdCollection : System.Collections.ArrayList {
        
        public AdditionalId Add(AdditionalId obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends a new AdditionalId and returns it, so the caller can fill its fields in place.
        /// </summary>
        public AdditionalId Add() {
            return this.Add(new AdditionalId());
        }
        
        public void Insert(int index, AdditionalId obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(AdditionalId obj) {
            base.Remove(obj);
        }
        
        public new AdditionalId this[int index] {
            get {
                return ((AdditionalId)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
