/*
 * Maps a PatientRelParty XML element with a relation, a name, an identifier string and one
 * Address. Its tele address list has no field of its own: TeleAddressCollection and
 * TeleAddressEnumerator reach into Address.__TeleAddressCollection, so both depend on an Address
 * being present. The enumerator cached in _teleAddressEnumerator is cleared whenever the Address
 * or that list is replaced through these properties.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses {
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;

    using System.ComponentModel;
    


    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="PatientRelParty", IsNullable=false)]
    public class PatientRelParty: IAddressParent, ITeleAddressCollectionParent {

        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Relation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Relation;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string /* xsd:string */ __Name;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="RelPartyOffId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string /* xsd:string */ __RelPartyOffId;
        
        [XmlElement(typeof(Address), ElementName="Address", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Address __Address;

        /// <summary>
        /// The setter clears the cached enumerator because the tele list lives inside the Address;
        /// without this, swapping the Address would leave an enumerator over the old Address's
        /// list.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Address Address {
            get {
                return __Address;
            }
            set {
                __Address = value;
                _teleAddressEnumerator = null;
            }
        }

		/// <summary>
		/// With no Address, the getter returns null and the setter discards the value without
		/// creating an Address. Set Address first: assigning a list to a party whose Address is
		/// null leaves TeleAddressCollection still null.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public URLCollection TeleAddressCollection {
			get {
				if (__Address == null) {
					return null;
				}
				return __Address.__TeleAddressCollection;
			}
			set {
				if (__Address != null) {
					__Address.__TeleAddressCollection = value; 
					_teleAddressEnumerator = null;
				}
			}
		}
        
        /// <summary>
        /// Returns null when either the Address or its collection is missing. Otherwise one
        /// enumerator is cached and reused across calls until either is replaced here.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IEnumerator TeleAddressEnumerator {
            get {
			    if(__Address == null)
				    return null;
			    if(__Address.__TeleAddressCollection==null)
				    return null;
                // The cache is not checked against the current Address list. A list set directly
                // on __Address after the first read is not picked up until the cache is cleared
                // through Address or TeleAddressCollection.
                if (_teleAddressEnumerator == null)
                    _teleAddressEnumerator = __Address.__TeleAddressCollection.GetEnumerator();
                return _teleAddressEnumerator;
            }
        }

        private IEnumerator _teleAddressEnumerator;
	}
}
