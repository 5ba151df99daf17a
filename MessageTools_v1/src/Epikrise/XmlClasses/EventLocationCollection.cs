/*
 * Wraps ArrayList so callers can add, insert, remove and index EventLocation items without
 * casting; the base list stores them in insertion order.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses {
    using System;
    using System.Collections;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class EventLocationCollection : System.Collections.ArrayList {
        
        public EventLocation Add(EventLocation obj) {
            base.Add(obj);
            return obj;
        }
        
        public EventLocation Add() {
            return this.Add(new EventLocation());
        }
        
        public void Insert(int index, EventLocation obj) {
            base.Insert(index, obj);
        }
        
        /// <summary>
        /// ArrayList.Remove drops only the first item that equals obj by Equals, and does nothing
        /// if no item matches.
        /// </summary>
        public void Remove(EventLocation obj) {
            base.Remove(obj);
        }
        
        public new EventLocation this[int index] {
            get {
                return ((EventLocation)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
