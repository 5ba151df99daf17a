/*
 * Maps the MeldingFravar root element to and from XML with XmlSerializer, and exposes its parts
 * through the PomeldingBase members. Each child element lives in a public double-underscore field
 * carrying the XmlElement mapping. The matching properties are marked XmlIgnore, so every element
 * is read and written only once, through its field. Collection setters hand the incoming list and
 * the backing field (by ref) to CollectionHelper.Copy, while single-object setters assign
 * directly. TilknyttetEnhetEnum keeps its enumerator state in a private field that
 * CollectionHelper.GetEnumerator receives by ref.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
  /// <summary>
  /// XmlRoot fixes the document element name to MeldingFravar; with IsNullable false the root is
  /// never written as an xsi:nil element.
  /// </summary>
  [Serializable]
  [XmlRoot(ElementName = "MeldingFravar", IsNullable = false)]
  public class MeldingFravar : PomeldingBase
  {
    /// <summary>
    /// Holds the enumerator state for TilknyttetEnhetEnum; it is passed by ref, so whatever the
    /// helper stores here stays on this instance between reads.
    /// </summary>
    private IEnumerator _tilknyttetEnhetEnum;

    /// <summary>
    /// EditorBrowsable Advanced keeps these serializer-facing fields out of normal IntelliSense
    /// lists. IsNullable false means a null field is left out of the output rather than written as
    /// nil.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (InformasjonOmForsendelsen), ElementName = "InformasjonOmForsendelsen", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public InformasjonOmForsendelsen __InformasjonOmForsendelsen;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (TilleggsopplysningPasient), ElementName = "TilleggsopplysningPasient", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public TilleggsopplysningPasient __TilleggsopplysningPasient;

    /// <summary>
    /// Because XmlElement sits on a collection field, XmlSerializer writes each item as a repeated
    /// ParorendeForesatt element directly under the root, with no wrapping list element.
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

    /// <summary>
    /// No property wraps Fraversassistent, so callers read and write it through this field.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(typeof (Fraversassistent), ElementName = "Fraversassistent", IsNullable = false, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public Fraversassistent __Fraversassistent;

    [XmlIgnore]
    public override ArrayList ParorendeForesattCollection
    {
      get { return __ParorendeForesattCollection; }
      // The field is passed by ref, so CollectionHelper.Copy can fill it or replace it with a new
      // instance built from value.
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
      // SendDokumentCollection is the base-class name; it is backed by __SendtDokumentCollection,
      // the field that carries the SendtDokument mapping.
      get { return __SendtDokumentCollection; }
      set { CollectionHelper.Copy(value, ref __SendtDokumentCollection); }
    }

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
    
    [XmlIgnore]
    public override IEnumerator TilknyttetEnhetEnum
    {
      // Goes through the TilknyttetEnhetCollection property, so it works on whatever the current
      // backing field holds.
      get { return CollectionHelper.GetEnumerator(TilknyttetEnhetCollection, ref _tilknyttetEnhetEnum); }
    }

    [XmlIgnore]
    public override TilknyttetEnhetCollection TilknyttetEnhetCollection
    {
      get { return __TilknyttetEnhetCollection; }
      set { CollectionHelper.Copy(value, ref __TilknyttetEnhetCollection); }
    }

    #endregion
  }
}
