using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Tools = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
  /// <summary>
  /// Andre faglige rapporter  bør registreres her
  /// </summary>
  [XmlRoot(ElementName = "AndreFagrapporter", IsNullable = false)]
  [System.Serializable()]
  public class AndreFagrapporter : IJournaltekstCollectionParent, IHealthcareProfessionalParent
  {
    /// <summary>
    /// IEnumerator for enumerering av collection : JournalTekstEnum
    /// </summary>
    IEnumerator _journalTekstEnum;

    /// <summary>
    /// dato for start av det stykke behandling
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(ElementName = "BehandlingStart", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "date")]
    public DateTime __BehandlingStart;

    /// <summary>
    /// dato for start av det stykke behandling
    /// </summary>
    [XmlIgnoreAttribute]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public bool __BehandlingStartSpecified;

    /// <summary>
    /// Pasientstatus ved innleggelse(kun for spesialisthelsetjenesten til bruk i Sentrale Helseregistre. Erstatter uendelig mange konverteringstabeller om det blir krav om dette)
    /// </summary>
    [XmlElement(ElementName = "StatusInnleggelse", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __StatusInnleggelse;

    /// <summary>
    /// Pasientstatus ved behandlingsstart(kun for spesialisthelsetjenesten til bruk i Sentrale Helseregistre)
    /// </summary>
    [XmlElement(ElementName = "StatusBehandlingsstart", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __StatusBehandlingsstart;

    /// <summary>
    /// Forventet pasientstatus ved utskriving(kun for spesialisthelsetjenesten til bruk i Sentrale Helseregistre)
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(ElementName = "ForventetStatusUtskriving", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
    public string __ForventetStatusUtskriving;

    /// <summary>
    /// Ansvarlig for rapporten
    /// </summary>
    [XmlElement(Type = typeof(HealthcareProfessional), ElementName = "AnsvarligRapport", IsNullable = false, Form = XmlSchemaForm.Qualified)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public HealthcareProfessional __AnsvarligRapport;

    /// <summary>
    /// Journaltekst fra rapporten
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(Type = typeof(Journaltekst), ElementName = "Journaltekst", IsNullable = false, Form = XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/epj/epj2/2008-02-20")]
    public JournaltekstCollection __JournaltekstCollection;

    /// <summary>
    /// Returnerer eller setter en IEnumerator for <c>Journaltekst</c>
    /// </summary>
    [XmlIgnore]
    public IEnumerator JournalTekstEnum
    {
      // The enumerator is cached in _journalTekstEnum between calls.
      get { return Tools.CollectionHelper.GetEnumerator(JournaltekstCollection, ref _journalTekstEnum); }
    }

    /// <summary>
    /// Journaltekst fra rapporten
    /// </summary>
    [XmlIgnoreAttribute]
    public ArrayList JournaltekstCollection
    {
      get { return __JournaltekstCollection; }
      // The value is copied into the serialized field rather than stored as the given list.
      set { Tools.CollectionHelper.Copy(value, ref __JournaltekstCollection); }
    }

    /// <summary>
    /// Returnerer eller setter HealthcareProfessional
    /// </summary>
    [XmlIgnoreAttribute]
    public IHealthcareProfessional HealthcareProfessional
    {
      get { return __AnsvarligRapport; }
      set
      {
        // Null and the concrete XML type are stored directly without conversion.
        if (value is Felleskomponent1.XmlClasses.HealthcareProfessional || value == null)
        {
          __AnsvarligRapport = value as Felleskomponent1.XmlClasses.HealthcareProfessional;
          return;
        }
        // Any other implementation must also implement IConvertToType, or the cast throws
        // InvalidCastException.
        IConvertToType ca = (IConvertToType)value;
        __AnsvarligRapport = ca.ConvertToType<Felleskomponent1.XmlClasses.HealthcareProfessional>();
      }
    }

    /// <summary>
    /// Creates ORG-element
    /// </summary>
    /// <returns></returns>
    public IHealthcareProfessional CreateHealthcareProfessional()
    {
      return new Felleskomponent1.XmlClasses.HealthcareProfessional();
    }

    /// <summary>
    /// dato for start av det stykke behandling
    /// </summary>
    [XmlIgnoreAttribute]
    public DateTime BehandlingStart
    {
      get
      {
        return __BehandlingStart;
      }
      set
      {
        __BehandlingStart = value;
        // Setting the date marks it specified so the serializer writes BehandlingStart.
        __BehandlingStartSpecified = true;
      }
    }

    /// <summary>
    /// dato for start av det stykke behandling, Utc-time
    /// </summary>
    [XmlIgnoreAttribute]
    public DateTime BehandlingStartUtc
    {
      get
      {
        // The stored value is treated as local time when converted to UTC.
        return __BehandlingStart.ToUniversalTime();
      }
      set
      {
        // Stored as local time; the xs:date form keeps only the date part, so the local date may
        // differ from the UTC date.
        __BehandlingStart = value.ToLocalTime();
        __BehandlingStartSpecified = true;
      }
    }

    /// <summary>
    /// Pasientstatus ved innleggelse(kun for spesialisthelsetjenesten til bruk i Sentrale Helseregistre. Erstatter uendelig mange konverteringstabeller om det blir krav om dette)
    /// </summary>
    [XmlIgnoreAttribute]
    public string StatusInnleggelse
    {
      get
      {
        return __StatusInnleggelse;
      }
      set
      {
        __StatusInnleggelse = value;
      }
    }

    /// <summary>
    /// Pasientstatus ved behandlingsstart(kun for spesialisthelsetjenesten til bruk i Sentrale Helseregistre)
    /// </summary>
    [XmlIgnoreAttribute]
    public string StatusBehandlingsstart
    {
      get
      {
        return __StatusBehandlingsstart;
      }
      set
      {
        __StatusBehandlingsstart = value;
      }
    }

    /// <summary>
    /// Forventet pasientstatus ved utskriving(kun for spesialisthelsetjenesten til bruk i Sentrale Helseregistre)
    /// </summary>
    [XmlIgnoreAttribute]
    public string ForventetStatusUtskriving
    {
      get
      {
        return __ForventetStatusUtskriving;
      }
      set
      {
        __ForventetStatusUtskriving = value;
      }
    }

    /// <summary>
    /// Ansvarlig for rapporten
    /// </summary>
    [XmlIgnoreAttribute]
    public Felleskomponent1.XmlClasses.HealthcareProfessional AnsvarligRapport
    {
      get
      {
        // Reading creates an empty professional that will then be serialized.
        if (__AnsvarligRapport == null) __AnsvarligRapport = new Felleskomponent1.XmlClasses.HealthcareProfessional();
        return __AnsvarligRapport;
      }
      set
      {
        __AnsvarligRapport = value;
      }
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public AndreFagrapporter()
    {
      // Defaults to the current time, but it is not serialized until __BehandlingStartSpecified is
      // set.
      __BehandlingStart = DateTime.Now;
    }
  }
}
