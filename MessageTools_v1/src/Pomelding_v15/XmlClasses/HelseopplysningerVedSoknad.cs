/*
 * Models one XML message body for the XmlSerializer: each element is held in a public
 * double-underscore field that carries its XmlElement mapping, and each of those fields is exposed
 * through an XmlIgnore property that the base class or one of the parent interfaces declares.
 * Callers read and write through the properties. Collection setters pass the target field by
 * reference to CollectionHelper.Copy rather than assigning it. The enumerator properties hand a
 * collection and a private cached-enumerator field to CollectionHelper.GetEnumerator, so each list
 * keeps its own enumerator state on the instance.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

using ISykepleierdokumentasjonParent=Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.ISykepleierdokumentasjonParent;
using IInfoMedisinskDiagnoseCollectionParent=Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.IInfoMedisinskDiagnoseCollectionParent;
using IMedisinskfagligeOpplysningerParent=Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.IMedisinskfagligeOpplysningerParent;
using IOpplysningerAndreFaggrupperCollectionParent=Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.IOpplysningerAndreFaggrupperCollectionParent;
using IInfoKartleggingFunksjonsnivaParent=Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.IInfoKartleggingFunksjonsnivaParent;
using IInfoAssistertKommunikasjonCollectionParent=Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.IInfoAssistertKommunikasjonCollectionParent;
using IInfoInformasjonGittCollectionParent=Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.IInfoInformasjonGittCollectionParent;
using IOpplysningerTilSoknadParent=Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.IOpplysningerTilSoknadParent;
using ITjenesteBehovCollectionParent=Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.ITjenesteBehovCollectionParent;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
    /// <summary>
    /// The root element is named explicitly and marked non-nullable. The type is Serializable, and
    /// implementing the parent interfaces lets code written against any one of them reach this
    /// message's matching section.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName="HelseopplysningerVedSoknad", IsNullable=false)]
    public class HelseopplysningerVedSoknad : PomeldingBase, 
        IInfoMedisinskDiagnoseCollectionParent, IMedisinskfagligeOpplysningerParent,
        ISykepleierdokumentasjonParent, IOpplysningerAndreFaggrupperCollectionParent,
        IInfoKartleggingFunksjonsnivaParent, IInfoAssistertKommunikasjonCollectionParent,
        IInfoInformasjonGittCollectionParent, IOpplysningerTilSoknadParent,
        ITjenesteBehovCollectionParent
    {
        #region Fields
        /// <summary>
        /// These cached enumerators are private, so the XmlSerializer ignores them and they never
        /// appear in the XML. Each one belongs to a single collection and is passed by reference to
        /// CollectionHelper.GetEnumerator. Whatever the helper stores there therefore stays on this
        /// instance between getter calls.
        /// </summary>
        private IEnumerator _infoInformasjonGittEnum;
        private IEnumerator _infoAssistertKommunikasjonEnum;
        private IEnumerator _infoMedisinskDiagnoseEnum;
        private IEnumerator _tilknyttetEnhetEnum;
        private IEnumerator _opplysningerAndreFaggrupperEnum;
        private IEnumerator _tjenesteBehovEnum;

        /// <summary>
        /// Every mapped field below is element-qualified in the poKomponent namespace.
        /// IsNullable=false means a null field is left out of the output instead of being written
        /// as an xsi:nil element. No Order is set, so element order comes from reflection, which
        /// normally follows declaration order. Moving a field can therefore move its element in the
        /// output.
        /// </summary>
        [XmlElement(Type=typeof(InformasjonOmForsendelsen), ElementName="InformasjonOmForsendelsen", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InformasjonOmForsendelsen __InformasjonOmForsendelsen;

        [XmlElement(Type=typeof(TilleggsopplysningPasient), ElementName="TilleggsopplysningPasient", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TilleggsopplysningPasient __TilleggsopplysningPasient;

        /// <summary>
        /// XmlElement on a collection field makes the serializer write the items as repeated
        /// ParorendeForesatt elements directly under the root, with no wrapper element. Type names
        /// the item type the serializer expects to find in the list.
        /// </summary>
        [XmlElement(Type=typeof(ParorendeForesatt), ElementName="ParorendeForesatt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ParorendeForesattCollection __ParorendeForesattCollection;

        /// <summary>
        /// Like the other list fields, this one has no initializer in this class, so it stays null
        /// until it is set or filled by deserialization.
        /// </summary>
        [XmlElement(Type=typeof(TilknyttetEnhet), ElementName="TilknyttetEnhet", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TilknyttetEnhetCollection __TilknyttetEnhetCollection;

        [XmlElement(Type=typeof(KontaktpersonHelsepersonell), ElementName="KontaktpersonHelsepersonell", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public KontaktpersonHelsepersonellCollection __KontaktpersonHelsepersonellCollection;

        [XmlElement(Type=typeof(AnsvarForRapport), ElementName="AnsvarForRapport", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AnsvarForRapportCollection __AnsvarForRapportCollection;

        [XmlElement(Type=typeof(SendtDokument), ElementName="SendtDokument", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SendtDokumentCollection __SendtDokumentCollection;

        [XmlElement(Type=typeof(OpplysningerTilSoknad), ElementName="OpplysningerTilSoknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OpplysningerTilSoknad __OpplysningerTilSoknad;

        [XmlElement(Type=typeof(InfoMedisinskDiagnose), ElementName="InfoMedisinskDiagnose", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InfoMedisinskDiagnoseCollection __InfoMedisinskDiagnoseCollection;

        [XmlElement(Type=typeof(MedisinskfagligeOpplysninger), ElementName="MedisinskfagligeOpplysninger", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MedisinskfagligeOpplysninger __MedisinskfagligeOpplysninger;
        
        [XmlElement(Type=typeof(Sykepleierdokumentasjon), ElementName="Sykepleierdokumentasjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Sykepleierdokumentasjon __Sykepleierdokumentasjon;

        [XmlElement(Type=typeof(OpplysningerAndreFaggrupper), ElementName="OpplysningerAndreFaggrupper", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OpplysningerAndreFaggrupperCollection __OpplysningerAndreFaggrupperCollection;

        [XmlElement(Type=typeof(InfoKartleggingFunksjonsniva), ElementName="InfoKartleggingFunksjonsniva", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InfoKartleggingFunksjonsniva __InfoKartleggingFunksjonsniva;

        [XmlElement(Type=typeof(InfoAssistertKommunikasjon), ElementName="InfoAssistertKommunikasjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InfoAssistertKommunikasjonCollection __InfoAssistertKommunikasjonCollection;

        [XmlElement(Type=typeof(InfoInformasjonGitt), ElementName="InfoInformasjonGitt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InfoInformasjonGittCollection __InfoInformasjonGittCollection;

        [XmlElement(Type=typeof(TjenesteBehov), ElementName="TjenesteBehov", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TjenesteBehovCollection __TjenesteBehovCollection;
        #endregion

        #region PomeldingBase implementation

        /// <summary>
        /// XmlIgnore keeps this property out of the XML, so the data is written only once, through
        /// the backing field above.
        /// </summary>
        [XmlIgnore]
        public override System.Collections.ArrayList ParorendeForesattCollection
        {
            // The getter returns the stored collection itself as an ArrayList, not a copy. Items
            // added or removed through it change what gets serialized.
            get { return __ParorendeForesattCollection; }
            // Assignment is not direct: the incoming list and the field, passed by reference, go
            // to CollectionHelper.Copy, so the helper decides what ends up in the field.
            set { CollectionHelper.Copy(value, ref __ParorendeForesattCollection); }
        }

        [XmlIgnore]
        public override System.Collections.ArrayList KontaktpersonHelsepersonellCollection
        {
            get { return __KontaktpersonHelsepersonellCollection; }
            set { CollectionHelper.Copy(value, ref __KontaktpersonHelsepersonellCollection); }
        }

        [XmlIgnore]
        public override System.Collections.ArrayList AnsvarForRapportCollection
        {
            get { return __AnsvarForRapportCollection; }
            set { CollectionHelper.Copy(value, ref __AnsvarForRapportCollection); }
        }

        /// <summary>
        /// This member is named SendDokumentCollection but is backed by __SendtDokumentCollection,
        /// which maps to the SendtDokument elements.
        /// </summary>
        [XmlIgnore]
        public override System.Collections.ArrayList SendDokumentCollection
        {
            get { return __SendtDokumentCollection; }
            set { CollectionHelper.Copy(value, ref __SendtDokumentCollection); }
        }

        /// <summary>
        /// Single-element members use a plain field assignment. Setting null removes the element
        /// from the next serialization, because the field is marked non-nullable.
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
        #endregion 

        #region IInfoMedisinskDiagnoseCollectionParent implementation

        /// <summary>
        /// Each read goes through CollectionHelper.GetEnumerator with the
        /// InfoMedisinskDiagnoseCollection property and the cached _infoMedisinskDiagnoseEnum
        /// field. Callers of this property and of others on the same list share one cached field.
        /// </summary>
        [XmlIgnore]
        public System.Collections.IEnumerator InfoMedisinskDiagnoseEnum
        {
            get { return CollectionHelper.GetEnumerator(InfoMedisinskDiagnoseCollection, ref _infoMedisinskDiagnoseEnum); }
        }

        /// <summary>
        /// This is the ArrayList view required by IInfoMedisinskDiagnoseCollectionParent. It reads
        /// the typed field directly, and its setter copies through the helper like the
        /// PomeldingBase collections.
        /// </summary>
        [XmlIgnore]
        public System.Collections.ArrayList InfoMedisinskDiagnoseCollection
        {
            get { return __InfoMedisinskDiagnoseCollection; }
            set { CollectionHelper.Copy(value, ref __InfoMedisinskDiagnoseCollection); }
        }
        #endregion

        #region IMedisinskfagligeOpplysningerParent implementation

        /// <summary>
        /// This is a direct pass-through to __MedisinskfagligeOpplysninger for
        /// IMedisinskfagligeOpplysningerParent, with no copying or checks.
        /// </summary>
        [XmlIgnore]
        public MedisinskfagligeOpplysninger MedisinskfagligeOpplysninger
        {
            get { return __MedisinskfagligeOpplysninger; }
            set { __MedisinskfagligeOpplysninger = value; }
        }
        #endregion

        #region IInfoKartleggingFunksjonsnivaParent implementation
        /// <summary>
        /// This is a direct pass-through to __InfoKartleggingFunksjonsniva. Assigning null drops
        /// that element from the output.
        /// </summary>
        [XmlIgnore]
        public InfoKartleggingFunksjonsniva InfoKartleggingFunksjonsniva
        {
            get { return __InfoKartleggingFunksjonsniva; }
            set { __InfoKartleggingFunksjonsniva = value; }
        }
        #endregion

        #region IInfoInformasjonGittCollectionParent implementation
        /// <summary>
        /// The enumerator is built from the InfoInformasjonGittCollection property, not the field,
        /// so it sees the same object the getter below returns. The cached state lives in
        /// _infoInformasjonGittEnum.
        /// </summary>
        [XmlIgnore]
        public System.Collections.IEnumerator InfoInformasjonGittEnum
        {
            get { return CollectionHelper.GetEnumerator(InfoInformasjonGittCollection, ref _infoInformasjonGittEnum); }
        }

        [XmlIgnore]
        public System.Collections.ArrayList InfoInformasjonGittCollection
        {
            get { return __InfoInformasjonGittCollection; }
            set { CollectionHelper.Copy(value, ref __InfoInformasjonGittCollection); }
        }
        #endregion

        #region IInfoAssistertKommunikasjonCollectionParent implementation

        /// <summary>
        /// This pairs InfoAssistertKommunikasjonCollection with its own cached field,
        /// _infoAssistertKommunikasjonEnum, so enumerating this list does not disturb the cursor
        /// kept for any other list.
        /// </summary>
        [XmlIgnore]
        public System.Collections.IEnumerator InfoAssistertKommunikasjonCollectionEnum
        {
            get { return CollectionHelper.GetEnumerator(InfoAssistertKommunikasjonCollection, ref _infoAssistertKommunikasjonEnum); }
        }

        [XmlIgnore]
        public System.Collections.ArrayList InfoAssistertKommunikasjonCollection
        {
            get { return __InfoAssistertKommunikasjonCollection; }
            set { CollectionHelper.Copy(value, ref __InfoAssistertKommunikasjonCollection); }
        }
        #endregion 

        #region TilknyttetEnhet implementation

        /// <summary>
        /// This overrides the PomeldingBase enumerator. It works like the interface enumerators,
        /// using the TilknyttetEnhetCollection property and the _tilknyttetEnhetEnum cache.
        /// </summary>
        [XmlIgnore]
        public override IEnumerator TilknyttetEnhetEnum
        {
            get { return CollectionHelper.GetEnumerator(TilknyttetEnhetCollection, ref _tilknyttetEnhetEnum); }
        }

        /// <summary>
        /// Unlike the ArrayList overrides above, this override is typed as
        /// TilknyttetEnhetCollection, so the getter returns the field without any conversion.
        /// </summary>
        [XmlIgnore]
        public override TilknyttetEnhetCollection TilknyttetEnhetCollection
        {
            get { return __TilknyttetEnhetCollection; }
            // The setter still routes through CollectionHelper.Copy, passing the field by
            // reference, as the other collection setters do.
            set { CollectionHelper.Copy(value, ref __TilknyttetEnhetCollection); }
        }
        #endregion 

        #region ISykepleierdokumentasjonParent implementation
        /// <summary>
        /// This is a direct pass-through to __Sykepleierdokumentasjon for
        /// ISykepleierdokumentasjonParent.
        /// </summary>
        [XmlIgnore]
        public Sykepleierdokumentasjon Sykepleierdokumentasjon
        {
            get { return __Sykepleierdokumentasjon; }
            set { __Sykepleierdokumentasjon = value; }
        }
    
        #endregion

        #region IOpplysningerAndreFaggrupperCollectionParent implementation
        /// <summary>
        /// The enumerator reads the typed OpplysningerAndreFaggrupperCollection property and caches
        /// its state in _opplysningerAndreFaggrupperEnum.
        /// </summary>
        [XmlIgnore]
        public System.Collections.IEnumerator OpplysningerAndreFaggrupperEnum
        {
            get { return CollectionHelper.GetEnumerator(OpplysningerAndreFaggrupperCollection, ref _opplysningerAndreFaggrupperEnum);  }
        }

        /// <summary>
        /// This property exposes the typed collection rather than an ArrayList. The getter returns
        /// the live field, and the setter copies through the helper.
        /// </summary>
        [XmlIgnore]
        public OpplysningerAndreFaggrupperCollection OpplysningerAndreFaggrupperCollection
        {
            get { return __OpplysningerAndreFaggrupperCollection; }
            set { CollectionHelper.Copy(value, ref __OpplysningerAndreFaggrupperCollection); }
        }
        #endregion

        #region IOpplysningerTilSoknadParent implementation

        /// <summary>
        /// This is a direct pass-through to __OpplysningerTilSoknad for
        /// IOpplysningerTilSoknadParent. Assigning null omits the element.
        /// </summary>
        [XmlIgnore]
        public OpplysningerTilSoknad OpplysningerTilSoknad
        {
            get { return __OpplysningerTilSoknad; }
            set { __OpplysningerTilSoknad = value; }
        }
        #endregion

        #region ITjenesteBehovCollectionParent implementation

        /// <summary>
        /// This is the last of the enumerator properties. It pairs TjenesteBehovCollection with the
        /// _tjenesteBehovEnum cache.
        /// </summary>
        [XmlIgnore]
        public System.Collections.IEnumerator TjenesteBehovEnum
        {
            get { return CollectionHelper.GetEnumerator(TjenesteBehovCollection, ref _tjenesteBehovEnum); }
        }

        /// <summary>
        /// This is the typed TjenesteBehovCollection view. Its getter hands out the live field, so
        /// changes made through it reach the serialized TjenesteBehov elements.
        /// </summary>
        [XmlIgnore]
        public TjenesteBehovCollection TjenesteBehovCollection
        {
            get { return __TjenesteBehovCollection; }
            // As with every collection setter in this class, the value is not stored directly;
            // CollectionHelper.Copy receives it together with the field reference.
            set { CollectionHelper.Copy(value, ref __TjenesteBehovCollection); }
        }
        #endregion 
        
    }
}
