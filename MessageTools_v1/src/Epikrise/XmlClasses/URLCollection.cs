/*
 * Holds URL items from the Kith namespace in an ArrayList with typed Add, Insert, Remove and
 * indexer, so XmlSerializer and callers see URL elements instead of plain objects. Every member
 * spells out the type with its full namespace, which binds it to the Kith URL whatever the using
 * directives bring into scope.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses {
    using System;
    using System.Collections;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    
    
    [System.SerializableAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class URLCollection : System.Collections.ArrayList {
        
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL Add(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends a new Kith URL created with its parameterless constructor and returns it for the
        /// caller to fill.
        /// </summary>
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL Add() {
            return this.Add(new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL());
        }
        
        public void Insert(int index, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// The getter casts, so reading an item that is not a URL throws InvalidCastException, and
        /// an index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL this[int index] {
            get {
                return ((Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
