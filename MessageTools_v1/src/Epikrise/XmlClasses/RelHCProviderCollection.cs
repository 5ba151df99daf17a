/*
 * Gives InfItem's repeated RelHCProvider elements a typed list: XmlSerializer adds each element it
 * reads through Add(RelHCProvider), and on writing it reads the items back through the typed
 * indexer.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses {
    using System;
    using System.Collections;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class RelHCProviderCollection : System.Collections.ArrayList {
        
        public RelHCProvider Add(RelHCProvider obj) {
            base.Add(obj);
            return obj;
        }
        
        public RelHCProvider Add() {
            return this.Add(new RelHCProvider());
        }
        
        public void Insert(int index, RelHCProvider obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(RelHCProvider obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// The setter takes a RelHCProvider, so assigning by index cannot store another type,
        /// though the inherited object-typed members can.
        /// </summary>
        public new RelHCProvider this[int index] {
            get {
                return ((RelHCProvider)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
