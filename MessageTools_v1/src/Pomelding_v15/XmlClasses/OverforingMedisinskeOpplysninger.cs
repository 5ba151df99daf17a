/*
 * Maps the OverforingMedisinskeOpplysninger root element for XmlSerializer. It serves both as a
 * PomeldingBase message and as the parent object for the content blocks named by its interfaces.
 * Every child element is a public double-underscore field with its XmlElement mapping. The
 * interface and override properties are XmlIgnore wrappers over those fields, so serialization
 * sees each element only once. Collection properties route assignment through
 * CollectionHelper.Copy with the field passed by ref. Each Enum property pairs a collection with
 * its own private enumerator field, which CollectionHelper.GetEnumerator receives by ref, so
 * enumeration state is kept per collection on this instance.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
  /// <summary>
  /// The root element is named OverforingMedisinskeOpplysninger and is not written as nil. Each
  /// ...Parent interface is satisfied by a wrapper property further down, grouped into regions
  /// named after the interface.
  /// </summary>
  [Serializable]
  [XmlRoot(ElementName = "OverforingMedisinskeOpplysninger", IsNullable = false)]
  public class OverforingMedisinskeOpplysninger : PomeldingBase, IInfoMedisinskDiagnoseParent, IMedisinskfagligeOpplysningerParent, IInfoKartleggingFunksjonsnivaParent, IInfoInformasjonGittCollectionParent, IInfoAssistertKommunikasjonCollectionParent, ILegemiddelinfoCollectionParent, IOpplysningerAndreFaggrupperCollectionParent, ITjenesteBehovCollectionParent, IInfoAndreViktigeOpplysningerParent, IInfoReservasjonCollectionParent, IOpplysningerTilSoknadParent, ITypeInnholdIMeldingParent
  {
    /// <summary>
    /// Each of these fields belongs to exactly one Enum property and is handed to
    /// CollectionHelper.GetEnumerator by ref. Sharing one field between two collections would mix
    /// their enumeration state.
    /// </summary>
    private IEnumerator _legemiddelinfoEnum;
    private IEnumerator _infoInformasjonGittEnum;
    private IEnumerator _infoAssistertKommunikasjonEnum;
    private IEnumerator _tilknyttetEnhetEnum;
    private IEnumerator _opplysningerAndreFaggrupperEnum;
    private IEnumerator _tjenesteBehovEnum;
    private IEnumerator _infoReservasjonEnum;

    /// <summary>
    /// XmlSerializer writes these fields in the order they are declared here, so moving a field
    /// changes the element order in the produced XML. IsNullable false drops null members from the
    /// output instead of writing nil elements.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (InformasjonOmForsendelsen), ElementName = "InformasjonOmForsendelsen", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public InformasjonOmForsendelsen __InformasjonOmForsendelsen;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (TilleggsopplysningPasient), ElementName = "TilleggsopplysningPasient", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public TilleggsopplysningPasient __TilleggsopplysningPasient;

    /// <summary>
    /// On a collection field, XmlElement makes each item a repeated sibling element named
    /// ParorendeForesatt, with no container element around the list.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (ParorendeForesatt), ElementName = "ParorendeForesatt", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public ParorendeForesattCollection __ParorendeForesattCollection;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (TilknyttetEnhet), ElementName = "TilknyttetEnhet", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public TilknyttetEnhetCollection __TilknyttetEnhetCollection;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (KontaktpersonHelsepersonell), ElementName = "KontaktpersonHelsepersonell", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public KontaktpersonHelsepersonellCollection __KontaktpersonHelsepersonellCollection;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (AnsvarForRapport), ElementName = "AnsvarForRapport", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public AnsvarForRapportCollection __AnsvarForRapportCollection;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (SendtDokument), ElementName = "SendtDokument", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public SendtDokumentCollection __SendtDokumentCollection;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (TypeInnholdIMelding), ElementName = "TypeInnholdIMelding", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public TypeInnholdIMelding __TypeInnholdIMelding;

    /// <summary>
    /// Single-object elements such as this one are set by plain assignment in their properties, not
    /// copied through CollectionHelper.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (OpplysningerTilSoknad), ElementName = "OpplysningerTilSoknad", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public OpplysningerTilSoknad __OpplysningerTilSoknad;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (InfoMedisinskDiagnose), ElementName = "InfoMedisinskDiagnose", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public InfoMedisinskDiagnose __InfoMedisinskDiagnose;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (MedisinskfagligeOpplysninger), ElementName = "MedisinskfagligeOpplysninger", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public MedisinskfagligeOpplysninger __MedisinskfagligeOpplysninger;

    /// <summary>
    /// This element is qualified with the epj3 namespace rather than the poKomponent namespace used
    /// by every other child element here. Changing it would make Legemiddelinfo items unreadable in
    /// documents that use that namespace.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (Legemiddelinfo), ElementName = "Legemiddelinfo", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/epj/epj3/2008-02-20", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public LegemiddelinfoCollection __LegemiddelinfoCollection;

    /// <summary>
    /// InfoIPLOSrelevantInformasjon has no wrapping property, so it is reached only through this
    /// field.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (InfoIPLOSrelevantInformasjon), ElementName = "InfoIPLOSrelevantInformasjon", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public InfoIPLOSrelevantInformasjon __InfoIPLOSrelevantInformasjon;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (OpplysningerAndreFaggrupper), ElementName = "OpplysningerAndreFaggrupper", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public OpplysningerAndreFaggrupperCollection __OpplysningerAndreFaggrupperCollection;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (InfoKartleggingFunksjonsniva), ElementName = "InfoKartleggingFunksjonsniva", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public InfoKartleggingFunksjonsniva __InfoKartleggingFunksjonsniva;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (InfoAssistertKommunikasjon), ElementName = "InfoAssistertKommunikasjon", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public InfoAssistertKommunikasjonCollection __InfoAssistertKommunikasjonCollection;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (InfoInformasjonGitt), ElementName = "InfoInformasjonGitt", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public InfoInformasjonGittCollection __InfoInformasjonGittCollection;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (TjenesteBehov), ElementName = "TjenesteBehov", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public TjenesteBehovCollection __TjenesteBehovCollection;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (InfoAndreViktigeOpplysninger), ElementName = "InfoAndreViktigeOpplysninger", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public InfoAndreViktigeOpplysninger __InfoAndreViktigeOpplysninger;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (InfoReservasjon), ElementName = "InfoReservasjon", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public InfoReservasjonCollection __InfoReservasjonCollection;

    #region ILegemiddelinfoCollectionParent Members

    /// <summary>
    /// Satisfies ILegemiddelinfoCollectionParent. It reads through the LegemiddelinfoCollection
    /// property, so it always follows the current backing field.
    /// </summary>
    [XmlIgnore]
    public IEnumerator LegemiddelinfoEnum
    {
      get { return CollectionHelper.GetEnumerator(LegemiddelinfoCollection, ref _legemiddelinfoEnum); }
    }

    [XmlIgnore]
    public ArrayList LegemiddelinfoCollection
    {
      get { return __LegemiddelinfoCollection; }
      // value is passed together with the field by ref, letting CollectionHelper.Copy fill the
      // field or replace it.
      set { CollectionHelper.Copy(value, ref __LegemiddelinfoCollection); }
    }

    #endregion

    #region IPomeldingBase Members

    /// <summary>
    /// This region and the two later regions with the same name together supply the PomeldingBase
    /// overrides. They are split only by where they sit in the class.
    /// </summary>
    [XmlIgnore]
    public override ArrayList ParorendeForesattCollection
    {
      get { return __ParorendeForesattCollection; }
      set { CollectionHelper.Copy(value, ref __ParorendeForesattCollection); }
    }

    [XmlIgnore]
    public override ArrayList KontaktpersonHelsepersonellCollection
    {
      get { return __KontaktpersonHelsepersonellCollection; }
      set { CollectionHelper.Copy(value, ref __KontaktpersonHelsepersonellCollection); }
    }

    [XmlIgnore]
    public override ArrayList AnsvarForRapportCollection
    {
      get { return __AnsvarForRapportCollection; }
      set { CollectionHelper.Copy(value, ref __AnsvarForRapportCollection); }
    }

    [XmlIgnore]
    public override ArrayList SendDokumentCollection
    {
      // The base-class name SendDokumentCollection maps onto __SendtDokumentCollection, the field
      // that carries the SendtDokument element mapping.
      get { return __SendtDokumentCollection; }
      set { CollectionHelper.Copy(value, ref __SendtDokumentCollection); }
    }

    #endregion

    #region IInfoMedisinskDiagnoseParent Members

    /// <summary>
    /// Assigning null here leaves InfoMedisinskDiagnose out of the next serialized document,
    /// because the field is declared with IsNullable false.
    /// </summary>
    [XmlIgnore]
    public InfoMedisinskDiagnose InfoMedisinskDiagnose
    {
      get { return __InfoMedisinskDiagnose; }
      set { __InfoMedisinskDiagnose = value; }
    }

    #endregion

    #region IMedisinskfagligeOpplysningerParent Members

    [XmlIgnore]
    public MedisinskfagligeOpplysninger MedisinskfagligeOpplysninger
    {
      get { return __MedisinskfagligeOpplysninger; }
      set { __MedisinskfagligeOpplysninger = value; }
    }

    #endregion

    #region IInfoKartleggingFunksjonsnivaParent Members

    [XmlIgnore]
    public InfoKartleggingFunksjonsniva InfoKartleggingFunksjonsniva
    {
      get { return __InfoKartleggingFunksjonsniva; }
      set { __InfoKartleggingFunksjonsniva = value; }
    }

    #endregion

    #region IInfoInformasjonGittCollectionParent Members

    [XmlIgnore]
    public IEnumerator InfoInformasjonGittEnum
    {
      get { return CollectionHelper.GetEnumerator(InfoInformasjonGittCollection, ref _infoInformasjonGittEnum); }
    }

    [XmlIgnore]
    public ArrayList InfoInformasjonGittCollection
    {
      get { return __InfoInformasjonGittCollection; }
      set { CollectionHelper.Copy(value, ref __InfoInformasjonGittCollection); }
    }

    #endregion

    #region IInfoAssistertKommunikasjonCollectionParent Members

    /// <summary>
    /// Unlike the other enumerators, this property name keeps the Collection suffix. That is the
    /// name IInfoAssistertKommunikasjonCollectionParent exposes, so renaming it would break the
    /// interface.
    /// </summary>
    [XmlIgnore]
    public IEnumerator InfoAssistertKommunikasjonCollectionEnum
    {
      get { return CollectionHelper.GetEnumerator(InfoAssistertKommunikasjonCollection, ref _infoAssistertKommunikasjonEnum); }
    }

    [XmlIgnore]
    public ArrayList InfoAssistertKommunikasjonCollection
    {
      get { return __InfoAssistertKommunikasjonCollection; }
      set { CollectionHelper.Copy(value, ref __InfoAssistertKommunikasjonCollection); }
    }

    #endregion

    #region IPomeldingBase Members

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

    #region IInfoAndreViktigeOpplysningerParent Members

    [XmlIgnore]
    public InfoAndreViktigeOpplysninger InfoAndreViktigeOpplysninger
    {
      get { return __InfoAndreViktigeOpplysninger; }
      set { __InfoAndreViktigeOpplysninger = value; }
    }

    #endregion

    #region IPomeldingBase Members

    [XmlIgnore]
    public override IEnumerator TilknyttetEnhetEnum
    {
      // Uses _tilknyttetEnhetEnum, which is separate from the enumerator fields of the other
      // collections.
      get { return CollectionHelper.GetEnumerator(TilknyttetEnhetCollection, ref _tilknyttetEnhetEnum); }
    }

    [XmlIgnore]
    public override TilknyttetEnhetCollection TilknyttetEnhetCollection
    {
      get { return __TilknyttetEnhetCollection; }
      set { CollectionHelper.Copy(value, ref __TilknyttetEnhetCollection); }
    }

    #endregion

    #region IOpplysningerAndreFaggrupperCollectionParent Members

    [XmlIgnore]
    public IEnumerator OpplysningerAndreFaggrupperEnum
    {
      // OpplysningerAndreFaggrupperCollection is returned as its own collection type rather than
      // ArrayList, as that interface requires.
      get { return CollectionHelper.GetEnumerator(OpplysningerAndreFaggrupperCollection, ref _opplysningerAndreFaggrupperEnum); }
    }

    [XmlIgnore]
    public OpplysningerAndreFaggrupperCollection OpplysningerAndreFaggrupperCollection
    {
      get { return __OpplysningerAndreFaggrupperCollection; }
      set { CollectionHelper.Copy(value, ref __OpplysningerAndreFaggrupperCollection); }
    }

    #endregion

    #region ITjenesteBehovCollectionParent Members

    [XmlIgnore]
    public IEnumerator TjenesteBehovEnum
    {
      get { return CollectionHelper.GetEnumerator(TjenesteBehovCollection, ref _tjenesteBehovEnum); }
    }

    [XmlIgnore]
    public TjenesteBehovCollection TjenesteBehovCollection
    {
      get { return __TjenesteBehovCollection; }
      set { CollectionHelper.Copy(value, ref __TjenesteBehovCollection); }
    }

    #endregion

    #region IInfoReservasjonCollectionParent Members

    /// <summary>
    /// The enumerator here reads through the InfoReservasjon property, which despite its name
    /// returns the whole InfoReservasjonCollection.
    /// </summary>
    [XmlIgnore]
    public IEnumerator InfoReservasjonEnum
    {
      get { return CollectionHelper.GetEnumerator(InfoReservasjon, ref _infoReservasjonEnum); }
    }

    /// <summary>
    /// The property is named InfoReservasjon, but it wraps __InfoReservasjonCollection, which
    /// serializes as repeated InfoReservasjon elements.
    /// </summary>
    [XmlIgnore]
    public InfoReservasjonCollection InfoReservasjon
    {
      get { return __InfoReservasjonCollection; }
      set { CollectionHelper.Copy(value, ref __InfoReservasjonCollection); }
    }

    #endregion

    #region IOpplysningerTilSoknadParent Members

    [XmlIgnore]
    public OpplysningerTilSoknad OpplysningerTilSoknad
    {
      get { return __OpplysningerTilSoknad; }
      set { __OpplysningerTilSoknad = value; }
    }

    #endregion

    #region ITypeInnholdIMeldingParent Members

    /// <summary>
    /// Satisfies ITypeInnholdIMeldingParent. It is a plain read/write of __TypeInnholdIMelding,
    /// which is serialized right after the SendtDokument items.
    /// </summary>
    [XmlIgnore]
    public TypeInnholdIMelding TypeInnholdIMelding
    {
      get { return __TypeInnholdIMelding; }
      set { __TypeInnholdIMelding = value; }
    }

    #endregion
  }
}
