/*
 * Maps a Patient XML element: scalar fields for sex, birth and death dates, name and several
 * identifiers, plus four repeated child lists and one Address. For each list, an XmlIgnore
 * property exposes the field, and a matching enumerator property creates one enumerator on first
 * read, caches it in a private field and returns that same object on every later read. Assigning a
 * new list through the property clears the cache, so the next read enumerates the new list. Only
 * the double-underscore fields reach the XML; the wrapper properties are never serialized.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses {
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;

    using System.ComponentModel;
    


    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Patient", IsNullable=false)]
    public class Patient: IAddressParent, IAdditionalIdCollectionParent, IPatientRelPartyCollectionParent, IPatRelHCPCollectionParent {
        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Sex", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Sex;
        
        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="DateOfBirth", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __DateOfBirth;
        
        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="DateOfDeath", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __DateOfDeath;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string /* xsd:string */ __Name;
        
        /// <summary>
        /// IdByServProvider, IdByRequester and OffId are independent strings, and nothing here
        /// requires TypeOffId to be set when OffId is, or the reverse.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="IdByServProvider", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string /* xsd:string */ __IdByServProvider;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="IdByRequester", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string /* xsd:string */ __IdByRequester;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="OffId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string /* xsd:string */ __OffId;
        
        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="TypeOffId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __TypeOffId;
        
        /// <summary>
        /// Each collection field is written as a run of item elements named by its attribute, with
        /// no wrapper; a null field and an empty collection both produce no elements.
        /// </summary>
        [XmlElement(typeof(PatientPrecaution), ElementName="PatientPrecaution", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public PatientPrecautionCollection __PatientPrecautionCollection;
        
        [XmlElement(typeof(PatientRelParty), ElementName="PatientRelParty", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public PatientRelPartyCollection __PatientRelPartyCollection;
        
        [XmlElement(typeof(PatRelHCP), ElementName="PatRelHCP", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public PatRelHCPCollection __PatRelHCPCollection;
        
        [XmlElement(typeof(AdditionalId), ElementName="AdditionalId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public AdditionalIdCollection __AdditionalIdCollection;
        
        [XmlElement(typeof(Address), ElementName="Address", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Address __Address;

        /// <summary>
        /// The setter clears _additionalIdEnumerator so that an enumerator over the previous list
        /// is not handed out after a replacement. Assigning __AdditionalIdCollection directly skips
        /// this step and leaves the old cached enumerator in place.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AdditionalIdCollection AdditionalIdCollection {
            get {
                return __AdditionalIdCollection;
            }
            set {
                __AdditionalIdCollection = value;
                _additionalIdEnumerator = null;
            }
        }
        
        /// <summary>
        /// Returns null, not an empty enumerator, when there is no list, so callers must check
        /// before calling MoveNext. Otherwise the enumerator is shared: if one caller advances it
        /// past two items, the next read returns the same object still positioned after those two.
        /// A fresh pass needs Reset on it or a list assigned through AdditionalIdCollection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IEnumerator AdditionalIdEnumerator {
            get {
                if(__AdditionalIdCollection == null)
                    return null;
                if (_additionalIdEnumerator == null)
                    _additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
                return _additionalIdEnumerator;
            }
        }
        
        /// <summary>
        /// A plain pass-through; unlike the list properties, it has no cached enumerator to clear.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Address Address {
            get {
                return __Address;
            }
            set {
                __Address = value;
            }
        }
        
        /// <summary>
        /// Follows the same reset rule as AdditionalIdCollection: the setter drops
        /// _patientPrecautionEnumerator, so the next PatientPrecautionEnumerator read starts on the
        /// new list.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses.PatientPrecautionCollection PatientPrecautionCollection {
            get {
                return __PatientPrecautionCollection;
            }
            set {
                __PatientPrecautionCollection = value;
                _patientPrecautionEnumerator = null;
            }
        }
        
        /// <summary>
        /// Works like AdditionalIdEnumerator: null without a list, otherwise one enumerator that is
        /// created once and shared between reads.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IEnumerator PatientPrecautionEnumerator {
            get {
                if(__PatientPrecautionCollection == null)
                    return null;
                if (_patientPrecautionEnumerator == null)
                    _patientPrecautionEnumerator = __PatientPrecautionCollection.GetEnumerator();
                return _patientPrecautionEnumerator;
            }
        }
        
        /// <summary>
        /// Declared ahead of its list property but behaves the same way: null when there is no
        /// list, otherwise one cached enumerator that only the PatientRelPartyCollection setter
        /// clears.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IEnumerator PatientRelPartyEnumerator {
            get {
                if(__PatientRelPartyCollection == null)
                    return null;
                if (_patientRelPartyEnumerator == null)
                    _patientRelPartyEnumerator = __PatientRelPartyCollection.GetEnumerator();
                return _patientRelPartyEnumerator;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses.PatientRelPartyCollection PatientRelPartyCollection {
            get {
                return __PatientRelPartyCollection;
            }
            set {
                __PatientRelPartyCollection = value;
                _patientRelPartyEnumerator = null;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IEnumerator PatRelHCPEnumerator {
            get {
                if(__PatRelHCPCollection == null)
                    return null;
                if (_patRelHCPEnumerator == null)
                    _patRelHCPEnumerator = __PatRelHCPCollection.GetEnumerator();
                return _patRelHCPEnumerator;
            }
        }
        
        /// <summary>
        /// Replacing the list here resets _patRelHCPEnumerator; a list assigned straight to
        /// __PatRelHCPCollection keeps whatever enumerator was cached before.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses.PatRelHCPCollection PatRelHCPCollection {
            get {
                return __PatRelHCPCollection;
            }
            set {
                __PatRelHCPCollection = value;
                _patRelHCPEnumerator = null;
            }
        }

        /// <summary>
        /// Each of the four cache fields belongs to one list and stays null until its enumerator
        /// property is first read while that list is set. They are private, so XmlSerializer
        /// ignores them.
        /// </summary>
        private IEnumerator _additionalIdEnumerator;

        private IEnumerator _patientPrecautionEnumerator;

        private IEnumerator _patientRelPartyEnumerator;

        private IEnumerator _patRelHCPEnumerator;
    }
}
