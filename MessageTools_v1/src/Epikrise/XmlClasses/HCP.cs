/*
 * Maps the HCP element for the XmlSerializer. The public double-underscore fields carry the
 * element attributes and set the child order, while the XmlIgnore properties expose the same data
 * to code. Tele addresses are not a field of this class: TeleAddressCollection and
 * TeleAddressEnumerator both go through Address.__TeleAddressCollection, so nothing happens until
 * an Address is present. The enumerator is cached in a private field, and the Address and
 * TeleAddressCollection setters clear that cache so the next read starts on the current
 * collection.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
	
	
    /// <summary>
    /// A health care party: an institution or professional with an address. The tele addresses are
    /// reached through the nested Address rather than stored directly.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute("HCP", IsNullable=false)]
    public class HCP : IAddressParent, ITeleAddressCollectionParent, IInstParent, IHCProfParent
    {

        /// <summary>
        /// Cached enumerator over Address.__TeleAddressCollection.
        /// </summary>
        private System.Collections.IEnumerator _teleAddressEnumerator;

        /// <summary>
        /// Fields serialize in declaration order: Inst, HCProf, MedSpecialty, the two party ids,
        /// then Address. Because IsNullable is false, a field left null is left out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Inst", Type = typeof(Inst), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Inst __Inst;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "HCProf", Type = typeof(HCProf), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public HCProf __HCProf;
        
        /// <summary>
        /// MedSpecialty uses the shared Kith CV class rather than a type from this namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "MedSpecialty", Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __MedSpecialty;
        
        /// <summary>
        /// The two party ids are separate plain strings, so either can be set without the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "PartyIdByRequester", DataType="string", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __PartyIdByRequester;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "PartyIdByServProv", DataType="string", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string __PartyIdByServProv;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Address", Type = typeof(Address), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Address __Address;

        /// <summary>
        /// The properties are XmlIgnore so each value is written once, through its backing field.
        /// Neither accessor checks its value, so null passes straight through.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Inst Inst
        {
            get
            {
                return __Inst;
            }
            set
            {
                __Inst = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public HCProf HCProf
        {
            get
            {
                return __HCProf;
            }
            set
            {
                __HCProf = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public Address Address
        {
            get
            {
                return __Address;
            }
            set
            {
                __Address = value;
                // Clearing the cache makes the next TeleAddressEnumerator read build a fresh
                // enumerator over the new Address. Writing __Address directly skips this, so the
                // cached enumerator keeps walking the previous address's collection.
                _teleAddressEnumerator = null;
            }
        }

        /// <summary>
        /// The tele addresses live on Address. Without an Address, get returns null and set is
        /// silently dropped, so assign Address first.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public URLCollection TeleAddressCollection
        {
            get
            {
                if (__Address == null)
                {
                    return null;
                }
                return __Address.__TeleAddressCollection;
            }
            set
            {
                // The cache is cleared only when the value is actually stored. With no Address,
                // both the value and the cache stay as they were.
                if (__Address != null)
                {
                    __Address.__TeleAddressCollection = value;
                    _teleAddressEnumerator = null;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator TeleAddressEnumerator
        {
            get
            {
                // Both the address and its collection are checked, because either can be null
                // after deserialization.
                if (__Address == null)
                {
                    return null;
                }
                if (__Address.__TeleAddressCollection == null)
                {
                    return null;
                }
                // Created once; replacing Address or its collection here starts a new one.
                if (_teleAddressEnumerator == null)
                {
                    // Every caller gets this one instance. Once a loop has run it to the end, the
                    // next reader needs Reset to walk the addresses again. Changing
                    // Address.__TeleAddressCollection directly does not clear this cache.
                    _teleAddressEnumerator = __Address.__TeleAddressCollection.GetEnumerator();
                }
                return _teleAddressEnumerator;
            }
        }
    }
} 
