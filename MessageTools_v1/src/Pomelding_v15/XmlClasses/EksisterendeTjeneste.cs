using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
    /// <summary>
    /// Data class for one existing service. The optional value-type fields (PrivatTjeneste,
    /// AntallEnheter, Startdato, Sluttdato) are written to the XML only when their matching
    /// __...Specified flag is true. Each property setter raises that flag. Assigning a __ field
    /// directly does not, so that value would be left out.
    /// </summary>
    [Serializable]
    [XmlRoot("EksisterendeTjeneste", IsNullable=false)]
    public class EksisterendeTjeneste
    {
        #region Fields

        /// <summary>
        /// IPLOStjenestetype definerer hvilken type tjeneste det er snakk om.
        /// </summary>
        [XmlElement("IPLOStjenestetype", Type = typeof (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV)), EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __IPLOStjenestetype;

        /// <summary>
        /// Tjeneste som allerede er gitt. Det beskrives hvilken tjeneste det er snakk om.
        /// </summary>
        [XmlElement("BetegnelseTjeneste", DataType = "string"), EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __BetegnelseTjeneste;

        /// <summary>
        /// Indikerer om tjenesten er en privat tjeneste eller en tjeneste som tilhører helseinstitusjonen. (Se også EPJ3 referanse 601.4.)
        /// </summary>
        [XmlElement("PrivatTjeneste", DataType = "boolean"), EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __PrivatTjeneste = false;

        /// <summary>
        /// Indikerer om PrivatTjeneste er angitt.
        /// </summary>
        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __PrivatTjenesteSpecified;

        /// <summary>
        /// Angir hva slags type tjeneste det er snakk om. (Se also EPJ3 referansehåndbok 601.5)
        /// </summary>
        [XmlElement("TjenestenLevertAv", DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __TjenestenLevertAv;

        /// <summary>
        /// Tekstfelt som inneholder relevante opplysninger om tjenesten som er gitt tidligere. 
        /// (Se også EPJ3 referansehåndbok 601.6.
        /// </summary>
        [XmlElement("OpplysningerOmTjenesten", DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __OpplysningerOmTjenesten;

        /// <summary>
        /// Informasjon om hvor mange enheter som ble gitt/bestilt/satt ut av tjenesten samt enheten de er oppgitt i.
        /// </summary>
        [XmlElement("AntallEnheter", DataType = "decimal")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public decimal __AntallEnheter;

        /// <summary>
        /// Indikerer om AntallEnheter er angitt.
        /// </summary>
        [XmlIgnore, EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __AntallEnheterSpecified;

        /// <summary>
        /// Informasjon om hvor mange enheter som ble gitt/bestilt/satt ut av tjenesten samt enheten de er oppgitt i.
        /// </summary>
        [XmlElement("Enhet", DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Enhet;

        /// <summary>
        /// Indikerer når tjenesten startet/skulle startet i gitt format: YYYY-MM-DD.
        /// </summary>
        [XmlElement("Startdato", DataType = "date"), EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __Startdato;

        /// <summary>
        /// Indikerer om Startdato er angitt.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __StartdatoSpecified;

        /// <summary>
        /// Indikerer når tjenesten sluttet/skulle sluttet i gitt format: YYYY-MM-DD.
        /// </summary>
        [XmlElement("Sluttdato", DataType = "date"), EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __Sluttdato;

        /// <summary>
        /// Indikerer om Sluttdato er angitt.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __SluttdatoSpecified;

        /// <summary>
        /// Merknad om den eksisterende tjenesten.
        /// </summary>
        [XmlElement("Merknad", DataType = "string"), EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Merknad;


        #endregion Fields

        #region Properties

        /// <summary>
        /// IPLOStjenestetype definerer hvilken type tjeneste det er snakk om.
        /// </summary>
        [XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV IPLOStjenestetype
        {
            get
            {
                // Reading this property creates an empty CV. A non-null field is then serialized,
                // so merely reading it puts an empty IPLOStjenestetype element into the message.
                // Assign null to remove it again.
                if (__IPLOStjenestetype == null)
                {
                    __IPLOStjenestetype = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
                }
                return __IPLOStjenestetype;
            }
            set
            { 
                __IPLOStjenestetype = value; 
            }
        }

        /// <summary>
        /// Indikerer når tjenesten startet/skulle startet i gitt format: YYYY-MM-DD.
        /// </summary>
        [XmlIgnore]
        public System.DateTime Startdato
        {
            get
            {
                return __Startdato;
            }
            set
            {
                // Setting Startdato marks it as specified, so it is written even if the value
                // equals the constructor default. The "date" data type keeps only the day part, so
                // any time of day is lost in the XML.
                __Startdato = value;
                __StartdatoSpecified = true;
            }
        }

        /// <summary>
        /// Indikerer når tjenesten startet/skulle startet i gitt format: YYYY-MM-DD.
        /// </summary>
        [XmlIgnore]
        public System.DateTime StartdatoUtc
        {
            get
            {
                // ToUniversalTime treats a value whose Kind is Unspecified as local time. For
                // example, 2011-07-13 00:00 local in UTC+2 becomes 2011-07-12 22:00 UTC.
                return __Startdato.ToUniversalTime();
            }
            set
            {
                // The value is stored as local time. An Unspecified-Kind input is treated as UTC
                // here. Because only the date is serialized, a late UTC time can land on the next
                // local day: 2011-07-12 23:00 UTC becomes 2011-07-13 in UTC+2.
                __Startdato = value.ToLocalTime();
                __StartdatoSpecified = true;
            }
        }

        /// <summary>
        /// Indikerer når tjenesten sluttet/skulle sluttet i gitt format: YYYY-MM-DD.
        /// </summary>
        [XmlIgnore]
        public System.DateTime Sluttdato
        {
            get
            {
                return __Sluttdato;
            }
            set
            {
                // Marks Sluttdato as specified. There is no check that Sluttdato falls on or after
                // Startdato.
                __Sluttdato = value;
                __SluttdatoSpecified = true;
            }
        }

        /// <summary>
        /// Indikerer når tjenesten sluttet/skulle sluttet i gitt format: YYYY-MM-DD.
        /// </summary>
        [XmlIgnore]
        public System.DateTime SluttdatoUtc
        {
            get
            {
                return __Sluttdato.ToUniversalTime();
            }
            set
            {
                // Same conversion as StartdatoUtc. The stored local date may differ by one day
                // from the UTC date that was passed in.
                __Sluttdato = value.ToLocalTime();
                __SluttdatoSpecified = true;
            }
        }



        /// <summary>
        /// Tjeneste som allerede er gitt. Det beskrives hvilken tjeneste det er snakk om.
        /// </summary>
        [XmlIgnore]
        public string BetegnelseTjeneste
        {
            get
            {
                return __BetegnelseTjeneste;
            }
            set
            {
                __BetegnelseTjeneste = value;
            }
        }

        /// <summary>
        /// Indikerer om tjenesten er en privat tjeneste eller en tjeneste som tilhører helseinstitusjonen. (Se også EPJ3 referanse 601.4.)
        /// </summary>
        [XmlIgnore]
        public bool PrivatTjeneste
        {
            get
            {
                return __PrivatTjeneste;
            }
            set
            {
                // Assigning false still sets the flag, so an explicit false is written. A value
                // that was never assigned is left out entirely.
                __PrivatTjeneste = value;
                __PrivatTjenesteSpecified = true;
            }
        }

        /// <summary>
        /// Angir hva slags type tjeneste det er snakk om. (Se also EPJ3 referansehåndbok 601.5)
        /// </summary>
        [XmlIgnore]
        public string TjenestenLevertAv
        {
            get
            {
                return __TjenestenLevertAv;
            }
            set
            {
                __TjenestenLevertAv = value;
            }
        }

        /// <summary>
        /// Tekstfelt som inneholder relevante opplysninger om tjenesten som er gitt tidligere. 
        /// (Se også EPJ3 referansehåndbok 601.6.
        /// </summary>
        [XmlIgnore]
        public string OpplysningerOmTjenesten
        {
            get
            {
                return __OpplysningerOmTjenesten;
            }
            set
            {
                __OpplysningerOmTjenesten = value;
            }
        }

        /// <summary>
        /// Informasjon om hvor mange enheter som ble gitt/bestilt/satt ut av tjenesten samt enheten de er oppgitt i.
        /// </summary>
        [XmlIgnore]
        public decimal AntallEnheter
        {
            get
            {
                return __AntallEnheter;
            }
            set
            {
                // Zero is a valid amount once set. Without the flag, the default 0 is not written
                // at all.
                __AntallEnheter = value;
                __AntallEnheterSpecified = true;
            }
        }

        /// <summary>
        /// Informasjon om hvor mange enheter som ble gitt/bestilt/satt ut av tjenesten samt enheten de er oppgitt i.
        /// </summary>
        [XmlIgnore]
        public string Enhet
        {
            get
            {
                return __Enhet;
            }
            set
            {
                __Enhet = value;
            }
        }

        /// <summary>
        /// Merknad om den eksisterende tjenesten.
        /// </summary>
        [XmlIgnore]
        public string Merknad
        {
            get
            {
                return __Merknad;
            }
            set
            {
                __Merknad = value;
            }
        }
        #endregion Properties


        #region Constructor

        public EksisterendeTjeneste()
        {
            // The dates default to the current local time, but the Specified flags stay false.
            // These defaults are therefore never written unless a property setter is used, and a
            // reader should check the flags before trusting the dates.
            this.__Startdato = System.DateTime.Now;
            this.__Sluttdato = System.DateTime.Now;
        }


        #endregion Constructor
    }
}
