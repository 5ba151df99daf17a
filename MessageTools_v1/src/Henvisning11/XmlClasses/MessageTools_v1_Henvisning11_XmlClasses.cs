namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
    # region Modifier

    /// <summary>
    /// Henvisning11
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot(ElementName = "Modifier", IsNullable = false)]
    public class Modifier
    {
        /// <summary>
        /// Holds the single enumerator handed out by ValueEnum. It is passed by reference to
        /// CollectionHelper, so every read of ValueEnum can return this same instance instead of a
        /// fresh one.
        /// </summary>
        private System.Collections.IEnumerator _valueEnum;

        /// <summary>
        /// The name of the modifier.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "Name", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Name;

        /// <summary>
        /// The value to register the modifier. For code all codes used in CodeSystem is allowed. Plain text is regarded as a integrity breach.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName = "Value", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.CVCollection __ValueCollection;

        /// <summary>
        /// IEnumerator for Value-collection item.
        /// </summary>
        /// <remarks>
        /// This enumerator is read only.
        /// </remarks>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator ValueEnum
        {
            get
            {
                // ValueEnum reads the collection through the ValueCollection property, not the
                // field. Both return the same reference, so the result is the same either way.
                return
                    Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(
                        this.ValueCollection,
                        ref _valueEnum);
            }
        }
        /// <summary>
        /// Vector containing all items of ValueCollection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.CVCollection ValueCollection
        {
            // The collection and its wrapper property share one field. Items added through either
            // are serialized as repeated "Value" elements, with no wrapper element around them.
            get { return __ValueCollection; }
            set {__ValueCollection = value; }
        }
    }
    #endregion Modifier

    #region Patient

    /// <summary>
    /// Opplysninger om pasienten.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot(ElementName = "Patient", IsNullable = false)]
    public class Patient : IAddressParent, IConsentParent, IAdditionalIdCollectionParent
    {
        /// <summary>
        /// Each of these fields caches one enumerator for its collection. Every caller of the
        /// matching property gets the same instance, so the current position is shared between
        /// callers. A caller that needs to start from the beginning must call Reset first.
        /// </summary>
        private System.Collections.IEnumerator _patientPrecautionEnumerator;
        private System.Collections.IEnumerator _infItemEnum;
        private System.Collections.IEnumerator _patRelHCPEnumerator;
        private System.Collections.IEnumerator _needTranslatorEnumerator;
        private System.Collections.IEnumerator _patRelpersonEnumerator;
        private System.Collections.IEnumerator _patRelinstEnumerator;
        private System.Collections.IEnumerator _additionalIdEnumerator;

        /// <summary>
        /// Angir hvilket grunnlag for betaling av helsetjenesten pasienten har.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "BasisForHealthServices", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __BasisForHealthServices;

        /// <summary>
        /// Pasientens kjønn.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "Sex", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Sex;

        /// <summary>
        /// Dato for pasientens fødsel
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName = "DateOfBirth", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __DateOfBirth;

        /// <summary>
        /// Dato for dødsdato.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName = "DateOfDeath", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __DateOfDeath;

        /// <summary>
        /// Plain strings are written as xs:string elements. A null value writes no element, because
        /// IsNullable is false.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Name", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;

        /// <summary>
        /// Same mapping as Name: a null value leaves out the IdByRequester element.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "IdByRequester", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __IdByRequester;

        /// <summary>
        /// The public id is kept as a string. TypeOffId below says which kind of id it is, so the
        /// two fields are meant to be set together.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "OffId", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __OffId;

        /// <summary>
        /// Angir hvilken type offentlig ID som er brukt som pasient-ID.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "TypeOffId", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __TypeOffId;

        /// <summary>
        /// Informasjon knyttet opp mot spesielle forholdsregler som kan/bør tas oppmerksomt på ved flyt av pasienten. 
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(PatientPrecaution), ElementName = "PatientPrecaution", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.PatientPrecautionCollection __PatientPrecautionCollection;

        /// <summary>
        /// Informasjon om pasientens inntak og bruk av rusmidler 
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(InfItem), ElementName = "InfItem", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.InfItemCollection __InfItemCollection;

        /// <summary>
        /// Spesifikasjon av pasientens relasjon til helsepersonell. 
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(PatRelHCP), ElementName = "PatRelHCP", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.PatRelHCPCollection __PatRelHCPCollection;

        /// <summary>
        /// Angir informasjon knyttet til den enkelte person som er pasientens tolk/skriveassistent. 
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.AssistertKommunikasjon), ElementName = "AssistertKommunikasjon", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.AssistertKommunikasjonCollection __AssistertKommunikasjonCollection;

        /// <summary>
        /// Angir informasjon knyttet til den enkelte person som er pasientens pårørende. 
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.ParorendeForesatt), ElementName = "ParorendeForesatt", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.ParorendeForesattCollection __ParorendeForesattCollection;

        /// <summary>
        /// Informasjon om hvilken type kontaktperson som det vises til, vedkommendes rolle og eventuell relasjon til aktuell pasient og/eller tjenestemottaker. 
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(ContactPerson), ElementName = "ContactPerson", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.ContactPersonCollection __ContactPersonCollection;

        /// <summary>
        /// Angir pasientens relasjon til en helseinstitusjon. 
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(PatRelInst), ElementName = "PatRelInst", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.PatRelInstCollection __PatRelInstCollection;

        /// <summary>
        /// Information about the persons consent.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Consent), ElementName = "Consent", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.Consent __Consent;

        /// <summary>
        /// Used for ID-numbers that do not follow standard. Example NAV file number.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(AdditionalId), ElementName = "AdditionalId", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.AdditionalIdCollection __AdditionalIdCollection;

        /// <summary>
        /// Pasienten population registration address.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.Address), ElementName = "Address", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.Address __Address;
        /// <summary>
        /// Address information. When it's the population registration address, use tag "type" with value "POPULATIONREGISTRATION".
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.Address Address
        {
            // The population registration address is told apart by its type tag, as the summary
            // above says. This property only stores and returns the reference.
            get { return __Address; }
            set {__Address = value; }
        }
        /// <summary>
        /// Information about the persons consent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.Consent Consent
        {
            get { return __Consent; }
            set {__Consent = value; }
        }
        /// <summary>
        /// Informasjon om spesielle forholdsregler som kan/bør tas oppmerksomt på ved flyt av pasienten. 
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.PatientPrecautionCollection PatientPrecautionCollection
        {
            // Replacing the collection here does not clear _patientPrecautionEnumerator. Once that
            // enumerator has been created, PatientPrecautionEnumerator keeps returning the one
            // built over the earlier collection.
            get { return __PatientPrecautionCollection; }
            set {__PatientPrecautionCollection = value; }
        }
        /// <summary>
        /// IEnumerator for PatientPrecaution-collection item.
        /// </summary>
        /// <remarks>
        /// This enumerator is read only.
        /// </remarks>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator PatientPrecautionEnumerator
        {
            get
            {
                // With no collection set, the property returns null rather than an empty
                // enumerator. Callers must check for null before calling MoveNext.
                if (__PatientPrecautionCollection == null)
                {
                    return null;
                }
                // The enumerator is created lazily, on the first read after a collection exists.
                // After that the cached instance is returned, whatever happens to the field.
                if (_patientPrecautionEnumerator == null)
                {
                    _patientPrecautionEnumerator = __PatientPrecautionCollection.GetEnumerator();
                }
                return _patientPrecautionEnumerator;
            }
        }
        /// <summary>
        /// IEnumerator for InfItem-collection item.
        /// </summary>
        /// <remarks>
        /// This enumerator is read only.
        /// </remarks>
        public System.Collections.IEnumerator InfItemEnum
        {
            // Unlike its neighbours, this property has no XmlIgnore attribute. It has only a
            // getter and a non-collection type, so the serializer does not write it.
            get
            {
                // The field is read directly, and the cache slot is passed by reference so the
                // helper can create the enumerator and keep it.
                return
                    Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(
                        this.__InfItemCollection,
                        ref _infItemEnum);
            }
        }
        /// <summary>
        /// IEnumerator for PatRelHCP-collection item.
        /// </summary>
        /// <remarks>
        /// This enumerator is read only.
        /// </remarks>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator PatRelHCPEnumerator
        {
            get
            {
                // A null collection gives a null enumerator, the same rule as the other
                // hand-written enumerators in this class.
                if (__PatRelHCPCollection == null)
                {
                    return null;
                }
                // The enumerator is cached on first use. Replacing the collection through
                // PatRelHCPCollection does not refresh it.
                if (_patRelHCPEnumerator == null)
                {
                    _patRelHCPEnumerator = __PatRelHCPCollection.GetEnumerator();
                }
                return _patRelHCPEnumerator;
            }
        }
        /// <summary>
        /// Spesifikasjon av pasientens relasjon til helsepersonell. 
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.PatRelHCPCollection PatRelHCPCollection
        {
            // This property does not touch _patRelHCPEnumerator, so an enumerator taken earlier
            // still walks the old collection.
            get { return __PatRelHCPCollection; }
            set {__PatRelHCPCollection = value; }
        }
        /// <summary>
        /// IEnumerator for PatRelinst-collection item.
        /// </summary>
        /// <remarks>
        /// This enumerator is read only.
        /// </remarks>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator PatRelinstEnumerator
        {
            get
            {
                // The enumerator is built over the PatRelInst field. This class shows no wrapper
                // property for that field, so the field itself is the only way to set it.
                if (__PatRelInstCollection == null)
                {
                    return null;
                }
                // The enumerator is created once and reused for as long as this object lives.
                if (_patRelinstEnumerator == null)
                {
                    _patRelinstEnumerator = __PatRelInstCollection.GetEnumerator();
                }
                return _patRelinstEnumerator;
            }
        }
        /// <summary>
        /// Used for ID-numbers that do not follow standard.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.AdditionalIdCollection AdditionalIdCollection
        {
            // Setting a new collection leaves _additionalIdEnumerator as it was.
            get { return __AdditionalIdCollection; }
            set {__AdditionalIdCollection = value; }
        }
        /// <summary>
        /// AdditionalId-collection item enumerator - read only
        /// </summary>
        /// <remarks>
        /// This enumerator is read only.
        /// </remarks>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator AdditionalIdEnumerator
        {
            get
            {
                // Returns null when no additional ids are present, rather than an empty
                // enumerator.
                if (__AdditionalIdCollection == null)
                {
                    return null;
                }
                // The enumerator is cached after the first read. Its position is shared by all
                // callers.
                if (_additionalIdEnumerator == null)
                {
                    _additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
                }
                return _additionalIdEnumerator;
            }
        }
    }
    #endregion Patient

    #region PatRelHCP
    /// <summary>
    /// Sporsel
    /// Spesifikasjon av pasientens relasjon til helsepersonell.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot(ElementName = "PatRelHCP", IsNullable = false)]
    public class PatRelHCP : IHCPParent
    {
        /// <summary>
        /// Sporsel
        /// Angir hvilken type relasjon (relasjonsrolle), for eksempel "primærlege" eller "fastlege", pasienten har til helsepersonellet.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "Relation", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Relation;

        /// <summary>
        /// Sporsel
        /// Angir når relasjonen til aktuell helsepersonell ble satt i verk.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName = "StartDateTime", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __StartDateTime;

        /// <summary>
        /// Sporsel
        /// Angir når relasjonen til aktuell helsepersonell ble avsluttet.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName = "EndDateTime", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __EndDateTime;

        /// <summary>
        /// Sporsel
        /// Opplysninger om helsepersonellet.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.HCP), ElementName = "HCP", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.HCP __HCP;

        /// <summary>
        /// Sporsel
        /// Opplysninger om helsepersonellet.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.HCP Hcp
        {
            // Hcp and __HCP are the same storage. The property carries XmlIgnore so the element is
            // not written twice.
            get { return __HCP; }
            set {__HCP = value; }
        }
    }
    #endregion PatRelHCP
    #region HCPersonCollection
    /// <summary>
    /// Collection (ArrayList) of HCPerson.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class HCPersonCollection : System.Collections.ArrayList
    {
        #region Public methods

        /// <summary>
        /// Adds obj to collection.
        /// </summary>
        /// <param name="obj">Object to add</param>
        /// <returns>The item</returns>
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.HCPerson Add(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.HCPerson obj)
        {
            // The typed Add returns the item it was given. This lets a caller build the item and
            // fill it in one expression.
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Adds a new item to collection.
        /// </summary>
        /// <returns>Ref to the new item</returns>
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.HCPerson Add()
        {
            // Adds a newly constructed HCPerson and returns it, so the caller fills in the item
            // after it is already in the list.
            return Add(new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.HCPerson());
        }

        /// <summary>
        /// Inserts obj at index.
        /// </summary>
        /// <param name="index">Item index</param>
        /// <param name="obj">Item to add</param>
        public void Insert(int index, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.HCPerson obj)
        {
            // The typed Insert only narrows the parameter type. Index rules and exceptions are the
            // ones of ArrayList.Insert.
            base.Insert(index, obj);
        }
        /// <summary>
        /// Removes obj from collection.
        /// </summary>
        /// <param name="obj">Item to remove</param>
        public void Remove(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.HCPerson obj)
        {
            // The cast to object sends the call to ArrayList.Remove(object) rather than back into
            // this overload, which would recurse without end. Removal uses ArrayList equality and
            // removes only the first match. If the item is not present, nothing happens.
            base.Remove((object)obj);
        }
        #endregion
        #region Indexers

        /// <summary>
        /// Accesses one item in the collection.
        /// </summary>
        public new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.HCPerson this[int index]
        {
            // The getter casts the stored object to HCPerson. If an item of another type was added
            // through a plain ArrayList reference, reading it here throws InvalidCastException.
            get
            {
                return (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.HCPerson) base[index];
            }
            // The indexer is declared with "new", so it hides the base indexer. Code that holds
            // the list as an ArrayList uses the untyped base indexer and bypasses this typed one.
            set
            {
                base[index] = (object)value;
            }
        }
        #endregion
    }
    #endregion HCPersonCollection

    #region ReasonAsText
    /// <summary>
    /// Sporsel
    /// Referral reason in free text.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot(ElementName = "ReasonAsText", IsNullable = false)]
    public class ReasonAsText : ITextCodeCollectionParent
    {
        /// <summary>
        /// Holds the enumerator shared by every read of TextCodeEnumerator.
        /// </summary>
        private System.Collections.IEnumerator _textCodeEnum;

        /// <summary>
        /// The heading for the free text.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "Heading", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Heading;

        /// <summary>
        /// The free-text reason as a string element. A null value leaves out the element.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "TextResultValue", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __TextResultValue;

        /// <summary>
        /// The amount of text that makes out the free text result.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName = "TextCode", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.CVCollection __TextCodeCollection;
        /// <summary>
        /// Sporsel
        /// The amount of text that makes out the free text result.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.ArrayList TextCodeCollection
        {
            // The getter returns the stored CVCollection typed as ArrayList, so callers see it
            // without the CV-specific members.
            get { return __TextCodeCollection; }
            // The setter does not store the given list. It goes through CollectionHelper.Copy into
            // the CVCollection field, which lets any ArrayList be assigned even though the field
            // is a CVCollection.
            set {Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.CVCollection>(value,  ref __TextCodeCollection); }
        }
        /// <summary>
        /// IEnumerator for TextCode-collection item.
        /// </summary>
        /// <remarks>
        /// This enumerator is read only.
        /// </remarks>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator TextCodeEnumerator
        {
            get
            {
                // The enumerator reads the field, which is the one the setter above writes into
                // through Copy.
                return
                    Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(
                        this.__TextCodeCollection,
                        ref _textCodeEnum);
            }
        }
    }
    #endregion ReasonAsText

    #region Requester
    /// <summary>
    /// Initiativetaker
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot(ElementName = "Requester", IsNullable = false)]
    public class Requester : IHCPParent
    {
        /// <summary>
        /// Angir hvilken rolle initiativtakeren har.
        /// For eksempel:
        ///  - MANAGER=Medisinsk sjef
        ///  - PATIENT=Pasienten
        ///  - PCON=Pasientens samtykkekompetente
        ///  - PHYSICIAN=Lege
        ///  - TRUSTEE=Fullmektig
        ///  - WORK=Ansatt
        ///  </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "Role", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;

        /// <summary>
        /// Angir hvilken kommunikasjonsmetode initiativtakeren foretrekker for kontakt.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "ComMethod", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ComMethod;

        /// <summary>
        /// Opplysninger om pasientens behandlende lege
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.HCP), ElementName = "HCP", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.HCP __HCP;
        /// <summary>
        /// Opplysninger om pasientens behandlende lege
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.HCP Hcp
        {
            // Hcp and __HCP are the same storage. The property carries XmlIgnore so the element is
            // written only once, through the field.
            get { return __HCP; }
            set {__HCP = value; }
        }
    }
    #endregion Requester
    #region ServProvider
    /// <summary>
    /// Mottaker av henvisningen
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot(ElementName = "ServProvider", IsNullable = false)]
    public class ServProvider : IHCPParent
    {
        /// <summary>
        /// Mottakendes rolle/funksjon.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "Role", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;

        /// <summary>
        /// Angir hvilken kommunikasjonsmetode som foretrekkes for kontakt.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "ComMethod", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ComMethod;

        /// <summary>
        /// Mottakendes navn
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.HCP), ElementName = "HCP", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.HCP __HCP;
        /// <summary>
        /// Mottakendes navn
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.HCP Hcp
        {
            // Hcp and __HCP are the same storage. The property carries XmlIgnore so the element is
            // written only once, through the field.
            get { return __HCP; }
            set {__HCP = value; }
        }
    }
    #endregion ServProvider

    #region ServReq
    /// <summary>
    /// Henvisning/ønske om helsehjelp 
    /// Henvisningmeldingen skal sendes slik at henvisers journalsystem kan oppdateres med tilsvarende data som mottaksenhet har mottatt.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot(ElementName = "ServReq", IsNullable = false)]
    public class ServReq : 
        IPatientParent, 
        IServProviderParent, 
        IRequesterParent, 
        ICommentCollectionParent
    {
        /// <summary>
        /// These fields cache one enumerator per repeated element. Each is handed out through
        /// CollectionHelper by reference, so all callers share its position.
        /// </summary>
        private System.Collections.IEnumerator _copyDestEnumerator;
        private System.Collections.IEnumerator _refDocEnumerator;
        private System.Collections.IEnumerator _commentEnum;
        private System.Collections.IEnumerator _reasonAsTextEnum;
        private System.Collections.IEnumerator _diagnosisEnum;

        /// <summary>
        /// Sporsel
        /// Angir type henvisning, for eksempel innleggelse, poliklinisk, hjemmebesøk.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "ServType", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ServType;

        /// <summary>
        /// Tidspunkt for utstedelse av henvisning.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName = "IssueDate", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __IssueDate;

        /// <summary>
        /// Sporsel
        /// Angir om henvisningen innebærer betaling.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "PaymentCat", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __PaymentCat;

        /// <summary>
        /// Free-text comment from the requester. It is separate from the Comment collection below
        /// and is written as a single string element.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "ReqComment", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ReqComment;

        /// <summary>
        /// Angir om tilbakemeldingen skal fremmes overfor mottaksenhet som henvisningen er sendt til eller direkte til sender.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "Ack", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Ack;

        /// <summary>
        /// Sporsel
        /// Angir meldingens funksjon
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "MsgDescr", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __MsgDescr;

        /// <summary>
        /// Avsender sin identifikasjon på å unikt identifisere denne henvisningsmeldingen.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(ElementName = "Id", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Id;

        /// <summary>
        /// Opplysninger om pasienten.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.Patient), ElementName = "Patient", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.Patient __Patient;

        /// <summary>
        /// Mottakers administrative enhet for utredning/behandling/tiltak/registrering som henvises til.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.ServProvider), ElementName = "ServProvider", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.ServProvider __ServProvider;

        /// <summary>
        /// Opplysninger om avsenders egen enhet.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.Requester), ElementName = "Requester", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.Requester __Requester;

        /// <summary>
        /// Sporsel
        /// Avsender-velgbar mottaksenhet som skal motta en kopi av svaret.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(CopyDest), ElementName = "CopyDest", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CopyDestCollection __CopyDestCollection;

        /// <summary>
        /// Referanse til dokumenter som inngår i henvisningen.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(RefDoc), ElementName = "RefDoc", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RefDocCollection __RefDocCollection;

        /// <summary>
        /// Sporsel
        /// Referral reason in free text.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.ReasonAsText), ElementName = "ReasonAsText", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.ReasonAsTextCollection __ReasonAsTextCollection;

        /// <summary>
        /// Hovedmedisinske diagnoser som er hensikten med henvisningen
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Diagnosis), ElementName = "Diagnosis", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DiagnosisCollection __DiagnosisCollection;
        /// <summary>
        /// Opplysninger om selve henvisningen.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.ReqServ), ElementName = "ReqServ", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.ReqServ __ReqServ;

        /// <summary>
        /// Refers to (representation of) free text comment.
        /// </summary>
        /// <remarks>
        /// Unqualified access to this field should be avoided.
        /// </remarks>
        [System.Xml.Serialization.XmlElement(Type=typeof(Comment), ElementName = "Comment", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CommentCollection __CommentCollection;
        /// <summary>
        /// IEnumerator for CopyDest-collection item.
        /// </summary>
        /// <remarks>
        /// This enumerator is read only.
        /// </remarks>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator CopyDestEnumerator
        {
            // The CopyDest field has no wrapper property, so this enumerator is the only read-only
            // view of it that the class offers.
            get
            {
                // The cache slot is passed by reference, so whatever enumerator the helper stores
                // there is returned again on later reads.
                return
                    Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(
                        this.__CopyDestCollection,
                        ref _copyDestEnumerator);
            }
        }
        /// <summary>
        /// IEnumerator for RefDoc-collection item.
        /// </summary>
        /// <remarks>
        /// This enumerator is read only.
        /// </remarks>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator RefDocEnumerator
        {
            // Same pattern as CopyDestEnumerator, here over the RefDoc field.
            get
            {
                return
                    Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(
                        this.__RefDocCollection,
                        ref _refDocEnumerator);
            }
        }
        /// <summary>
        /// IEnumerator for Comment-collection item.
        /// </summary>
        /// <remarks>
        /// This enumerator is read only.
        /// </remarks>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator CommentEnum
        {
            // The enumerator reads the field directly. The CommentCollection property below
            // returns that same field.
            get
            {
                return
                    Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(
                        this.__CommentCollection,
                        ref _commentEnum);
            }
        }
        /// <summary>
        /// Vector containing all items of CommentCollection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CommentCollection CommentCollection
        {
            // Assigning a new collection here does not clear _commentEnum.
            get { return __CommentCollection; }
            set {__CommentCollection = value; }
        }
        /// <summary>
        /// Vector containing all items of ReasonAsTextCollection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.ReasonAsTextCollection ReasonAsTextCollection
        {
            // Assigning a new collection here does not clear _reasonAsTextEnum.
            get { return __ReasonAsTextCollection; }
            set {__ReasonAsTextCollection = value; }
        }
        /// <summary>
        /// IEnumerator for ReasonAsText-collection item.
        /// </summary>
        /// <remarks>
        /// This enumerator is read only.
        /// </remarks>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator ReasonAsTextEnumerator
        {
            get
            {
                // The enumerator reads through the property, which returns the same field as
                // __ReasonAsTextCollection.
                return
                    Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(
                        this.ReasonAsTextCollection,
                        ref _reasonAsTextEnum);
            }
        }

        /// <summary>
        /// Hovedmedisinske diagnoser som er hensikten med henvisningen(collection).
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public DiagnosisCollection DiagnosisCollection
        {
            // Assigning a new collection here does not clear _diagnosisEnum.
            get { return __DiagnosisCollection; }
            set {__DiagnosisCollection = value; }
        }
        /// <summary>
        /// IEnumerator for Diagnosis-collection item.
        /// </summary>
        /// <remarks>
        /// This enumerator is read only.
        /// </remarks>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator DiagnosisEnumerator
        {
            get
            {
                // The enumerator reads through the DiagnosisCollection property, which returns the
                // same field.
                return
                    Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(
                        this.DiagnosisCollection,
                        ref _diagnosisEnum);
            }
        }

        /// <summary>
        /// Opplysninger om pasienten.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.Patient Patient
        {
            // Patient, Requester and ServProvider are plain pass-throughs to their fields. A null
            // value leaves out the matching element when the message is serialized.
            get { return __Patient; }
            set {__Patient = value; }
        }

        /// <summary>
        /// Opplysninger om avsenders egen enhet.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.Requester Requester
        {
            // Pass-through to __Requester. A null value leaves out the Requester element.
            get { return __Requester; }
            set {__Requester = value; }
        }
        /// <summary>
        /// Mottakendes navn
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses.ServProvider ServProvider
        {
            // Pass-through to __ServProvider. A null value leaves out the ServProvider element.
            get { return __ServProvider; }
            set {__ServProvider = value; }
        }
    }
    #endregion ServReq
}
