/*
 * Defines plain data classes that XmlSerializer writes to and reads from XML elements. Each public
 * field with a double-underscore name carries the XmlElement mapping, while a matching property
 * marked XmlIgnore gives code a cleaner handle on it. Value-type fields (bool, decimal, double,
 * DateTime) are paired with a public bool ending in Specified, which the serializer reads to
 * decide whether to write the element and sets when it reads one. The property setters raise that
 * flag, so values must go through the properties or the flag must be set by hand. Reference-type
 * fields are optional simply by being null, and class-typed fields nest as child elements with no
 * wrapper property.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    using System;
	using System.Xml;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    
    
    /// <summary>
    /// Holds a boolean and a free-text remark. When this object sits inside another class, the
    /// containing field's XmlElement name decides the tag; the XmlRoot name here applies only when
    /// the object is serialized on its own.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "OpplysningerTilSoknad", IsNullable = false)]
    public class OpplysningerTilSoknad
    {
        /// <summary>
        /// A plain bool can't express absence: a false left at its default and a false set on
        /// purpose look the same here. Only the Specified flag below tells them apart.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "EgensoknadSendt", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        public bool __EgensoknadSendt;
        /// <summary>
        /// XmlSerializer pairs this with __EgensoknadSendt purely by name (member name plus
        /// Specified). Renaming either one without the other breaks the pairing, and the element is
        /// then written every time. XmlIgnore keeps the flag itself out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __EgensoknadSendtSpecified;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Merknad", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __Merknad;

        /// <summary>
        /// Marked XmlIgnore because otherwise the serializer would also map this public read/write
        /// property, clashing with the field's element of the same name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EgensoknadSendt
        {
            get
            {
                return this.__EgensoknadSendt;
            }
            set
            {
                this.__EgensoknadSendt = value;
                // Any assignment, even false, marks the element for output. Setting
                // EgensoknadSendt = false writes an explicit false element, while never touching
                // the property leaves it out. Writing __EgensoknadSendt directly skips this line,
                // and the flag stays as it was.
                this.__EgensoknadSendtSpecified = true;
            }
        }

        /// <summary>
        /// Strings need no Specified flag: null leaves the element out, and because IsNullable is
        /// false no xsi:nil placeholder is written. An empty string still produces an empty
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Merknad
        {
            get
            {
                return this.__Merknad;
            }
            set
            {
                this.__Merknad = value;
            }
        }
    }
    
    /// <summary>
    /// Groups a coded type, several text fields, a decimal quantity with unit text and two
    /// date-only fields. Each date has both a direct property and a Utc-converting property.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "EksisterendeTjeneste", IsNullable = false)]
    public class EksisterendeTjeneste
    {
        /// <summary>
        /// No property wraps this field, so callers assign it directly, and leaving it null drops
        /// the IPLOStjenestetype element. The other class-typed fields further down follow the same
        /// pattern.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CV), ElementName = "IPLOStjenestetype", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public CV __IPLOStjenestetype;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "BetegnelseTjeneste", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __BetegnelseTjeneste;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "PrivatTjeneste", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        public bool __PrivatTjeneste;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __PrivatTjenesteSpecified;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "TjenestenLevertAv", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __TjenestenLevertAv;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "OpplysningerOmTjenesten", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __OpplysningerOmTjenesten;
        /// <summary>
        /// Decimal keeps the quantity exact in base ten, so 2.5 is written as 2.5 with no binary
        /// rounding. The paired flag decides whether the element appears at all, since 0 is
        /// otherwise indistinguishable from unset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "AntallEnheter", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "decimal")]
        public decimal __AntallEnheter;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __AntallEnheterSpecified;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Enhet", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __Enhet;
        /// <summary>
        /// DataType date makes the serializer write only the calendar day. Any time of day held in
        /// this DateTime, including the one set by the constructor, is dropped on output and comes
        /// back as midnight when read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Startdato", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date")]
        public System.DateTime __Startdato;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __StartdatoSpecified;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Sluttdato", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date")]
        public System.DateTime __Sluttdato;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __SluttdatoSpecified;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Merknad", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __Merknad;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string BetegnelseTjeneste
        {
            get
            {
                return this.__BetegnelseTjeneste;
            }
            set
            {
                this.__BetegnelseTjeneste = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrivatTjeneste
        {
            get
            {
                return this.__PrivatTjeneste;
            }
            set
            {
                this.__PrivatTjeneste = value;
                this.__PrivatTjenesteSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string TjenestenLevertAv
        {
            get
            {
                return this.__TjenestenLevertAv;
            }
            set
            {
                this.__TjenestenLevertAv = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string OpplysningerOmTjenesten
        {
            get
            {
                return this.__OpplysningerOmTjenesten;
            }
            set
            {
                this.__OpplysningerOmTjenesten = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal AntallEnheter
        {
            get
            {
                return this.__AntallEnheter;
            }
            set
            {
                this.__AntallEnheter = value;
                this.__AntallEnheterSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Enhet
        {
            get
            {
                return this.__Enhet;
            }
            set
            {
                this.__Enhet = value;
            }
        }

        /// <summary>
        /// Assigning raises __StartdatoSpecified. Whatever time of day the value carries is lost
        /// when written, because the field is date-typed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime Startdato
        {
            get
            {
                return this.__Startdato;
            }
            set
            {
                this.__Startdato = value;
                this.__StartdatoSpecified = true;
            }
        }

        /// <summary>
        /// Converts on each access instead of storing a second copy: the getter calls
        /// ToUniversalTime on the stored value, and the setter stores value.ToLocalTime(). With a
        /// local offset of +01:00, assigning 23:30 as a Utc value stores 00:30 local on the next
        /// day. Because the field is serialized as a date, the XML then carries that next day
        /// rather than the day given.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime StartdatoUtc
        {
            get
            {
                return this.__Startdato.ToUniversalTime();
            }
            set
            {
                // ToLocalTime leaves a Local value unchanged and treats an Unspecified value as
                // UTC, so a value whose Kind was never set is shifted by the local offset. The
                // getter's ToUniversalTime treats Unspecified as local, the opposite assumption.
                this.__Startdato = value.ToLocalTime();
                this.__StartdatoSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime Sluttdato
        {
            get
            {
                return this.__Sluttdato;
            }
            set
            {
                this.__Sluttdato = value;
                this.__SluttdatoSpecified = true;
            }
        }

        /// <summary>
        /// Same conversion as StartdatoUtc, applied to __Sluttdato. Nothing here relates Sluttdato
        /// to Startdato, so either may be set or left out independently.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime SluttdatoUtc
        {
            get
            {
                return this.__Sluttdato.ToUniversalTime();
            }
            set
            {
                this.__Sluttdato = value.ToLocalTime();
                this.__SluttdatoSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Merknad
        {
            get
            {
                return this.__Merknad;
            }
            set
            {
                this.__Merknad = value;
            }
        }
        
        /// <summary>
        /// Both dates start at the current local time, but their Specified flags stay false, so a
        /// fresh object writes neither date until Startdato, Sluttdato or the Utc variants are
        /// assigned. After reading a message without these elements, the fields still hold the
        /// construction time. The flags, not the values, show whether a date was present.
        /// </summary>
        public EksisterendeTjeneste()
        {
            this.__Startdato = System.DateTime.Now;
            this.__Sluttdato = System.DateTime.Now;
        }
    }
    
    /// <summary>
    /// Holds a coded event type, a description, a time element, a bool with its flag, a remark and
    /// a nested location. Only the two strings and the bool have properties.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "TidsfestetHendelse", IsNullable = false)]
    public class TidsfestetHendelse
    {
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CV), ElementName = "Hendelsekode", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public CV __Hendelsekode;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "BeskrivelseAvHendelse", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __BeskrivelseAvHendelse;
        /// <summary>
        /// Typed TS and written as a child element. Absence is a null field rather than a Specified
        /// flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(TS), ElementName = "TidspunktForHendelse", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TS __TidspunktForHendelse;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Anslag", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        public bool __Anslag;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __AnslagSpecified;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Merknad", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __Merknad;
        /// <summary>
        /// Serialized as a nested StedForHendelse element built from that class's own mappings;
        /// null leaves it out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(StedForHendelse), ElementName = "StedForHendelse", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StedForHendelse __StedForHendelse;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string BeskrivelseAvHendelse
        {
            get
            {
                return this.__BeskrivelseAvHendelse;
            }
            set
            {
                this.__BeskrivelseAvHendelse = value;
            }
        }

        /// <summary>
        /// Follows the same set-means-present rule as the other bool properties. Reading Anslag
        /// where the element was absent returns false, with __AnslagSpecified also false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Anslag
        {
            get
            {
                return this.__Anslag;
            }
            set
            {
                this.__Anslag = value;
                this.__AnslagSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Merknad
        {
            get
            {
                return this.__Merknad;
            }
            set
            {
                this.__Merknad = value;
            }
        }
    }
    
    /// <summary>
    /// Two coded values and a remark. Only the remark has a property; the coded fields are set
    /// directly, and either may be null to omit it.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "UtskrevetTil", IsNullable = false)]
    public class UtskrevetTil
    {
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CV), ElementName = "Uttilstand", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public CV __Uttilstand;
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CV), ElementName = "UtTil", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public CV __UtTil;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Merknad", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __Merknad;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Merknad
        {
            get
            {
                return this.__Merknad;
            }
            set
            {
                this.__Merknad = value;
            }
        }
    }
    
    /// <summary>
    /// A pure container with no properties that nests a FellesinfoKontaktepisode and a
    /// TilleggsinfoKontaktepisode element. Each is omitted when null, so one can be sent without
    /// the other.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "InfoKontaktepisode", IsNullable = false)]
    public class InfoKontaktepisode
    {
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(FellesinfoKontaktepisode), ElementName = "FellesinfoKontaktepisode", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public FellesinfoKontaktepisode __FellesinfoKontaktepisode;
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(TilleggsinfoKontaktepisode), ElementName = "TilleggsinfoKontaktepisode", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TilleggsinfoKontaktepisode __TilleggsinfoKontaktepisode;
    }
    
    /// <summary>
    /// Container for three optional child blocks: InformasjonOmTime, KontrolltimeBestill and
    /// InformasjonOmTentativTime, all defined further down. Nothing enforces how many are filled,
    /// so any subset, including none, serializes to an element with just those children.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "InfoKontrolltime", IsNullable = false)]
    public class InfoKontrolltime
    {
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(InformasjonOmTime), ElementName = "InformasjonOmTime", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InformasjonOmTime __InformasjonOmTime;
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(KontrolltimeBestill), ElementName = "KontrolltimeBestill", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public KontrolltimeBestill __KontrolltimeBestill;
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(InformasjonOmTentativTime), ElementName = "InformasjonOmTentativTime", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InformasjonOmTentativTime __InformasjonOmTentativTime;
    }
    
    /// <summary>
    /// Has the same coded-type and label pair as EksisterendeTjeneste, plus free text and a wanted
    /// quantity with unit text.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "TjenesteBehov", IsNullable = false)]
    public class TjenesteBehov
    {
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CV), ElementName = "IPLOStjenestetype", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public CV __IPLOStjenestetype;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "BetegnelseTjeneste", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __BetegnelseTjeneste;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "VedInstitusjon", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __VedInstitusjon;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "BeskrivelseAvTjeneste", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __BeskrivelseAvTjeneste;
        /// <summary>
        /// Typed double, unlike the decimal AntallEnheter in EksisterendeTjeneste, so copying a
        /// quantity between the two needs an explicit cast in either direction. The flag makes a
        /// wanted 0 distinguishable from no value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "AntallEnheterOnsket", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "double")]
        public double __AntallEnheterOnsket;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __AntallEnheterOnsketSpecified;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Enhet", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __Enhet;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string BetegnelseTjeneste
        {
            get
            {
                return this.__BetegnelseTjeneste;
            }
            set
            {
                this.__BetegnelseTjeneste = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VedInstitusjon
        {
            get
            {
                return this.__VedInstitusjon;
            }
            set
            {
                this.__VedInstitusjon = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string BeskrivelseAvTjeneste
        {
            get
            {
                return this.__BeskrivelseAvTjeneste;
            }
            set
            {
                this.__BeskrivelseAvTjeneste = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double AntallEnheterOnsket
        {
            get
            {
                return this.__AntallEnheterOnsket;
            }
            set
            {
                this.__AntallEnheterOnsket = value;
                // This setter is the only shown code that raises __AntallEnheterOnsketSpecified.
                // Assigning __AntallEnheterOnsket directly leaves the element out unless the flag
                // is set too.
                this.__AntallEnheterOnsketSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Enhet
        {
            get
            {
                return this.__Enhet;
            }
            set
            {
                this.__Enhet = value;
            }
        }
    }
    
    /// <summary>
    /// Holds a sequence number, a coded aid and a label. Only the number and the label have
    /// properties.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Hjelpemiddelbeskrivelse", IsNullable = false)]
    public class Hjelpemiddelbeskrivelse
    {
        /// <summary>
        /// XmlSerializer maps the unbounded xs:integer data type to string, so the number is held
        /// as text such as "3". Parse it before doing arithmetic; null omits the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Sekvensnummer", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "integer")]
        public string __Sekvensnummer;
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CV), ElementName = "HjelpemiddelkodeRTV", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public CV __HjelpemiddelkodeRTV;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "BetegnelseHjelpemiddel", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __BetegnelseHjelpemiddel;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Sekvensnummer
        {
            get
            {
                return this.__Sekvensnummer;
            }
            set
            {
                this.__Sekvensnummer = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string BetegnelseHjelpemiddel
        {
            get
            {
                return this.__BetegnelseHjelpemiddel;
            }
            set
            {
                this.__BetegnelseHjelpemiddel = value;
            }
        }
    }
		
    /// <summary>
    /// Two CS-typed coded fields plus a remark. The coded fields have no properties and are set
    /// directly.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "RegistrertBlodtype", IsNullable = false)]
    public class RegistrertBlodtype
    {
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CS), ElementName = "Blodtype", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public CS __Blodtype;
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CS), ElementName = "Rhesusgruppe", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public CS __Rhesusgruppe;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Merknad", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __Merknad;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Merknad
        {
            get
            {
                return this.__Merknad;
            }
            set
            {
                this.__Merknad = value;
            }
        }
    }

    /// <summary>
    /// Holds a bool, a full date-and-time with its own Utc view, a duration as integer text, a
    /// place as text and a nested InformertOm block.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "InformasjonOmTime", IsNullable = false)]
    public class InformasjonOmTime
    {
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "BestiltKontrolltime", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        public bool __BestiltKontrolltime;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __BestiltKontrolltimeSpecified;
        /// <summary>
        /// Unlike the date fields in EksisterendeTjeneste, dateTime keeps the time of day. A Local
        /// value is written with the machine's offset, so 12:00 at +02:00 comes out as
        /// 12:00:00+02:00.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "TidspunktTime", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "dateTime")]
        public System.DateTime __TidspunktTime;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __TidspunktTimeSpecified;
        /// <summary>
        /// Uses the same integer-as-string mapping as Sekvensnummer. The unit of the duration is
        /// not fixed by this code.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Varighet", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "integer")]
        public string __Varighet;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "StedTime", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __StedTime;
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(InformertOm), ElementName = "InformertOm", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InformertOm __InformertOm;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BestiltKontrolltime
        {
            get
            {
                return this.__BestiltKontrolltime;
            }
            set
            {
                this.__BestiltKontrolltime = value;
                this.__BestiltKontrolltimeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime TidspunktTime
        {
            get
            {
                return this.__TidspunktTime;
            }
            set
            {
                this.__TidspunktTime = value;
                this.__TidspunktTimeSpecified = true;
            }
        }

        /// <summary>
        /// With a local offset of +02:00, assigning 10:00 as a Utc value stores 12:00 Local and
        /// raises the flag. Reading TidspunktTimeUtc then returns 10:00 again, while TidspunktTime
        /// returns the stored 12:00 clock time.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime TidspunktTimeUtc
        {
            get
            {
                return this.__TidspunktTime.ToUniversalTime();
            }
            set
            {
                this.__TidspunktTime = value.ToLocalTime();
                this.__TidspunktTimeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Varighet
        {
            get
            {
                return this.__Varighet;
            }
            set
            {
                this.__Varighet = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string StedTime
        {
            get
            {
                return this.__StedTime;
            }
            set
            {
                this.__StedTime = value;
            }
        }
        
        /// <summary>
        /// Starts TidspunktTime at the current local time without raising __TidspunktTimeSpecified.
        /// The element stays out of the XML until the time is assigned through a property or the
        /// flag is set.
        /// </summary>
        public InformasjonOmTime()
        {
            this.__TidspunktTime = System.DateTime.Now;
        }
    }

    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "KontrolltimeBestill", IsNullable = false)]
    public class KontrolltimeBestill
    {
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "PasientParorendeBestiller", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        public bool __PasientParorendeBestiller;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __PasientParorendeBestillerSpecified;
        /// <summary>
        /// InformertOm is reused by three classes here. Its contents come from its own class
        /// mappings, and null leaves it out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(InformertOm), ElementName = "InformertOm", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InformertOm __InformertOm;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PasientParorendeBestiller
        {
            get
            {
                return this.__PasientParorendeBestiller;
            }
            set
            {
                this.__PasientParorendeBestiller = value;
                this.__PasientParorendeBestillerSpecified = true;
            }
        }
    }
    
    /// <summary>
    /// The tentative time is plain text rather than a DateTime, so it has no Specified flag, no Utc
    /// conversion and no format check. Whatever string is assigned is written as is.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "InformasjonOmTentativTime", IsNullable = false)]
    public class InformasjonOmTentativTime
    {
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "TentativtTidspunktTime", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __TentativtTidspunktTime;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "StedTime", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __StedTime;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Merknad", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __Merknad;
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(InformertOm), ElementName = "InformertOm", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InformertOm __InformertOm;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string TentativtTidspunktTime
        {
            get
            {
                return this.__TentativtTidspunktTime;
            }
            set
            {
                this.__TentativtTidspunktTime = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string StedTime
        {
            get
            {
                return this.__StedTime;
            }
            set
            {
                this.__StedTime = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Merknad
        {
            get
            {
                return this.__Merknad;
            }
            set
            {
                this.__Merknad = value;
            }
        }
    }

    /// <summary>
    /// A single-field wrapper that nests an AvtaleOmAdmLegemidler element. With the field null, a
    /// non-null wrapper serializes as an empty element.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "InfoAvtaleOmLegemiddeladm", IsNullable = false)]
    public class InfoAvtaleOmLegemiddeladm
    {
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(AvtaleOmAdmLegemidler), ElementName = "AvtaleOmAdmLegemidler", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AvtaleOmAdmLegemidler __AvtaleOmAdmLegemidler;
    }
    
    /// <summary>
    /// A CS-typed code and a remark. The code field is set directly; the remark is also reachable
    /// through its property.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "InnholdKonsultasjon", IsNullable = false)]
    public class InnholdKonsultasjon
    {
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CS), ElementName = "TypeInnholdKonsultasjon", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public CS __TypeInnholdKonsultasjon;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Merknad", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __Merknad;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Merknad
        {
            get
            {
                return this.__Merknad;
            }
            set
            {
                this.__Merknad = value;
            }
        }
    }
    
    /// <summary>
    /// Has the same code-plus-remark shape as InnholdKonsultasjon, but the code field is typed CV.
    /// The two classes are therefore not interchangeable when building a message.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "TypeInnholdIMelding", IsNullable = false)]
    public class TypeInnholdIMelding
    {
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CV), ElementName = "TypeInnhold", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public CV __TypeInnhold;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Merknad", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __Merknad;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Merknad
        {
            get
            {
                return this.__Merknad;
            }
            set
            {
                this.__Merknad = value;
            }
        }
    }
    
    /// <summary>
    /// Two coded fields, two TS-typed fields and a remark. No properties wrap the coded or TS
    /// fields.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "FellesinfoKontaktepisode", IsNullable = false)]
    public class FellesinfoKontaktepisode
    {
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CV), ElementName = "Kontakttype", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public CV __Kontakttype;
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CV), ElementName = "Konsultasjonsform", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public CV __Konsultasjonsform;
        /// <summary>
        /// KontaktStartet and KontaktAvsluttet are independent child elements. Nothing in this
        /// class relates one to the other, so either may be sent alone or left null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(TS), ElementName = "KontaktStartet", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TS __KontaktStartet;
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(TS), ElementName = "KontaktAvsluttet", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TS __KontaktAvsluttet;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Merknad", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __Merknad;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Merknad
        {
            get
            {
                return this.__Merknad;
            }
            set
            {
                this.__Merknad = value;
            }
        }
    }
    
    /// <summary>
    /// Two CS-typed fields, a bool with its Specified flag and a remark.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "FasteHjelpemidler", IsNullable = false)]
    public class FasteHjelpemidler
    {
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CS), ElementName = "Briller", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public CS __Briller;
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CS), ElementName = "HjelpemiddelHorsel", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public CS __HjelpemiddelHorsel;
        /// <summary>
        /// Only the bool gets a Specified flag; the CS-typed fields above are omitted by leaving
        /// them null. Setting Pacemaker to false through the property still writes an explicit
        /// false element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Pacemaker", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        public bool __Pacemaker;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __PacemakerSpecified;
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Merknad", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __Merknad;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Pacemaker
        {
            get
            {
                return this.__Pacemaker;
            }
            set
            {
                this.__Pacemaker = value;
                this.__PacemakerSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Merknad
        {
            get
            {
                return this.__Merknad;
            }
            set
            {
                this.__Merknad = value;
            }
        }
    }
}
