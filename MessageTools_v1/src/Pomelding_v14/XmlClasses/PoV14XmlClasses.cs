/*
 * Holds the XML-serializable classes for parts of the message, plus typed ArrayList wrappers for
 * repeated items. In each data class the public double-underscore fields carry the XmlElement
 * mappings that XmlSerializer reads and writes, and XmlIgnore properties wrap them for callers.
 * Setters for optional value-type fields also raise the matching "Specified" flag, which
 * XmlSerializer checks before writing that element. Interface-typed setters store the concrete
 * class as is and convert other implementations through ConvertToType. Constructors set date
 * fields to DateTime.Now, but their flags stay false until a setter runs, so those defaults are
 * not written out.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	/// <summary>
	/// Typed view over ArrayList: Add(obj) casts to object so the ArrayList overload runs, then
	/// returns the same instance for chaining. Add() appends a new element and returns it. The
	/// indexer casts on read, so an item of another type added through the base ArrayList methods
	/// throws InvalidCastException when read.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class LegemiddelinfoCollection : ArrayList
	{
		public Legemiddelinfo Add(Legemiddelinfo obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public Legemiddelinfo Add()
		{
			return this.Add(new Legemiddelinfo());
		}
		public void Insert(int index, Legemiddelinfo obj)
		{
			this.Insert(index, (object)obj);
		}

		public void Remove(Legemiddelinfo obj)
		{
			// ArrayList.Remove drops only the first item equal to obj and does nothing if none
			// matches.
			base.Remove((object)obj);
		}

		public new Legemiddelinfo this[int index]
		{
			get { return (Legemiddelinfo)base[index]; }
			set { base[index] = value; }
		}

	}
	/// <summary>
	/// Same typed ArrayList pattern as LegemiddelinfoCollection, for TjenesteBehov items.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class TjenesteBehovCollection : ArrayList
	{
		public TjenesteBehov Add(TjenesteBehov obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public TjenesteBehov Add()
		{
			return this.Add(new TjenesteBehov());
		}
		public void Insert(int index, TjenesteBehov obj)
		{
			this.Insert(index, (object)obj);
		}

		public void Remove(TjenesteBehov obj)
		{
			base.Remove((object)obj);
		}

		public new TjenesteBehov this[int index]
		{
			get { return (TjenesteBehov)base[index]; }
			set { base[index] = value; }
		}

	}
	/// <summary>
	/// Same typed ArrayList pattern, for InfoInformasjonGitt items.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class InfoInformasjonGittCollection : ArrayList
	{
		public InfoInformasjonGitt Add(InfoInformasjonGitt obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public InfoInformasjonGitt Add()
		{
			return this.Add(new InfoInformasjonGitt());
		}

		public void Insert(int index, InfoInformasjonGitt obj)
		{
			this.Insert(index, (object)obj);
		}

		public void Remove(InfoInformasjonGitt obj)
		{
			base.Remove((object)obj);
		}

		public new InfoInformasjonGitt this[int index]
		{
			get { return (InfoInformasjonGitt)base[index]; }
			set { base[index] = value; }
		}

	}
	/// <summary>
	/// Same typed ArrayList pattern, for InfoReservasjon items.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class InfoReservasjonCollection : ArrayList
	{
		public InfoReservasjon Add(InfoReservasjon obj)
		{
			this.Add((object)obj);
			return obj;
		}
        public InfoReservasjon Add()
		{
			return this.Add(new InfoReservasjon());
		}

        public void Insert(int index, InfoReservasjon obj)
		{
			this.Insert(index, (object)obj);
		}

        public void Remove(InfoReservasjon obj)
		{
			base.Remove((object)obj);
		}

		public new InfoReservasjon this[int index]
		{
			get { return (InfoReservasjon)base[index]; }
			set { base[index] = value; }
		}

	}
	/// <summary>
	/// Same typed ArrayList pattern, for InfoAssistertKommunikasjon items.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class InfoAssistertKommunikasjonCollection : ArrayList
	{
		public InfoAssistertKommunikasjon Add(InfoAssistertKommunikasjon obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public InfoAssistertKommunikasjon Add()
		{
			return this.Add(new InfoAssistertKommunikasjon());
		}
		public void Insert(int index, InfoAssistertKommunikasjon obj)
		{
			this.Insert(index, (object)obj);
		}

		public void Remove(InfoAssistertKommunikasjon obj)
		{
			base.Remove((object)obj);
		}

		public new InfoAssistertKommunikasjon this[int index]
		{
			get { return (InfoAssistertKommunikasjon)base[index]; }
			set { base[index] = value; }
		}

	}
	
	/// <summary>
	/// Same typed ArrayList pattern, for InfoMedisinskDiagnose items.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class InfoMedisinskDiagnoseCollection : ArrayList
	{
		public InfoMedisinskDiagnose Add(InfoMedisinskDiagnose obj)
		{
			this.Add((object)obj);
			return obj;
		}
		public InfoMedisinskDiagnose Add()
		{
			return this.Add(new InfoMedisinskDiagnose());
		}
		public void Insert(int index, InfoMedisinskDiagnose obj)
		{
			this.Insert(index, (object)obj);
		}

		public void Remove(InfoMedisinskDiagnose obj)
		{
			base.Remove((object)obj);
		}

		public new InfoMedisinskDiagnose this[int index]
		{
			get { return (InfoMedisinskDiagnose)base[index]; }
			set { base[index] = value; }
		}

	}
	[Serializable]
    [XmlRoot(ElementName="AdmInstrukser",IsNullable=false)]
	public class AdmInstrukser
	{
        [XmlElement(Type = typeof(CS),ElementName="Utleveringsform",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public CS __Utleveringsform;
        /// <summary>
        /// Because XmlElement is placed on a collection field, XmlSerializer writes each item as a
        /// repeated SarskilteTiltak element with no wrapping element.
        /// </summary>
        [XmlElement(Type = typeof(CS),ElementName="SarskilteTiltak",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public CSCollection __SarskilteTiltakCollection;

        /// <summary>
        /// Enumerator state that CollectionHelper.GetEnumerator receives by reference, so the
        /// helper can keep or replace it between reads of SarskilteTiltakEnum.
        /// </summary>
        private IEnumerator _sarskilteTiltakEnum;
 
        /// <summary>
        /// AdmInstrukser constructor comment.
        /// </summary>
		public AdmInstrukser()
		{
		}
 
        /// <summary>
        /// SarskilteTiltakEnum
        /// </summary>
        [XmlIgnore]
        public IEnumerator SarskilteTiltakEnum
        {
            // Uses the field directly; this class has no property wrapping the collection.
            get {return CollectionHelper.GetEnumerator(__SarskilteTiltakCollection, ref _sarskilteTiltakEnum);}
        }
	}
	/// <summary>
    /// Relasjon til Tiltaksbeskrivelse
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName="AnbefaltVidereTiltak",IsNullable=false)]
	public class AnbefaltVidereTiltak : ITiltaksbeskrivelseParent
    {
        [XmlElement(Type = typeof(Tiltaksbeskrivelse),ElementName="Tiltaksbeskrivelse",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public Tiltaksbeskrivelse __Tiltaksbeskrivelse;
 
        /// <summary>
        /// Plain pass-through; null is allowed and means the element is left out, because
        /// IsNullable is false.
        /// </summary>
        [XmlIgnore]
		public Tiltaksbeskrivelse Tiltaksbeskrivelse
		{
			get {return __Tiltaksbeskrivelse;}
			set {__Tiltaksbeskrivelse = value;}
		}
	}
	[Serializable]
    [XmlRoot(ElementName="AndreFagrapporter",IsNullable=false)]
    public class AndreFagrapporter : IJournaltekstCollectionParent, IHealthcareProfessionalParent
    {
        /// <summary>
        /// DataType "date" writes only the date part, so the time of day is lost on a round trip.
        /// </summary>
        [XmlElement(ElementName="BehandlingStart",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="date")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public DateTime __BehandlingStart;
        /// <summary>
        /// Must be true for XmlSerializer to write BehandlingStart; the BehandlingStart setters
        /// raise it.
        /// </summary>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __BehandlingStartSpecified;
        [XmlElement(ElementName="StatusInnleggelse",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __StatusInnleggelse;
        [XmlElement(ElementName="StatusBehandlingsstart",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __StatusBehandlingsstart;
        [XmlElement(ElementName="ForventetStatusUtskriving",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __ForventetStatusUtskriving;
        [XmlElement(Type = typeof(HealthcareProfessional),ElementName="AnsvarligRapport",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public HealthcareProfessional __AnsvarligRapport;
        /// <summary>
        /// Unlike the other fields here, these items are written in the journal-note namespace
        /// given on the attribute.
        /// </summary>
        [XmlElement(Type = typeof(Journaltekst),ElementName="Journaltekst",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj2/2008-02-20")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public JournaltekstCollection __JournaltekstCollection;

        private IEnumerator _journalTekstEnum;
 
        [XmlIgnore]
        public IEnumerator JournalTekstEnum
        {
            // Goes through the JournaltekstCollection property, so it sees whatever
            // CollectionHelper.Copy last left in the field.
            get { return CollectionHelper.GetEnumerator(this.JournaltekstCollection ,ref _journalTekstEnum);}
        }
        [XmlIgnore]
        public ArrayList JournaltekstCollection
        {
            get { return __JournaltekstCollection;}
            // The incoming list and the field are both passed to CollectionHelper.Copy, which
            // decides what the field ends up holding.
            set {CollectionHelper.Copy(value,ref __JournaltekstCollection);}
        }

        [XmlIgnore]
        public IHealthcareProfessional HealthcareProfessional
        {
            get { return __AnsvarligRapport; }
            set
            {
                // A HealthcareProfessional or null is stored directly. Any other
                // IHealthcareProfessional implementation is turned into the concrete type through
                // ConvertToType before it is stored.
                if ((value is HealthcareProfessional) || (value == null))
                    __AnsvarligRapport = value as HealthcareProfessional;
                else
                    __AnsvarligRapport = value.ConvertToType<HealthcareProfessional>();
            }
        }
        
        /// <summary>
        /// Returns a detached instance; it is part of this object only once assigned through
        /// HealthcareProfessional.
        /// </summary>
        public IHealthcareProfessional CreateHealthcareProfessional()
        {
            return new HealthcareProfessional();
        }
  
        [XmlIgnore]
        public DateTime BehandlingStart
        {
            get {return __BehandlingStart;}
            set
            {
                // Raising the flag here is the only way BehandlingStart gets serialized; writing
                // the public field alone does not do it.
                __BehandlingStart=value;
                __BehandlingStartSpecified = true;
            }
        }
        [XmlIgnore]
        public DateTime BehandlingStartUtc
        {
            // The getter converts the stored value to UTC and the setter stores a local time. In a
            // UTC+1 zone, setting 23:30 UTC stores 00:30 local on the next day, and because of the
            // "date" type that next day is the date written out.
            get {return __BehandlingStart.ToUniversalTime();}
            set
            {
                __BehandlingStart=value.ToLocalTime();
                __BehandlingStartSpecified = true;
            }
        }
        [XmlIgnore]
        public string StatusInnleggelse
        {
            get {return __StatusInnleggelse;}
            set {__StatusInnleggelse=value;}
        }
        [XmlIgnore]
        public string StatusBehandlingsstart
        {
            get {return __StatusBehandlingsstart;}
            set {__StatusBehandlingsstart=value;}
        }
        [XmlIgnore]
        public string ForventetStatusUtskriving
        {
            get {return __ForventetStatusUtskriving;}
            set {__ForventetStatusUtskriving=value;}
        }

        public AndreFagrapporter()
        {
            // The default is never written unless a setter also raises the Specified flag.
            __BehandlingStart=DateTime.Now;
        }
 
	}
	/// <summary>
	/// Ansvarlig for en rapport eller journalinnlegg (LIB113). For elektroniske meldinger betyr det siste innlegget den gjeldende rapporten.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName="AnsvarForRapport",IsNullable=false)]
	public class AnsvarForRapport : IHealthcareProfessionalParent
    {
        [XmlElement(Type = typeof(HealthcareProfessional),ElementName="AnsvarligRapport",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public HealthcareProfessional __AnsvarligRapport;
        /// <summary>
        /// Date only, as with BehandlingStart; GodkjentDato is written only when
        /// __GodkjentDatoSpecified is true.
        /// </summary>
        [XmlElement(ElementName="GodkjentDato",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="date")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public DateTime __GodkjentDato;
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __GodkjentDatoSpecified;
        [XmlElement(Type = typeof(CV),ElementName="TypeRelasjon",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CV __TypeRelasjon;
        [XmlElement(ElementName="Merknad",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Merknad;

        [XmlIgnore]
        public IHealthcareProfessional HealthcareProfessional
        {
            get { return __AnsvarligRapport; }
            set
            {
                // Same rule as the other HealthcareProfessional setters: concrete or null stored
                // directly, anything else converted.
                if ((value is HealthcareProfessional) || (value == null))
                    __AnsvarligRapport = value as HealthcareProfessional;
                else
                    __AnsvarligRapport = value.ConvertToType<HealthcareProfessional>();
            }
        }
        
        public IHealthcareProfessional CreateHealthcareProfessional()
        {
            return new HealthcareProfessional();
        }
        [XmlIgnore]
        public DateTime GodkjentDato
        {
            get {return __GodkjentDato;}
            set
            {
                // Setting the flag with the value keeps the date from being dropped during
                // serialization.
                __GodkjentDato=value;
                __GodkjentDatoSpecified = true;
            }
        }
 
        /// <summary>
        /// AnsvarForRapport constructor comment.
        /// </summary>
        public AnsvarForRapport()
        {
            // Placeholder value; it is not written unless the GodkjentDato setter runs.
            __GodkjentDato=DateTime.Now;
        }
	}
	[Serializable]
	[XmlRoot(ElementName="Ansvarlig",IsNullable=false)]
	public  class Ansvarlig : IHealthcareProfessionalParent, IOrganisationParent
    {
        [XmlElement(Type = typeof(CV),ElementName="TypeHendelse",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CV __TypeHendelse;
        /// <summary>
        /// DataType "dateTime" keeps the full timestamp, unlike the date-only fields elsewhere in
        /// this file.
        /// </summary>
        [XmlElement(ElementName="TidspunktForHendelse",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public DateTime __TidspunktForHendelse;
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __TidspunktForHendelseSpecified;
        /// <summary>
        /// Without its Specified flag a false value could not be told apart from an absent one.
        /// Assigning false through Ekstern raises the flag, so an explicit false is written out.
        /// </summary>
        [XmlElement(ElementName="Ekstern",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __Ekstern;
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __EksternSpecified;
        [XmlElement(Type = typeof(HealthcareProfessional),ElementName="AnsvarligTjenesteyter",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public HealthcareProfessional __AnsvarligTjenesteyter;
        [XmlElement(Type = typeof(Organisation),ElementName="Virksomhet",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Organisation __Virksomhet;
        [XmlElement(ElementName="Merknad",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified,DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Merknad;

        [XmlIgnore]
        public IHealthcareProfessional HealthcareProfessional
        {
            get { return __AnsvarligTjenesteyter; }
            set
            {
              // Stores into __AnsvarligTjenesteyter, the AnsvarligTjenesteyter element, following
              // the same conversion rule as the other HealthcareProfessional setters.
              if ((value is HealthcareProfessional) || (value == null))
                    __AnsvarligTjenesteyter = value as HealthcareProfessional;
                else
                    __AnsvarligTjenesteyter = value.ConvertToType<HealthcareProfessional>();
            }
        }
 
        public IHealthcareProfessional CreateHealthcareProfessional()
        {
            return new HealthcareProfessional();
        }
        [XmlIgnore]
        public IOrganisation OrganisationChild
        {
            get { return __Virksomhet; }
            set
            {
                // Same conversion rule for organisations: an Organisation or null is stored
                // directly, and other IOrganisation implementations go through ConvertToType.
                if ((value is Organisation) || (value == null))
                    __Virksomhet = value as Organisation;
                else
                    __Virksomhet = value.ConvertToType<Organisation>();
            }
        }

        /// <summary>
        /// Returns a detached instance; assign it through OrganisationChild to attach it.
        /// </summary>
        public IOrganisation CreateOrganisation()
        {
            return new Organisation();
        }

        [XmlIgnore]
        public DateTime TidspunktForHendelse
        {
            get {return __TidspunktForHendelse;}
            set
            {
                __TidspunktForHendelse=value;
                __TidspunktForHendelseSpecified = true;
            }
        }
        [XmlIgnore]
        public DateTime TidspunktForHendelseUtc
        {
            // Same conversion pair as BehandlingStartUtc, but the whole timestamp is written, so
            // only the offset changes and not the precision.
            get {return __TidspunktForHendelse.ToUniversalTime();}
            set
            {
                __TidspunktForHendelse=value.ToLocalTime();
                __TidspunktForHendelseSpecified = true;
            }
        }
        [XmlIgnore]
        public bool Ekstern
        {
            get {return __Ekstern;}
            set
            {
                // Raising the flag makes the element appear even when the value is false.
                __Ekstern=value;
                __EksternSpecified = true;
            }
        }
        [XmlIgnore]
        public string Merknad
        {
            get {return __Merknad;}
            set {__Merknad=value;}
        }
 
        /// <summary>
        /// Ansvarlig constructor comment.
        /// </summary>
        public Ansvarlig()
        {
            // The timestamp stays unwritten until TidspunktForHendelse or TidspunktForHendelseUtc
            // is assigned.
            __TidspunktForHendelse=DateTime.Now;
        }

	}
}
