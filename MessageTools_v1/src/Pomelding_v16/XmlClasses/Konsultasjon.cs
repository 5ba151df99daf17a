/*
 * Maps an XML element named Konsultasjon to a .NET object for System.Xml.Serialization, deriving
 * from TverrfagligRapportBase. The public double-underscore fields carry the XmlElement mappings
 * that the serializer reads and writes. Most children are in the poKomponent namespace, while
 * Legemiddelinfo items take their type and namespace from the imported EPJ.EPJLegemiddel classes.
 * XmlIgnore properties, mostly overrides of base members, share storage with those fields. Single
 * objects are assigned directly, collections are written through CollectionHelper.Copy, and three
 * collections expose enumerators via CollectionHelper.GetEnumerator backed by cached private
 * fields.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses;

    /// <summary>
    /// The root element carries no Namespace of its own, so its namespace depends on how the
    /// XmlSerializer is set up. IsNullable=false keeps a null root from being written as nil.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName="Konsultasjon", IsNullable=false)]
    public class Konsultasjon : TverrfagligRapportBase, IInfoAssistertKommunikasjonCollectionParent, IParorendeForesattCollectionParent, IKontaktpersonHelsepersonellCollectionParent, IAnsvarForRapportCollectionParent, ISendtDokumentCollectionParent, IInfoMedisinskDiagnoseCollectionParent, IMedisinskfagligeOpplysningerParent, EPJ.EPJLegemiddel.XmlClasses.ILegemiddelinfoCollectionParent
    {
        /// <summary>
        /// The attributes on these public fields decide the XML form. Form=Qualified puts each tag
        /// in the given namespace, and IsNullable=false omits null fields. Collection fields are
        /// written as repeated elements of their item Type, with no wrapper element.
        /// </summary>
        [XmlElement(ElementName = "InformasjonOmForsendelsen", Type = typeof(InformasjonOmForsendelsen), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InformasjonOmForsendelsen __InformasjonOmForsendelsen;

        [XmlElement(ElementName = "TilleggsopplysningPasient", Type = typeof(TilleggsopplysningPasient), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TilleggsopplysningPasient __TilleggsopplysningPasient;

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

        [XmlElement(ElementName = "InnholdKonsultasjon", Type = typeof(InnholdKonsultasjon), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InnholdKonsultasjon __InnholdKonsultasjon;

        [XmlElement(ElementName = "InfoMedisinskDiagnose", Type = typeof(InfoMedisinskDiagnose), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InfoMedisinskDiagnoseCollection __InfoMedisinskDiagnoseCollection;

        [XmlElement(ElementName = "MedisinskfagligeOpplysninger", Type = typeof(MedisinskfagligeOpplysninger), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MedisinskfagligeOpplysninger __MedisinskfagligeOpplysninger;

        /// <summary>
        /// This is the only element here outside the poKomponent namespace. Its item Type and
        /// Namespace both come from the epj3 schema classes, so each Legemiddelinfo item is written
        /// flat under the root and qualified in that other namespace.
        /// </summary>
        [XmlElement(ElementName = "Legemiddelinfo", Type = typeof(EPJ.EPJLegemiddel.XmlClasses.Legemiddelinfo), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/epj/epj3/2008-02-20", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public LegemiddelinfoCollection __LegemiddelinfoCollection;

        [XmlElement(ElementName = "InfoAndreViktigeOpplysninger", Type = typeof(InfoAndreViktigeOpplysninger), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InfoAndreViktigeOpplysninger __InfoAndreViktigeOpplysninger;

        [XmlElement(ElementName = "Sykepleierdokumentasjon", Type = typeof(Sykepleierdokumentasjon), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Sykepleierdokumentasjon __Sykepleierdokumentasjon;

        [XmlElement(ElementName = "InfoKartleggingFunksjonsniva", Type = typeof(InfoKartleggingFunksjonsniva), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InfoKartleggingFunksjonsniva __InfoKartleggingFunksjonsniva;

        [XmlElement(ElementName = "InfoInformasjonGitt", Type = typeof(InfoInformasjonGitt), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InfoInformasjonGittCollection __InfoInformasjonGittCollection;

        [XmlElement(ElementName = "InfoAssistertKommunikasjon", Type = typeof(InfoAssistertKommunikasjon), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InfoAssistertKommunikasjonCollection __InfoAssistertKommunikasjonCollection;

        /// <summary>
        /// Stored as a typed collection but exposed through a property named InfoReservasjon,
        /// without the Collection suffix, that returns InfoReservasjonCollection rather than
        /// ArrayList.
        /// </summary>
        [XmlElement(ElementName = "InfoReservasjon", Type = typeof(InfoReservasjon), IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InfoReservasjonCollection __InfoReservasjonCollection;

        /// <summary>
        /// Three cached enumerators, each read and written only by its matching Enum getter through
        /// a ref argument to CollectionHelper.GetEnumerator. Being private, they are not
        /// serialized.
        /// </summary>
        private System.Collections.IEnumerator _infoAssistertKommunikasjonEnum;

        private System.Collections.IEnumerator _legemiddelinfoEnum;

        private System.Collections.IEnumerator _tilknyttetEnhetEnum;

        /// <summary>
        /// This property uses override, so TverrfagligRapportBase or one of its bases must declare
        /// it virtual or abstract. Code holding the base type therefore reaches this field through
        /// the property.
        /// </summary>
        [XmlIgnore]
        public override InformasjonOmForsendelsen InformasjonOmForsendelsen
        {
            get { return __InformasjonOmForsendelsen; }
            set { __InformasjonOmForsendelsen = value; }
        }

        [XmlIgnore]
        public override TilleggsopplysningPasient TilleggsopplysningPasient
        {
            get { return __TilleggsopplysningPasient; }
            set { __TilleggsopplysningPasient = value; }
        }

        [XmlIgnore]
        public System.Collections.IEnumerator InfoAssistertKommunikasjonCollectionEnum
        {
            get
            {
                // Reads through the InfoAssistertKommunikasjonCollection property rather than the
                // field. The ref argument lets the helper keep its enumerator in
                // _infoAssistertKommunikasjonEnum across calls.
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(InfoAssistertKommunikasjonCollection, ref _infoAssistertKommunikasjonEnum);
            }
        }

        [XmlIgnore]
        public System.Collections.ArrayList InfoAssistertKommunikasjonCollection
        {
            get { return __InfoAssistertKommunikasjonCollection; }
            // Writes go through CollectionHelper.Copy with the field by ref, so the helper decides
            // what is stored, including for a null value.
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __InfoAssistertKommunikasjonCollection); }
        }


        [XmlIgnore]
        public override System.Collections.ArrayList AnsvarForRapportCollection
        {
            get { return __AnsvarForRapportCollection; }
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __AnsvarForRapportCollection); }
        }

        /// <summary>
        /// Here InfoMedisinskDiagnoseCollection is an override returning ArrayList, and it shares
        /// storage with the typed __InfoMedisinskDiagnoseCollection field.
        /// </summary>
        [XmlIgnore]
        public override System.Collections.ArrayList InfoMedisinskDiagnoseCollection
        {
            get { return __InfoMedisinskDiagnoseCollection; }
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __InfoMedisinskDiagnoseCollection); }
        }

        [XmlIgnore]
        public override System.Collections.ArrayList KontaktpersonHelsepersonellCollection
        {
            get { return __KontaktpersonHelsepersonellCollection; }
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __KontaktpersonHelsepersonellCollection); }
        }

        [XmlIgnore]
        public override MedisinskfagligeOpplysninger MedisinskfagligeOpplysninger
        {
            get { return __MedisinskfagligeOpplysninger; }
            set { __MedisinskfagligeOpplysninger = value; }
        }

        [XmlIgnore]
        public override System.Collections.ArrayList ParorendeForesattCollection
        {
            get { return __ParorendeForesattCollection; }
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __ParorendeForesattCollection); }
        }

        /// <summary>
        /// The property is spelled SendDokumentCollection, while the field and element are
        /// SendtDokument. Only the field attribute controls the name written to XML.
        /// </summary>
        [XmlIgnore]
        public override System.Collections.ArrayList SendDokumentCollection
        {
            get { return __SendtDokumentCollection; }
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __SendtDokumentCollection); }
        }

        [XmlIgnore]
        public System.Collections.IEnumerator LegemiddelinfoEnum
        {
            get
            {
                // Enumerates whatever the ArrayList view of __LegemiddelinfoCollection holds,
                // caching the helper's enumerator in _legemiddelinfoEnum.
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(LegemiddelinfoCollection, ref _legemiddelinfoEnum);
            }
        }

        /// <summary>
        /// Not marked override, so it is declared at this level. It returns the epj3
        /// LegemiddelinfoCollection as an ArrayList, and writes go through CollectionHelper.Copy
        /// like the other collections.
        /// </summary>
        [XmlIgnore]
        public System.Collections.ArrayList LegemiddelinfoCollection
        {
            get { return __LegemiddelinfoCollection; }
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __LegemiddelinfoCollection); }
        }

        [XmlIgnore]
        public override Sykepleierdokumentasjon Sykepleierdokumentasjon
        {
            get { return __Sykepleierdokumentasjon; }
            set { __Sykepleierdokumentasjon = value; }
        }

        [XmlIgnore]
        public override InfoAndreViktigeOpplysninger InfoAndreViktigeOpplysninger
        {
            get { return __InfoAndreViktigeOpplysninger; }
            set { __InfoAndreViktigeOpplysninger = value; }
        }

        [XmlIgnore]
        public override InfoKartleggingFunksjonsniva InfoKartleggingFunksjonsniva
        {
            get { return __InfoKartleggingFunksjonsniva; }
            set { __InfoKartleggingFunksjonsniva = value; }
        }

        [XmlIgnore]
        public override System.Collections.ArrayList InfoInformasjonGittCollection
        {
            get { return __InfoInformasjonGittCollection; }
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __InfoInformasjonGittCollection); }
        }

        /// <summary>
        /// An override whose name drops the Collection suffix. Both reads and writes use
        /// __InfoReservasjonCollection, with writes routed through CollectionHelper.Copy.
        /// </summary>
        [XmlIgnore]
        public override InfoReservasjonCollection InfoReservasjon
        {
            get { return __InfoReservasjonCollection; }
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __InfoReservasjonCollection); }
        }

        [XmlIgnore]
        public override TilknyttetEnhetCollection TilknyttetEnhetCollection
        {
            get { return __TilknyttetEnhetCollection; }
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __TilknyttetEnhetCollection); }
        }

        [XmlIgnore]
        public override System.Collections.IEnumerator TilknyttetEnhetEnum
        {
            get
            {
                // Goes through the virtual TilknyttetEnhetCollection property, so the enumerated
                // items come from whichever override is in effect. The helper's state is kept in
                // _tilknyttetEnhetEnum.
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.TilknyttetEnhetCollection, ref _tilknyttetEnhetEnum);
            }
        }

        /// <summary>
        /// XmlSerializer requires this public parameterless constructor when reading. Nothing is
        /// initialised, so all fields, including the collections, stay null until set, and callers
        /// must allow for null from any getter.
        /// </summary>
        public Konsultasjon()
        {
        }
    }
}
