/*
 * Maps an XML element named HelseopplysningerVedSoknad to a .NET object for
 * System.Xml.Serialization, with every child element qualified in the poKomponent namespace. The
 * public double-underscore fields carry the XmlElement mappings and are what the serializer reads
 * and writes. The same-named properties are marked XmlIgnore and form the typed API that code
 * uses, and they share storage with those fields. Single-object properties assign the field
 * directly. Collection properties route writes through CollectionHelper.Copy, and seven
 * collections also expose an enumerator from CollectionHelper.GetEnumerator, each with its own
 * cached private field.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Serializable marks the type for runtime serialization, and XmlRoot names the root element.
    /// The root has no Namespace set, so unlike the qualified child elements, its namespace comes
    /// from how the XmlSerializer is constructed.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName="HelseopplysningerVedSoknad", IsNullable=false)]
    public class HelseopplysningerVedSoknad : PomeldingBase, IInfoMedisinskDiagnoseCollectionParent, IMedisinskfagligeOpplysningerParent, ISykepleierdokumentasjonParent, IOpplysningerAndreFaggrupperCollectionParent, IInfoKartleggingFunksjonsnivaParent, IInfoAssistertKommunikasjonCollectionParent, IInfoInformasjonGittCollectionParent, IOpplysningerTilSoknadParent, ITjenesteBehovCollectionParent, ITypeInnholdIMeldingParent, IOpplysningOppholdCollectionParent
    {
        /// <summary>
        /// Each public field with XmlElement is a slot the serializer can see. ElementName gives
        /// the tag, and Namespace plus Form=Qualified put that tag in the poKomponent namespace.
        /// IsNullable=false means a null field is left out of the output rather than written as an
        /// xsi:nil element. The fields must stay public, because XmlSerializer ignores non-public
        /// fields.
        /// </summary>
        [XmlElement(ElementName = "InformasjonOmForsendelsen", Type = typeof(InformasjonOmForsendelsen), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InformasjonOmForsendelsen __InformasjonOmForsendelsen;

        [XmlElement(ElementName = "TilleggsopplysningPasient", Type = typeof(TilleggsopplysningPasient), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TilleggsopplysningPasient __TilleggsopplysningPasient;

        /// <summary>
        /// On a collection-typed field, XmlElement with Type set to the item class writes each item
        /// as a repeated ParorendeForesatt element directly under the root, with no wrapping list
        /// element. When reading, consecutive elements of that name are gathered back into this
        /// collection.
        /// </summary>
        [XmlElement(ElementName = "ParorendeForesatt", Type = typeof(ParorendeForesatt), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ParorendeForesattCollection __ParorendeForesattCollection;

        [XmlElement(ElementName = "TilknyttetEnhet", Type = typeof(TilknyttetEnhet), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TilknyttetEnhetCollection __TilknyttetEnhetCollection;

        [XmlElement(ElementName = "KontaktpersonHelsepersonell", Type = typeof(KontaktpersonHelsepersonell), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public KontaktpersonHelsepersonellCollection __KontaktpersonHelsepersonellCollection;

        [XmlElement(ElementName = "AnsvarForRapport", Type = typeof(AnsvarForRapport), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AnsvarForRapportCollection __AnsvarForRapportCollection;

        [XmlElement(ElementName = "SendtDokument", Type = typeof(SendtDokument), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public SendtDokumentCollection __SendtDokumentCollection;

        [XmlElement(ElementName = "TypeInnholdIMelding", Type = typeof(TypeInnholdIMelding), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TypeInnholdIMelding __TypeInnholdIMelding;

        [XmlElement(ElementName = "OpplysningOpphold", Type = typeof(OpplysningOpphold), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public OpplysningOppholdCollection __OpplysningOppholdCollection;

        [XmlElement(ElementName = "OpplysningerTilSoknad", Type = typeof(OpplysningerTilSoknad), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public OpplysningerTilSoknad __OpplysningerTilSoknad;

        [XmlElement(ElementName = "InfoMedisinskDiagnose", Type = typeof(InfoMedisinskDiagnose), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InfoMedisinskDiagnoseCollection __InfoMedisinskDiagnoseCollection;

        [XmlElement(ElementName = "MedisinskfagligeOpplysninger", Type = typeof(MedisinskfagligeOpplysninger), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MedisinskfagligeOpplysninger __MedisinskfagligeOpplysninger;

        [XmlElement(ElementName = "Sykepleierdokumentasjon", Type = typeof(Sykepleierdokumentasjon), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Sykepleierdokumentasjon __Sykepleierdokumentasjon;

        [XmlElement(ElementName = "OpplysningerAndreFaggrupper", Type = typeof(OpplysningerAndreFaggrupper), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public OpplysningerAndreFaggrupperCollection __OpplysningerAndreFaggrupperCollection;

        [XmlElement(ElementName = "InfoKartleggingFunksjonsniva", Type = typeof(InfoKartleggingFunksjonsniva), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InfoKartleggingFunksjonsniva __InfoKartleggingFunksjonsniva;

        [XmlElement(ElementName = "InfoAssistertKommunikasjon", Type = typeof(InfoAssistertKommunikasjon), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InfoAssistertKommunikasjonCollection __InfoAssistertKommunikasjonCollection;

        [XmlElement(ElementName = "InfoInformasjonGitt", Type = typeof(InfoInformasjonGitt), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InfoInformasjonGittCollection __InfoInformasjonGittCollection;

        [XmlElement(ElementName = "TjenesteBehov", Type = typeof(TjenesteBehov), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TjenesteBehovCollection __TjenesteBehovCollection;

        /// <summary>
        /// There is one cached enumerator for each collection that has an Enum property. Each field
        /// is touched only by being passed by ref to CollectionHelper.GetEnumerator in its matching
        /// getter, so that helper decides when the enumerator is created or reused. As private
        /// fields, they are never serialized.
        /// </summary>
        private System.Collections.IEnumerator _infoInformasjonGittEnum;

        private System.Collections.IEnumerator _infoAssistertKommunikasjonEnum;

        private System.Collections.IEnumerator _infoMedisinskDiagnoseEnum;

        private System.Collections.IEnumerator _tilknyttetEnhetEnum;

        private System.Collections.IEnumerator _opplysningerAndreFaggrupperEnum;

        private System.Collections.IEnumerator _tjenesteBehovEnum;

        private System.Collections.IEnumerator _opplysningOppholdEnum;

        /// <summary>
        /// Exposes the typed collection field as an untyped ArrayList to satisfy the base member
        /// being overridden. XmlIgnore keeps the serializer from emitting the same items a second
        /// time through this property.
        /// </summary>
        [XmlIgnore]
        public override System.Collections.ArrayList ParorendeForesattCollection
        {
            get { return __ParorendeForesattCollection; }
            // The setter does not assign value directly. It passes the backing field by ref to
            // CollectionHelper.Copy, so what ends up stored, and what happens when value is null,
            // is decided by that helper. The single-object properties further down assign the
            // field directly instead.
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __ParorendeForesattCollection); }
        }

        [XmlIgnore]
        public override System.Collections.ArrayList KontaktpersonHelsepersonellCollection
        {
            get { return __KontaktpersonHelsepersonellCollection; }
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __KontaktpersonHelsepersonellCollection); }
        }

        [XmlIgnore]
        public override System.Collections.ArrayList AnsvarForRapportCollection
        {
            get { return __AnsvarForRapportCollection; }
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __AnsvarForRapportCollection); }
        }

        /// <summary>
        /// The property is spelled SendDokumentCollection, while its field and XML element are
        /// SendtDokument. Callers must use this property name, and the element name written to XML
        /// comes only from the field's attribute.
        /// </summary>
        [XmlIgnore]
        public override System.Collections.ArrayList SendDokumentCollection
        {
            get { return __SendtDokumentCollection; }
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __SendtDokumentCollection); }
        }

        [XmlIgnore]
        public override System.Collections.IEnumerator TilknyttetEnhetEnum
        {
            get
            {
                // Reads through the virtual TilknyttetEnhetCollection property rather than the
                // field, so a subclass override of that property decides what is enumerated. The
                // ref argument lets the helper keep its enumerator in _tilknyttetEnhetEnum between
                // calls.
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.TilknyttetEnhetCollection, ref _tilknyttetEnhetEnum);
            }
        }

        [XmlIgnore]
        public override TilknyttetEnhetCollection TilknyttetEnhetCollection
        {
            get { return __TilknyttetEnhetCollection; }
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __TilknyttetEnhetCollection); }
        }

        [XmlIgnore]
        public override InformasjonOmForsendelsen InformasjonOmForsendelsen
        {
            get { return __InformasjonOmForsendelsen; }
            // Plain reference assignment: the caller's object itself is stored, so later changes
            // made to it show up when this instance is serialized. Assigning null drops the
            // element from the output.
            set { __InformasjonOmForsendelsen = value; }
        }

        [XmlIgnore]
        public override TilleggsopplysningPasient TilleggsopplysningPasient
        {
            get { return __TilleggsopplysningPasient; }
            set { __TilleggsopplysningPasient = value; }
        }

        [XmlIgnore]
        public System.Collections.IEnumerator InfoMedisinskDiagnoseEnum
        {
            get
            {
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.InfoMedisinskDiagnoseCollection, ref _infoMedisinskDiagnoseEnum);
            }
        }

        /// <summary>
        /// Unlike the collection properties above, this one is declared without override. It is
        /// typed as ArrayList even though its field is an InfoMedisinskDiagnoseCollection, and
        /// writes still go through CollectionHelper.Copy.
        /// </summary>
        [XmlIgnore]
        public System.Collections.ArrayList InfoMedisinskDiagnoseCollection
        {
            get { return __InfoMedisinskDiagnoseCollection; }
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __InfoMedisinskDiagnoseCollection); }
        }

        [XmlIgnore]
        public MedisinskfagligeOpplysninger MedisinskfagligeOpplysninger
        {
            get { return __MedisinskfagligeOpplysninger; }
            set { __MedisinskfagligeOpplysninger = value; }
        }

        [XmlIgnore]
        public InfoKartleggingFunksjonsniva InfoKartleggingFunksjonsniva
        {
            get { return __InfoKartleggingFunksjonsniva; }
            set { __InfoKartleggingFunksjonsniva = value; }
        }

        [XmlIgnore]
        public System.Collections.IEnumerator InfoInformasjonGittEnum
        {
            get
            {
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.InfoInformasjonGittCollection, ref _infoInformasjonGittEnum);
            }
        }

        [XmlIgnore]
        public System.Collections.ArrayList InfoInformasjonGittCollection
        {
            get { return __InfoInformasjonGittCollection; }
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __InfoInformasjonGittCollection); }
        }

        [XmlIgnore]
        public System.Collections.IEnumerator InfoAssistertKommunikasjonCollectionEnum
        {
            get
            {
                // This getter is named with a CollectionEnum suffix, unlike the other enumerator
                // properties. It still pairs with _infoAssistertKommunikasjonEnum and the
                // InfoAssistertKommunikasjonCollection property below.
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(InfoAssistertKommunikasjonCollection, ref _infoAssistertKommunikasjonEnum);
            }
        }

        [XmlIgnore]
        public System.Collections.ArrayList InfoAssistertKommunikasjonCollection
        {
            get { return __InfoAssistertKommunikasjonCollection; }
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __InfoAssistertKommunikasjonCollection); }
        }

        [XmlIgnore]
        public Sykepleierdokumentasjon Sykepleierdokumentasjon
        {
            get { return __Sykepleierdokumentasjon; }
            set { __Sykepleierdokumentasjon = value; }
        }

        [XmlIgnore]
        public System.Collections.IEnumerator OpplysningerAndreFaggrupperEnum
        {
            get
            {
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.OpplysningerAndreFaggrupperCollection, ref _opplysningerAndreFaggrupperEnum);
            }
        }

        /// <summary>
        /// Returns the specific OpplysningerAndreFaggrupperCollection type rather than ArrayList,
        /// so callers get the typed collection without casting. Writes still pass through
        /// CollectionHelper.Copy.
        /// </summary>
        [XmlIgnore]
        public OpplysningerAndreFaggrupperCollection OpplysningerAndreFaggrupperCollection
        {
            get { return __OpplysningerAndreFaggrupperCollection; }
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __OpplysningerAndreFaggrupperCollection); }
        }

        [XmlIgnore]
        public OpplysningerTilSoknad OpplysningerTilSoknad
        {
            get { return __OpplysningerTilSoknad; }
            set { __OpplysningerTilSoknad = value; }
        }

        [XmlIgnore]
        public System.Collections.IEnumerator TjenesteBehovEnum
        {
            get
            {
                // The cached _tjenesteBehovEnum is handed to the helper on every read of this
                // property. Code that reads TjenesteBehovEnum several times therefore gets
                // whatever the helper does with that stored enumerator, not a fresh local one.
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.TjenesteBehovCollection, ref _tjenesteBehovEnum);
            }
        }

        [XmlIgnore]
        public TjenesteBehovCollection TjenesteBehovCollection
        {
            get { return __TjenesteBehovCollection; }
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __TjenesteBehovCollection); }
        }

        [XmlIgnore]
        public TypeInnholdIMelding TypeInnholdIMelding
        {
            get { return __TypeInnholdIMelding; }
            set { __TypeInnholdIMelding = value; }
        }

        [XmlIgnore]
        public System.Collections.IEnumerator OpplysningOppholdEnum
        {
            get
            {
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.OpplysningOppholdCollection, ref _opplysningOppholdEnum);
            }
        }

        [XmlIgnore]
        public OpplysningOppholdCollection OpplysningOppholdCollection
        {
            get { return __OpplysningOppholdCollection; }
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __OpplysningOppholdCollection); }
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances while
        /// reading. Nothing is initialised here, so every field starts null until deserialization
        /// or a setter fills it, and any getter may return null.
        /// </summary>
        public HelseopplysningerVedSoknad()
        {
        }

    }
}
