/*
 * Maps one XML message root onto a class for XmlSerializer. Each public double-underscore field
 * carries an XmlElement attribute naming its element and namespace, and for list fields the item
 * type, so reading and writing the XML goes through those fields. Matching XmlIgnore properties
 * give code typed or ArrayList access to the same fields and override PomeldingBase's abstract
 * members, so the base class's enumerator properties walk these lists. List setters go through
 * CollectionHelper.Copy, and enumerator properties go through CollectionHelper.GetEnumerator with
 * a private cache field per list.
 */
#pragma warning disable 1591, 1570

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses {
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("OverforingMedisinskeOpplysninger", IsNullable=false)]
    public class OverforingMedisinskeOpplysninger : PomeldingBase, IInfoMedisinskDiagnoseParent, IMedisinskfagligeOpplysningerParent, IInfoKartleggingFunksjonsnivaParent, IInfoInformasjonGittCollectionParent, IInfoAssistertKommunikasjonCollectionParent, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses.ILegemiddelinfoCollectionParent, ISykepleierdokumentasjonParent {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="InformasjonOmForsendelsen", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(InformasjonOmForsendelsen), Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InformasjonOmForsendelsen __InformasjonOmForsendelsen;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TilleggsopplysningPasient", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(TilleggsopplysningPasient), Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TilleggsopplysningPasient __TilleggsopplysningPasient;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ParorendeForesatt", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(ParorendeForesatt), Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ParorendeForesattCollection __ParorendeForesattCollection;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="KontaktpersonHelsepersonell", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(KontaktpersonHelsepersonell), Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public KontaktpersonHelsepersonellCollection __KontaktpersonHelsepersonellCollection;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AnsvarForRapport", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(AnsvarForRapport), Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AnsvarForRapportCollection __AnsvarForRapportCollection;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SendtDokument", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(SendtDokument), Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SendtDokumentCollection __SendtDokumentCollection;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="OpplysningerTilSoknad", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(OpplysningerTilSoknad), Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OpplysningerTilSoknad __OpplysningerTilSoknad;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="InfoMedisinskDiagnose", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(InfoMedisinskDiagnose), Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InfoMedisinskDiagnose __InfoMedisinskDiagnose;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MedisinskfagligeOpplysninger", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(MedisinskfagligeOpplysninger), Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MedisinskfagligeOpplysninger __MedisinskfagligeOpplysninger;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Legemiddelinfo", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses.Legemiddelinfo), Namespace="http://www.kith.no/xmlstds/epj/epj3/2008-02-20", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LegemiddelinfoCollection __LegemiddelinfoCollection;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="InfoIPLOSrelevantInformasjon", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(InfoIPLOSrelevantInformasjon), Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InfoIPLOSrelevantInformasjon __InfoIPLOSrelevantInformasjon;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Sykepleierdokumentasjon", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(Sykepleierdokumentasjon), Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Sykepleierdokumentasjon __Sykepleierdokumentasjon;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="OpplysningerAndreFaggrupper", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(OpplysningerAndreFaggrupper), Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OpplysningerAndreFaggrupperCollection __OpplysningerAndreFaggrupperCollection;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="InfoKartleggingFunksjonsniva", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(InfoKartleggingFunksjonsniva), Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InfoKartleggingFunksjonsniva __InfoKartleggingFunksjonsniva;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="InfoAssistertKommunikasjon", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(InfoAssistertKommunikasjon), Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InfoAssistertKommunikasjonCollection __InfoAssistertKommunikasjonCollection;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="InfoInformasjonGitt", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(InfoInformasjonGitt), Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InfoInformasjonGittCollection __InfoInformasjonGittCollection;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TjenesteBehov", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(TjenesteBehov), Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TjenesteBehovCollection __TjenesteBehovCollection;

        /// <summary>
        /// These are the enumerator caches for the three lists this class enumerates itself. The
        /// four lists reached through PomeldingBase use that base class's own cache fields. Private
        /// fields are not written to XML, because XmlSerializer handles only public members.
        /// </summary>
        private System.Collections.IEnumerator _legemiddelinfoEnum;
        private System.Collections.IEnumerator _infoInformasjonGittEnum;
        /// <summary>
        /// OpplysningerTilSoknad, InfoIPLOSrelevantInformasjon,
        /// OpplysningerAndreFaggrupperCollection and TjenesteBehovCollection have no wrapper
        /// property below, so code reaches them through their public fields.
        /// </summary>
        private System.Collections.IEnumerator _infoAssistertKommunikasjonEnum;
        
        #region Properties
        /// <summary>
        /// Wraps the Legemiddelinfo elements, which are declared in a different XML namespace from
        /// the rest of this message. XmlIgnore stops the same data from also being written under
        /// the property name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.ArrayList LegemiddelinfoCollection
        {
            get
            {
                // Hands back the serialized field itself, typed as ArrayList, so items added
                // through the result are in the field XmlSerializer writes. It is null until
                // something assigns the field or deserialization fills it.
                return this.__LegemiddelinfoCollection;
            }
            set
            {
                // The field is passed by ref, so CollectionHelper.Copy can write into the field of
                // its declared collection type from the plain ArrayList it is given.
                Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref this.__LegemiddelinfoCollection);
            }
        }
        
        /// <summary>
        /// Overrides PomeldingBase.ParorendeForesattCollection. Through it, the base class's
        /// ParorendeForesattCollectionEnum enumerates the ParorendeForesatt elements of this
        /// message.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override System.Collections.ArrayList ParorendeForesattCollection
        {
            get
            {
                return this.__ParorendeForesattCollection;
            }
            set
            {
                // Every list setter here uses the same pattern: the incoming ArrayList goes
                // through CollectionHelper.Copy with the backing field by ref, not by direct
                // assignment.
                Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref this.__ParorendeForesattCollection);
            }
        }
        
        /// <summary>
        /// Backs PomeldingBase.KontaktpersonHelsepersonellCollectionEnum. Each
        /// KontaktpersonHelsepersonell element is one item of this list.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override System.Collections.ArrayList KontaktpersonHelsepersonellCollection
        {
            get
            {
                return this.__KontaktpersonHelsepersonellCollection;
            }
            set
            {
                Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref this.__KontaktpersonHelsepersonellCollection);
            }
        }
        
        /// <summary>
        /// Satisfies PomeldingBase.AnsvarForRapportCollection. The base class's
        /// AnsvarForRapportCollectionEnum calls this getter each time it is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override System.Collections.ArrayList AnsvarForRapportCollection
        {
            get
            {
                return this.__AnsvarForRapportCollection;
            }
            set
            {
                Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref this.__AnsvarForRapportCollection);
            }
        }
        
        /// <summary>
        /// Maps PomeldingBase.SendDokumentCollection onto the __SendtDokumentCollection field, so
        /// SendDokumentCollectionEnum walks the SendtDokument elements.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override System.Collections.ArrayList SendDokumentCollection
        {
            get
            {
                return this.__SendtDokumentCollection;
            }
            set
            {
                Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref this.__SendtDokumentCollection);
            }
        }

        /// <summary>
        /// Single-object wrappers such as this one assign the value straight to the field, with no
        /// helper. Setting null leaves the element out of the written XML, since the field is
        /// marked IsNullable=false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public InfoMedisinskDiagnose InfoMedisinskDiagnose
        {
            get
            {
                return this.__InfoMedisinskDiagnose;
            }
            set
            {
                this.__InfoMedisinskDiagnose = value;
            }
        }

        /// <summary>
        /// Here the medical details are stored in this class's own field. TverrfagligRapportBase
        /// declares the same member as abstract instead.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public MedisinskfagligeOpplysninger MedisinskfagligeOpplysninger
        {
            get
            {
                return this.__MedisinskfagligeOpplysninger;
            }
            set
            {
                this.__MedisinskfagligeOpplysninger = value;
            }
        }
        /// <summary>
        /// Gives plain get and set access to the one InfoKartleggingFunksjonsniva element; no
        /// copying or checks are done.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public InfoKartleggingFunksjonsniva InfoKartleggingFunksjonsniva
        {
            get
            {
                return this.__InfoKartleggingFunksjonsniva;
            }
            set
            {
                this.__InfoKartleggingFunksjonsniva = value;
            }
        }
        /// <summary>
        /// Information-given items are written as repeated InfoInformasjonGitt elements directly
        /// under the root, with no wrapper element. XmlElement on a collection field tells
        /// XmlSerializer to flatten it this way.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.ArrayList InfoInformasjonGittCollection
        {
            get
            {
                return this.__InfoInformasjonGittCollection;
            }
            set
            {
                // Copy fills the same field that InfoInformasjonGittEnum later reads through the
                // getter above.
                Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref this.__InfoInformasjonGittCollection);
            }
        }
        
        /// <summary>
        /// InfoAssistertKommunikasjonCollectionEnum takes whatever this getter returns at the
        /// moment it is read, so assign the list before enumerating it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.ArrayList InfoAssistertKommunikasjonCollection
        {
            get
            {
                return this.__InfoAssistertKommunikasjonCollection;
            }
            set
            {
                Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref this.__InfoAssistertKommunikasjonCollection);
            }
        }

        /// <summary>
        /// Overrides PomeldingBase.InformasjonOmForsendelsen, so base-class code reads shipment
        /// information from this message's field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override InformasjonOmForsendelsen InformasjonOmForsendelsen
        {
            get
            {
                return this.__InformasjonOmForsendelsen;
            }
            set
            {
                this.__InformasjonOmForsendelsen = value;
            }
        }
        /// <summary>
        /// Overrides the abstract member for additional patient information. Null leaves the
        /// TilleggsopplysningPasient element out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override TilleggsopplysningPasient TilleggsopplysningPasient
        {
            get
            {
                return this.__TilleggsopplysningPasient;
            }
            set
            {
                this.__TilleggsopplysningPasient = value;
            }
        }

        /// <summary>
        /// The nursing documentation is a single optional element, read and written only through
        /// this field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Sykepleierdokumentasjon Sykepleierdokumentasjon
        {
            get
            {
                return this.__Sykepleierdokumentasjon;
            }
            set
            {
                this.__Sykepleierdokumentasjon = value;
            }
        }
        #endregion

        /// <summary>
        /// Reads LegemiddelinfoCollection on every call and passes it, together with
        /// _legemiddelinfoEnum by ref, to CollectionHelper.GetEnumerator. The helper can therefore
        /// keep state between calls on the same message.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.IEnumerator LegemiddelinfoEnum
        {
            get
            {
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(LegemiddelinfoCollection, ref this._legemiddelinfoEnum);
            }
        }
        
        /// <summary>
        /// This property has the same name as the one on TverrfagligRapportBase, but this class
        /// does not derive from it. Each class keeps its own cache field over its
        /// InfoInformasjonGittCollection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.IEnumerator InfoInformasjonGittEnum
        {
            get
            {
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(InfoInformasjonGittCollection, ref this._infoInformasjonGittEnum);
            }
        }
        
        /// <summary>
        /// The cache field is per object, so code that reads this property on the same message
        /// shares one cache. Separate messages do not share it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.IEnumerator InfoAssistertKommunikasjonCollectionEnum
        {
            get
            {
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(InfoAssistertKommunikasjonCollection, ref this._infoAssistertKommunikasjonEnum);
            }
        }
    }
}
