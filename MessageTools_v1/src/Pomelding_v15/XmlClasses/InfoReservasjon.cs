/*
 * Wraps one list of reservation wishes that XmlSerializer reads and writes as repeated
 * ReservasjonOnske elements, and lets callers use the wrapper itself like a list. Count, the
 * indexer, Add, Clear, both Remove overloads and GetEnumerator all go through the
 * ReservasjonOnskeCollection property. That property's getter creates the list on first use, so
 * none of these members meets a null list. ReservasjonOnskeEnum is the only member that reads the
 * field directly.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses {
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.ComponentModel;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

    /// <remarks/>
	[System.Xml.Serialization.XmlRootAttribute("InfoReservasjon", IsNullable=false)]
	[System.Serializable()]
    public class InfoReservasjon {
        /// <summary>
        /// Kept between calls and passed by ref to CollectionHelper, so the helper can assign to
        /// it.
        /// </summary>
        private System.Collections.IEnumerator _reservasjonOnskeEnum;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(ReservasjonOnske), ElementName="ReservasjonOnske", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.ReservasjonOnskeCollection __ReservasjonOnskeCollection;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator ReservasjonOnskeEnum {
            get {
                // Uses the field, not the property, so it does not create the list;
                // CollectionHelper receives null when no wishes exist.
                return global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.__ReservasjonOnskeCollection, ref _reservasjonOnskeEnum);
            }
        }
        
        /// <remarks/>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            // With DispId -4 (DISPID_NEWENUM) on this method, COM clients can enumerate the
            // wrapper; calling it creates an empty list first if none exists.
            return this.ReservasjonOnskeCollection.GetEnumerator();
        }
        
        /// <remarks/>
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.ReservasjonOnske Add(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.ReservasjonOnske obj) {
            // Goes through the property, so adding to a freshly constructed wrapper works without
            // any setup.
            return this.ReservasjonOnskeCollection.Add(obj);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.ReservasjonOnske this[int index] {
            get {
                // Any index check is left to the collection's own indexer.
                return this.ReservasjonOnskeCollection[index];
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                // Reading Count on a new wrapper creates an empty list in the serialized field as
                // a side effect.
                return this.ReservasjonOnskeCollection.Count;
            }
        }

        /// <remarks/>
        public void Clear() {
            this.ReservasjonOnskeCollection.Clear();
        }
        
        /// <remarks/>
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.ReservasjonOnske Remove(int index) {
            // The item is fetched first so it can be returned to the caller; removal then goes by
            // the object itself, not by its position.
            global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.ReservasjonOnske obj =  this.ReservasjonOnskeCollection[index];
            this.ReservasjonOnskeCollection.Remove(obj);
            return obj;
        }
        
        /// <remarks/>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)(this.ReservasjonOnskeCollection)).Remove(obj);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.ReservasjonOnskeCollection ReservasjonOnskeCollection {
            get {
                if (this.__ReservasjonOnskeCollection == null) {
                    // Lazy creation here is what lets every list member above skip null checks.
                    this.__ReservasjonOnskeCollection = new global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.ReservasjonOnskeCollection();
                }
                return this.__ReservasjonOnskeCollection;
            }
            set {
                // Null is accepted; the next read through this property creates a new empty list.
                this.__ReservasjonOnskeCollection = value;
            }
        }
    }
}
