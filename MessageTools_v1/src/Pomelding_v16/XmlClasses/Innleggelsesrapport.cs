/*
 * Defines the XML-serializable admission report message, whose public double-underscore fields
 * carry all of the element mapping for the serializer. Each field is wrapped by a property marked
 * XmlIgnore, so callers and the parent interfaces work through properties while the serializer
 * reads and writes only the fields. Collection setters pass the new value and a reference to the
 * backing field to CollectionHelper.Copy. The enumerator properties keep one private enumerator
 * field per collection and hand it to CollectionHelper.GetEnumerator. The single Legemiddelinfo
 * property is a view of the first entry in the same collection that LegemiddelinfoCollection
 * exposes.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses {
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses;

    /// <summary>
    /// The root element is named Innleggelsesrapport, and IsNullable=false keeps it from being
    /// written as a nil element; the long interface list lets code typed to each parent interface
    /// reach the matching collections and sections below.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("Innleggelsesrapport", IsNullable=false)]
    public class Innleggelsesrapport : TverrfagligRapportBase, IInfoAssistertKommunikasjonCollectionParent, IParorendeForesattCollectionParent, IKontaktpersonHelsepersonellCollectionParent, IAnsvarForRapportCollectionParent, ISendtDokumentCollectionParent, IInfoMedisinskDiagnoseCollectionParent, IOpplysningerAndreFaggrupperParent, IMedisinskfagligeOpplysningerParent, ILegemiddelinfoSingleParent, ILegemiddelinfoCollectionParent, IEksisterendeTjenesteCollectionParent, IOpplysningerOmHjelpemidlerParent
    {
        /// <summary>
        /// Form=Qualified writes each element in the namespace given on its attribute, and the
        /// serializer generally follows declaration order, so reordering these fields can change
        /// the element order in the output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InformasjonOmForsendelsen", typeof(InformasjonOmForsendelsen), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", IsNullable=false)]
#pragma warning disable
        public InformasjonOmForsendelsen __InformasjonOmForsendelsen;
#pragma warning restore

        /// <summary>
        /// A single object field maps to at most one element; it is left out of the output when the
        /// field is null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TilleggsopplysningPasient", typeof(TilleggsopplysningPasient), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", IsNullable=false)]
#pragma warning disable
        public TilleggsopplysningPasient __TilleggsopplysningPasient;
#pragma warning restore

        /// <summary>
        /// Because XmlElement is placed on a collection field, each item is written as its own
        /// ParorendeForesatt element with no wrapping list element, and typeof names the item type
        /// the serializer expects.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ParorendeForesatt", typeof(ParorendeForesatt), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", IsNullable=false)]
#pragma warning disable
        public ParorendeForesattCollection __ParorendeForesattCollection;
#pragma warning restore

        /// <summary>
        /// Read and written through the TilknyttetEnhetCollection and TilknyttetEnhetEnum overrides
        /// at the end of the class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TilknyttetEnhet", typeof(TilknyttetEnhet), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", IsNullable=false)]
#pragma warning disable
        public TilknyttetEnhetCollection __TilknyttetEnhetCollection;
#pragma warning restore

        [System.Xml.Serialization.XmlElementAttribute("KontaktpersonHelsepersonell", typeof(KontaktpersonHelsepersonell), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", IsNullable=false)]
#pragma warning disable
        public KontaktpersonHelsepersonellCollection __KontaktpersonHelsepersonellCollection;
#pragma warning restore

        [System.Xml.Serialization.XmlElementAttribute("AnsvarForRapport", typeof(AnsvarForRapport), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", IsNullable=false)]
#pragma warning disable
        public AnsvarForRapportCollection __AnsvarForRapportCollection;
#pragma warning restore

        [System.Xml.Serialization.XmlElementAttribute("SendtDokument", typeof(SendtDokument), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", IsNullable=false)]
#pragma warning disable
        public SendtDokumentCollection __SendtDokumentCollection;
#pragma warning restore

        [System.Xml.Serialization.XmlElementAttribute("InfoMedisinskDiagnose", typeof(InfoMedisinskDiagnose), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", IsNullable=false)]
#pragma warning disable
        public InfoMedisinskDiagnoseCollection __InfoMedisinskDiagnoseCollection;
#pragma warning restore

        [System.Xml.Serialization.XmlElementAttribute("MedisinskfagligeOpplysninger", typeof(MedisinskfagligeOpplysninger), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", IsNullable=false)]
#pragma warning disable
        public MedisinskfagligeOpplysninger __MedisinskfagligeOpplysninger;
#pragma warning restore

        /// <summary>
        /// This is the only element here in a different namespace from the rest, the one used by
        /// the EPJ medication classes imported above; the Legemiddelinfo and
        /// LegemiddelinfoCollection properties both work on this same field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Legemiddelinfo", typeof(Legemiddelinfo), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj3/2008-02-20", IsNullable=false)]
#pragma warning disable
        public LegemiddelinfoCollection __LegemiddelinfoCollection;
#pragma warning restore

        [System.Xml.Serialization.XmlElementAttribute("EksisterendeTjeneste", typeof(EksisterendeTjeneste), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", IsNullable=false)]
#pragma warning disable
        public EksisterendeTjenesteCollection __EksisterendeTjenesteCollection;
#pragma warning restore

        [System.Xml.Serialization.XmlElementAttribute("InfoKartleggingFunksjonsniva", typeof(InfoKartleggingFunksjonsniva), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", IsNullable=false)]
#pragma warning disable
        public InfoKartleggingFunksjonsniva __InfoKartleggingFunksjonsniva;
#pragma warning restore

        [System.Xml.Serialization.XmlElementAttribute("InfoAndreViktigeOpplysninger", typeof(InfoAndreViktigeOpplysninger), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", IsNullable=false)]
#pragma warning disable
        public InfoAndreViktigeOpplysninger __InfoAndreViktigeOpplysninger;
#pragma warning restore

        [System.Xml.Serialization.XmlElementAttribute("Sykepleierdokumentasjon", typeof(Sykepleierdokumentasjon), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", IsNullable=false)]
#pragma warning disable
        public Sykepleierdokumentasjon __Sykepleierdokumentasjon;
#pragma warning restore

        [System.Xml.Serialization.XmlElementAttribute("OpplysningerAndreFaggrupper", typeof(OpplysningerAndreFaggrupper), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", IsNullable=false)]
#pragma warning disable
        public OpplysningerAndreFaggrupper __OpplysningerAndreFaggrupper;
#pragma warning restore

        [System.Xml.Serialization.XmlElementAttribute("OpplysningerOmHjelpemidler", typeof(OpplysningerOmHjelpemidler), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", IsNullable=false)]
#pragma warning disable
        public OpplysningerOmHjelpemidler __OpplysningerOmHjelpemidler;
#pragma warning restore

        [System.Xml.Serialization.XmlElementAttribute("InfoAssistertKommunikasjon", typeof(InfoAssistertKommunikasjon), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", IsNullable=false)]
#pragma warning disable
        public  InfoAssistertKommunikasjonCollection __InfoAssistertKommunikasjonCollection;
#pragma warning restore

        /// <summary>
        /// Unlike the other collections, this one is exposed through a property typed as
        /// InfoReservasjonCollection rather than ArrayList.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InfoReservasjon", typeof(InfoReservasjon), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", IsNullable=false)]
#pragma warning disable
        public InfoReservasjonCollection __InfoReservasjonCollection;
#pragma warning restore

        [System.Xml.Serialization.XmlElementAttribute("InfoInformasjonGitt", typeof(InfoInformasjonGitt), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01", IsNullable=false)]
#pragma warning disable
        public InfoInformasjonGittCollection __InfoInformasjonGittCollection;
#pragma warning restore

        /// <summary>
        /// These enumerator fields are private, so XmlSerializer ignores them; each keeps the
        /// enumerator state for one collection between reads of its Enum property.
        /// </summary>
        private System.Collections.IEnumerator _infoAssistertKommunikasjonEnum;
        private System.Collections.IEnumerator _legemiddelinfoEnum;
        private System.Collections.IEnumerator _eksisterendeTjenesteEnum;
        private System.Collections.IEnumerator _tilknyttetEnhetEnum;

        /// <summary>
        /// XmlIgnore is needed on every wrapper property, since a public read-write property would
        /// otherwise be serialized alongside its field and the element would appear twice.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override System.Collections.ArrayList ParorendeForesattCollection
        {
            get
            {
                // Returns the field reference itself, so changes made to the returned list reach
                // the data that gets serialized.
                return __ParorendeForesattCollection;
            }
            set
            {
                // The field is passed by reference, so CollectionHelper.Copy can replace the field
                // itself rather than only change its items.
                CollectionHelper.Copy(value, ref __ParorendeForesattCollection);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override System.Collections.ArrayList KontaktpersonHelsepersonellCollection
        {
            get
            {
                return __KontaktpersonHelsepersonellCollection;
            }
            set
            {
                CollectionHelper.Copy(value, ref __KontaktpersonHelsepersonellCollection);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Legemiddelinfo Legemiddelinfo
        {
            get
            {
                // Even a read goes through InitCollection before Count is used, so the getter can
                // act on the field and is not a pure read.
                CollectionHelper.InitCollection<LegemiddelinfoCollection>(ref __LegemiddelinfoCollection);

                // With an empty collection the getter returns null; with three entries it returns
                // only the one at index 0, and the other two stay reachable only through
                // LegemiddelinfoCollection.
                if (__LegemiddelinfoCollection.Count <= 0)
                    return null;

                return __LegemiddelinfoCollection[0];
            }
            set
            {
                CollectionHelper.InitCollection<LegemiddelinfoCollection>(ref __LegemiddelinfoCollection);
                // On an empty collection the value is added, making Count 1; otherwise index 0 is
                // overwritten and later entries are kept, and a null value is stored like any
                // other.
                if (__LegemiddelinfoCollection.Count <= 0)
                    __LegemiddelinfoCollection.Add(value);
                else
                    __LegemiddelinfoCollection[0] = value;
            }
        }

        /// <summary>
        /// A plain property, not an override, that reads and writes the field with no helper call.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public OpplysningerAndreFaggrupper OpplysningerAndreFaggrupper
        {
            get
            {
                return __OpplysningerAndreFaggrupper;
            }
            set
            {
                __OpplysningerAndreFaggrupper = value;
            }
        }

        #region Collections
        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.IEnumerator InfoAssistertKommunikasjonCollectionEnum
        {
            get
            {
                // The collection property, not the field, is handed to GetEnumerator, together
                // with this collection's own cached enumerator field passed by reference.
                return CollectionHelper.GetEnumerator(InfoAssistertKommunikasjonCollection, ref _infoAssistertKommunikasjonEnum);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.ArrayList InfoAssistertKommunikasjonCollection
        {
            get
            {
                // Not an override, unlike most of the collection wrappers in this region.
                return __InfoAssistertKommunikasjonCollection;
            }
            set
            {
                CollectionHelper.Copy(value, ref __InfoAssistertKommunikasjonCollection);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override System.Collections.ArrayList AnsvarForRapportCollection
        {
            get
            {
                return __AnsvarForRapportCollection;
            }
            set
            {
                CollectionHelper.Copy(value, ref __AnsvarForRapportCollection);
            }
        }

        /// <summary>
        /// The overridden property is named SendDokumentCollection but reads and writes the
        /// __SendtDokumentCollection field, which serializes as SendtDokument elements.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override System.Collections.ArrayList SendDokumentCollection
        {
            get
            {
                return __SendtDokumentCollection;
            }
            set
            {
                CollectionHelper.Copy(value, ref __SendtDokumentCollection);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override System.Collections.ArrayList InfoMedisinskDiagnoseCollection
        {
            get
            {
                return __InfoMedisinskDiagnoseCollection;
            }
            set
            {
                CollectionHelper.Copy(value, ref __InfoMedisinskDiagnoseCollection);
            }
        }

        /// <summary>
        /// Plain object wrappers like this one assign the value directly, without going through
        /// CollectionHelper.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override Sykepleierdokumentasjon Sykepleierdokumentasjon
        {
            get
            {
                return __Sykepleierdokumentasjon;
            }
            set
            {
                __Sykepleierdokumentasjon = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override MedisinskfagligeOpplysninger MedisinskfagligeOpplysninger
        {
            get
            {
                return __MedisinskfagligeOpplysninger;
            }
            set
            {
                __MedisinskfagligeOpplysninger = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override InfoAndreViktigeOpplysninger InfoAndreViktigeOpplysninger
        {
            get
            {
                return __InfoAndreViktigeOpplysninger;
            }
            set
            {
                __InfoAndreViktigeOpplysninger = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override InfoKartleggingFunksjonsniva InfoKartleggingFunksjonsniva
        {
            get
            {
                return __InfoKartleggingFunksjonsniva;
            }
            set
            {
                __InfoKartleggingFunksjonsniva = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override System.Collections.ArrayList InfoInformasjonGittCollection
        {
            get
            {
                return __InfoInformasjonGittCollection;
            }
            set
            {
                CollectionHelper.Copy(value, ref __InfoInformasjonGittCollection);
            }
        }

        /// <summary>
        /// Takes and returns the typed InfoReservasjonCollection, but the setter still goes through
        /// CollectionHelper.Copy like the ArrayList wrappers.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override InfoReservasjonCollection InfoReservasjon
        {
            get
            {
                return __InfoReservasjonCollection;
            }
            set
            {
                CollectionHelper.Copy(value, ref __InfoReservasjonCollection);
            }
        }

        /// <summary>
        /// Backs the first element written inside the root, since its field is declared first.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override InformasjonOmForsendelsen InformasjonOmForsendelsen
        {
            get
            {
                return __InformasjonOmForsendelsen;
            }
            set
            {
                __InformasjonOmForsendelsen = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override TilleggsopplysningPasient TilleggsopplysningPasient
        {
            get
            {
                return __TilleggsopplysningPasient;
            }
            set
            {
                __TilleggsopplysningPasient = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.IEnumerator LegemiddelinfoEnum
        {
            get
            {
                // Enumerates the same field that the single Legemiddelinfo property reads at index
                // 0, using its own cached enumerator field.
                return CollectionHelper.GetEnumerator(LegemiddelinfoCollection, ref _legemiddelinfoEnum);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.ArrayList LegemiddelinfoCollection
        {
            get
            {
                return __LegemiddelinfoCollection;
            }
            set
            {
                // Writing here replaces what the Legemiddelinfo property sees, because both share
                // __LegemiddelinfoCollection.
                CollectionHelper.Copy(value, ref __LegemiddelinfoCollection);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.IEnumerator EksisterendeTjenesteCollectionEnum
        {
            get
            {
                // Follows the same caching pattern as the other Enum properties, using the private
                // enumerator field for EksisterendeTjeneste.
                return CollectionHelper.GetEnumerator(EksisterendeTjenesteCollection, ref _eksisterendeTjenesteEnum);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.ArrayList EksisterendeTjenesteCollection
        {
            get
            {
                return __EksisterendeTjenesteCollection;
            }
            set
            {
                CollectionHelper.Copy(value, ref __EksisterendeTjenesteCollection);
            }
        }

        /// <summary>
        /// A plain, non-override wrapper; assigning null leaves the OpplysningerOmHjelpemidler
        /// element out of the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public OpplysningerOmHjelpemidler OpplysningerOmHjelpemidler
        {
            get
            {
                return __OpplysningerOmHjelpemidler;
            }
            set
            {
                __OpplysningerOmHjelpemidler = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override System.Collections.IEnumerator TilknyttetEnhetEnum {
          get {
             // An override whose cached enumerator is stored in this class's private
             // _tilknyttetEnhetEnum field, not in any base-class state.
             return CollectionHelper.GetEnumerator(TilknyttetEnhetCollection, ref _tilknyttetEnhetEnum);
          }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override TilknyttetEnhetCollection TilknyttetEnhetCollection {
          get {
             return __TilknyttetEnhetCollection;
          }
          set {
             // Typed as TilknyttetEnhetCollection like InfoReservasjon, and routed through
             // CollectionHelper.Copy with the field passed by reference.
             CollectionHelper.Copy(value, ref __TilknyttetEnhetCollection);
          }
        }


        #endregion

    }
}
