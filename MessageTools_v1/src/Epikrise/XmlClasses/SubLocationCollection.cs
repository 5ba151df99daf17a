/*
 * Typed ArrayList wrapper for SubLocation items. Each member forwards to the base list, which
 * keeps items in the order they were added or inserted.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses {
    using System;
    using System.Collections;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class SubLocationCollection : System.Collections.ArrayList {
        
        public SubLocation Add(SubLocation obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Builds a SubLocation with its parameterless constructor and appends it, returning the
        /// new item for the caller to fill.
        /// </summary>
        public SubLocation Add() {
            return this.Add(new SubLocation());
        }
        
        public void Insert(int index, SubLocation obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(SubLocation obj) {
            base.Remove(obj);
        }
        
        public new SubLocation this[int index] {
            get {
                return ((SubLocation)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
