/*
 * Maps an Address element to fields that XmlSerializer reads and writes: a CS-typed Type, three
 * strings, three more CS-typed values and a repeated TeleAddress list. Only the list has
 * accessors; every other value is set and read through its public field. TeleAddressCollection
 * wraps the list field, and TeleAddressEnumerator hands out one cached enumerator over it, created
 * on the first request. A null field is left out of the output, and a missing element leaves its
 * field null.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses {
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using System.Collections;
    using System.Xml;
    
    
    /// <summary>
    /// XmlRoot sets the element name used when an Address is serialized on its own rather than as a
    /// child of another object.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Address", IsNullable=false)]
    public class Address: ITeleAddressCollectionParent {
        #region Private Members
        /// <summary>
        /// The Type element maps to a CS object, so its content and any checks belong to CS, not to
        /// this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Type", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="StreetAdr", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __StreetAdr;

        /// <summary>
        /// PostalCode is kept as a string, so leading zeros and letters survive unchanged; no
        /// format check is made.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PostalCode", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __PostalCode;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="City", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __City;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="County", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __County;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Country", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Country;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="CityDistr", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __CityDistr;

        /// <summary>
        /// An XmlElement attribute on a collection field makes the serializer flatten it. Each URL
        /// item is written as its own TeleAddress sibling element with no wrapper, and each
        /// TeleAddress element read becomes one item of the collection.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL), ElementName="TeleAddress", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public URLCollection __TeleAddressCollection;
        #endregion

        #region Accessors
        [System.Xml.Serialization.XmlIgnore()]
        public URLCollection TeleAddressCollection {
            get {
                return __TeleAddressCollection;
            }
            set {
                __TeleAddressCollection = value;
            }
        }

        /// <summary>
        /// Cached enumerator shared by every read of TeleAddressEnumerator. Once created it is
        /// kept, and nothing in this class clears it, not even the TeleAddressCollection setter.
        /// </summary>
        private System.Collections.IEnumerator _teleAddressEnumerator = null;
        /// <summary>
        /// Returns null while the list field is null. Otherwise the first call creates an
        /// enumerator over the current list, and later calls return that same object, so its
        /// position carries over between callers: after one caller has called MoveNext twice, the
        /// next MoveNext by anyone gives the third item. XmlIgnore keeps this property out of the
        /// XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator TeleAddressEnumerator {
            get {
                if ((null == __TeleAddressCollection)) {
                    return null;
                }
                if ((null == _teleAddressEnumerator)) {
                    _teleAddressEnumerator = __TeleAddressCollection.GetEnumerator();
                }
                return _teleAddressEnumerator;
            }
        }
        #endregion

        #region Functions
        #endregion
    }
}
