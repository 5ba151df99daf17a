/*
 * Maps a TverrfagligEpikrise root element for XmlSerializer, splitting roles the same way as the
 * other message classes. Public fields hold the data and carry the element mapping, while
 * XmlIgnore properties expose them to the base class and to callers. List properties return the
 * typed collections as ArrayList or as the concrete type, and their setters go through
 * CollectionHelper.Copy. Several read-only Enum properties pass a collection and a private cached
 * IEnumerator field by ref to CollectionHelper.GetEnumerator. OpplysningOpphold, InfoKontrolltime
 * and TjenesteBehov have no list property and are reached only through their fields or Enum
 * properties; Legemiddelinfo is reached only through its field.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("TverrfagligEpikrise" , IsNullable=false)]
    public class TverrfagligEpikrise : TverrfagligRapportBase, IInfoAssistertKommunikasjonCollectionParent, IParorendeForesattCollectionParent, IKontaktpersonHelsepersonellCollectionParent, IOpplysningerAndreFaggrupperCollectionParent, ISykepleierdokumentasjonParent, IOpplysningerOmHjelpemidlerParent
    {
        
        /// <summary>
        /// Each private IEnumerator field is the per-instance slot that one Enum property passes by
        /// ref to CollectionHelper.GetEnumerator, so the helper can store an enumerator there
        /// between reads. XmlSerializer ignores private fields, so none of these slots reach the
        /// XML.
        /// </summary>
        private IEnumerator _infoAssistertKommunikasjonEnum;
        
        private IEnumerator _opplysningerAndreFaggrupperEnum;
        
        private IEnumerator _opplysningOppholdEnum;
        
        private IEnumerator _infoKontrolltimeEnum;
        
        private IEnumerator _tjenesteBehovEnum;
        
        /// <summary>
        /// The fields from InformasjonOmForsendelsen through SendtDokument use the same mapping as
        /// in Pasientlogistikk and are exposed by the overrides further down. Null or empty values
        /// produce no element because IsNullable is false.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("InformasjonOmForsendelsen", typeof(InformasjonOmForsendelsen), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public InformasjonOmForsendelsen __InformasjonOmForsendelsen;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("TilleggsopplysningPasient", typeof(TilleggsopplysningPasient), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public TilleggsopplysningPasient __TilleggsopplysningPasient;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("ParorendeForesatt", typeof(ParorendeForesatt), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public ParorendeForesattCollection __ParorendeForesattCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("KontaktpersonHelsepersonell", typeof(KontaktpersonHelsepersonell), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public KontaktpersonHelsepersonellCollection __KontaktpersonHelsepersonellCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("AnsvarForRapport", typeof(AnsvarForRapport), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public AnsvarForRapportCollection __AnsvarForRapportCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("SendtDokument", typeof(SendtDokument), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public SendtDokumentCollection __SendtDokumentCollection;
        
        /// <summary>
        /// OpplysningOppholdCollection has no list property. OpplysningOppholdEnum reads this field
        /// directly, and otherwise callers go through the public field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("OpplysningOpphold", typeof(OpplysningOpphold), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public OpplysningOppholdCollection __OpplysningOppholdCollection;
        
        /// <summary>
        /// The diagnoses list is written as repeated InfoMedisinskDiagnose elements. The
        /// InfoMedisinskDiagnoseCollection override exposes it as an ArrayList.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("InfoMedisinskDiagnose", typeof(InfoMedisinskDiagnose), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public InfoMedisinskDiagnoseCollection __InfoMedisinskDiagnoseCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("MedisinskfagligeOpplysninger", typeof(MedisinskfagligeOpplysninger), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public MedisinskfagligeOpplysninger __MedisinskfagligeOpplysninger;
        
        /// <summary>
        /// Legemiddelinfo items use the fully qualified class from the EPJ library and are written
        /// in the epj3 namespace rather than the component namespace. Their elements are therefore
        /// qualified differently from their siblings. Only this field gives access to the
        /// collection; no property or Enum in this class wraps it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("Legemiddelinfo", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses.Legemiddelinfo), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj3/2008-02-20")]
        public LegemiddelinfoCollection __LegemiddelinfoCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("InfoAndreViktigeOpplysninger", typeof(InfoAndreViktigeOpplysninger), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public InfoAndreViktigeOpplysninger __InfoAndreViktigeOpplysninger;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("Sykepleierdokumentasjon", typeof(Sykepleierdokumentasjon), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public Sykepleierdokumentasjon __Sykepleierdokumentasjon;
        
        /// <summary>
        /// This collection has both a typed property and an Enum property. The Enum reads through
        /// the property, so it sees whatever the setter last stored in the field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("OpplysningerAndreFaggrupper", typeof(OpplysningerAndreFaggrupper), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public OpplysningerAndreFaggrupperCollection __OpplysningerAndreFaggrupperCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("InfoKartleggingFunksjonsniva", typeof(InfoKartleggingFunksjonsniva), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public InfoKartleggingFunksjonsniva __InfoKartleggingFunksjonsniva;
        
        /// <summary>
        /// TjenesteBehovCollection is enumerated only through TjenesteBehovEnum, which passes this
        /// field directly. InfoKontrolltimeCollection below works the same way through
        /// InfoKontrolltimeEnum.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("TjenesteBehov", typeof(TjenesteBehov), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public TjenesteBehovCollection __TjenesteBehovCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("InfoInformasjonGitt", typeof(InfoInformasjonGitt), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public InfoInformasjonGittCollection __InfoInformasjonGittCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("InfoAssistertKommunikasjon", typeof(InfoAssistertKommunikasjon), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public InfoAssistertKommunikasjonCollection __InfoAssistertKommunikasjonCollection;
        
        /// <summary>
        /// The element is InfoReservasjon, repeated once per item, while the property that wraps it
        /// is named InfoReservasjon without a Collection suffix.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("InfoReservasjon", typeof(InfoReservasjon), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public InfoReservasjonCollection __InfoReservasjonCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("InfoKontrolltime", typeof(InfoKontrolltime), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public InfoKontrolltimeCollection __InfoKontrolltimeCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("OpplysningerOmHjelpemidler", typeof(OpplysningerOmHjelpemidler), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public OpplysningerOmHjelpemidler __OpplysningerOmHjelpemidler;
        
        /// <summary>
        /// As with every ArrayList view in this class, XmlIgnore keeps the serializer from
        /// duplicating the repeated elements that the backing field already produces.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override System.Collections.ArrayList ParorendeForesattCollection
        {
            get
            {
                return __ParorendeForesattCollection;
            }
            set
            {
                // The field is passed by ref so CollectionHelper.Copy can set the typed collection
                // from a plain ArrayList; a direct assignment would need a cast.
                CollectionHelper.Copy<ParorendeForesattCollection>(value, ref __ParorendeForesattCollection);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override System.Collections.ArrayList KontaktpersonHelsepersonellCollection
        {
            get
            {
                return __KontaktpersonHelsepersonellCollection;
            }
            set
            {
                CollectionHelper.Copy<KontaktpersonHelsepersonellCollection>(value, ref __KontaktpersonHelsepersonellCollection);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override System.Collections.ArrayList AnsvarForRapportCollection
        {
            get
            {
                return __AnsvarForRapportCollection;
            }
            set
            {
                CollectionHelper.Copy<AnsvarForRapportCollection>(value, ref __AnsvarForRapportCollection);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override System.Collections.ArrayList SendDokumentCollection
        {
            get { return __SendtDokumentCollection; }
            set { CollectionHelper.Copy<SendtDokumentCollection>(value, ref __SendtDokumentCollection); }
        }

        /// <summary>
        /// The diagnoses list is exposed through this override but has no Enum property in this
        /// class. Callers who need one enumerate the returned ArrayList themselves.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public override System.Collections.ArrayList InfoMedisinskDiagnoseCollection
        {
            get { return __InfoMedisinskDiagnoseCollection; }
            set { CollectionHelper.Copy<InfoMedisinskDiagnoseCollection>(value, ref __InfoMedisinskDiagnoseCollection); }
        }

        /// <summary>
        /// Single-object overrides store the reference as given. Assigning null drops the element
        /// from the output, because the field is mapped with IsNullable false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public override Sykepleierdokumentasjon Sykepleierdokumentasjon
        {
            get { return __Sykepleierdokumentasjon; }
            set { __Sykepleierdokumentasjon = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public override MedisinskfagligeOpplysninger MedisinskfagligeOpplysninger
        {
            get { return __MedisinskfagligeOpplysninger; }
            set { __MedisinskfagligeOpplysninger = value; }
        }
        
        /// <summary>
        /// Reads the collection through the typed property rather than the field, so the helper
        /// receives the same object the property returns. The enumerator state is kept in
        /// _opplysningerAndreFaggrupperEnum for this instance.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public IEnumerator OpplysningerAndreFaggrupperEnum
        {
            get { return CollectionHelper.GetEnumerator(this.OpplysningerAndreFaggrupperCollection, ref this._opplysningerAndreFaggrupperEnum); }
        }

        /// <summary>
        /// Unlike the ArrayList lists, this property is typed as the concrete collection and is not
        /// an override. Its setter still calls CollectionHelper.Copy with the same type argument
        /// pattern as the ArrayList setters.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public OpplysningerAndreFaggrupperCollection OpplysningerAndreFaggrupperCollection
        {
            get
            {
                return __OpplysningerAndreFaggrupperCollection;
            }
            set
            {
                CollectionHelper.Copy<OpplysningerAndreFaggrupperCollection>(value, ref __OpplysningerAndreFaggrupperCollection);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public override InfoAndreViktigeOpplysninger InfoAndreViktigeOpplysninger
        {
            get { return __InfoAndreViktigeOpplysninger; }
            set { __InfoAndreViktigeOpplysninger = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public override InfoKartleggingFunksjonsniva InfoKartleggingFunksjonsniva
        {
            get { return __InfoKartleggingFunksjonsniva; }
            set { __InfoKartleggingFunksjonsniva = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public override System.Collections.ArrayList InfoInformasjonGittCollection
        {
            get
            {
                return __InfoInformasjonGittCollection;
            }
            set
            {
                CollectionHelper.Copy<InfoInformasjonGittCollection>(value, ref __InfoInformasjonGittCollection);
            }
        }
        
        /// <summary>
        /// Enumerates through the InfoAssistertKommunikasjonCollection property, which returns the
        /// field, and keeps the enumerator state in _infoAssistertKommunikasjonEnum.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public IEnumerator InfoAssistertKommunikasjonCollectionEnum
        {
            get { return CollectionHelper.GetEnumerator(this.InfoAssistertKommunikasjonCollection, ref this._infoAssistertKommunikasjonEnum); }
        }
        
        /// <summary>
        /// Unlike the lists above, this one is not an override, yet it still returns the typed
        /// field as an ArrayList and copies assignments through the helper.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public System.Collections.ArrayList InfoAssistertKommunikasjonCollection
        {
            get
            {
                return __InfoAssistertKommunikasjonCollection;
            }
            set
            {
                CollectionHelper.Copy<InfoAssistertKommunikasjonCollection>(value, ref __InfoAssistertKommunikasjonCollection);
            }
        }
        
        /// <summary>
        /// Despite the missing Collection suffix, this wraps __InfoReservasjonCollection and
        /// follows the same get and Copy pattern as the other list overrides.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public override System.Collections.ArrayList InfoReservasjon
        {
            get
            {
                return __InfoReservasjonCollection;
            }
            set
            {
                CollectionHelper.Copy<InfoReservasjonCollection>(value, ref __InfoReservasjonCollection);
            }
        }
        
        /// <summary>
        /// OpplysningOppholdEnum and InfoKontrolltimeEnum pass their fields directly because
        /// neither collection has a property. Unlike the other Enum properties, they carry no
        /// XmlIgnore attribute.
        /// </summary>
        public IEnumerator OpplysningOppholdEnum
        {
            get { return CollectionHelper.GetEnumerator(this.__OpplysningOppholdCollection, ref this._opplysningOppholdEnum); }
        }

        public IEnumerator InfoKontrolltimeEnum
        {
            get { return CollectionHelper.GetEnumerator(this.__InfoKontrolltimeCollection, ref this._infoKontrolltimeEnum); }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override InformasjonOmForsendelsen InformasjonOmForsendelsen
        {
            get { return __InformasjonOmForsendelsen; }
            set { __InformasjonOmForsendelsen = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override TilleggsopplysningPasient TilleggsopplysningPasient
        {
            get { return __TilleggsopplysningPasient; }
            set { __TilleggsopplysningPasient = value; }
        }

        /// <summary>
        /// The setter writes the cached slot itself, so a caller can replace the stored enumerator.
        /// The next get then passes that value by ref to CollectionHelper.GetEnumerator together
        /// with the TjenesteBehov field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public IEnumerator TjenesteBehovEnum
        {
            get { return CollectionHelper.GetEnumerator(this.__TjenesteBehovCollection, ref this._tjenesteBehovEnum); }
            set { _tjenesteBehovEnum = value; }
        }

        /// <summary>
        /// Not an override. It gives the same direct field access as the other single objects.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public OpplysningerOmHjelpemidler OpplysningerOmHjelpemidler
        {
            get { return __OpplysningerOmHjelpemidler; }
            set { __OpplysningerOmHjelpemidler = value; }
        }
    }
}
