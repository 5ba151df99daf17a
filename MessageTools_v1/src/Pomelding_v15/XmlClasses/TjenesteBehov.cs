using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
    /// <summary>
    /// Data class for a needed service. AntallEnheterOnsket is a double written only when its flag
    /// is set. Unlike the decimal amount in EksisterendeTjeneste, it can lose precision; for
    /// example, 0.1 is not stored exactly.
    /// </summary>
    [Serializable]
    [XmlRoot("TjenesteBehov", IsNullable=false)]
    public class TjenesteBehov
    {
        #region Fields

       /// <summary>
        /// IPLOStjenestetype definerer hvilken type tjeneste det er snakk om.
        /// </summary>
        [XmlElement("IPLOStjenestetype", Type = typeof (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV)), EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __IPLOStjenestetype;

        /// <summary>
        /// Tjeneste som skal utføres. Det beskrives hvilken tjeneste det er snakk om.
        /// </summary>
        [XmlElement("BetegnelseTjeneste", DataType = "string"), EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __BetegnelseTjeneste;

        /// <summary>
        /// Her oppgis hvor i organisasjonen arbeidet skal utføres. 
        /// </summary>
        [XmlElement("VedInstitusjon", DataType = "string"), EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __VedInstitusjon;

        /// <summary>
        /// Fritekstfelt som beskriver tjenesten som skal utføres, med mer informasjon om tjenesten.
        /// </summary>
        [XmlElement("BeskrivelseAvTjeneste", DataType = "string"), EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __BeskrivelseAvTjeneste;

        /// <summary>
        /// Informasjon om hva som er bestilt samt dosering av det som er bestilt.
        /// </summary>
        [XmlElement("AntallEnheterOnsket", DataType = "double"), EditorBrowsable(EditorBrowsableState.Advanced)]
        public double __AntallEnheterOnsket;

        /// <summary>
        /// Indikerer om AntallEnheterOnsket er angitt.
        /// </summary>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __AntallEnheterOnsketSpecified;

        /// <summary>
        /// Informasjon om hvilken enhet det er bestilt av.
        /// </summary>
        [XmlElement("Enhet", DataType = "string"), EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Enhet;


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
                // Reading the property creates an empty CV, which is then written as an
                // IPLOStjenestetype element.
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
        /// Null strings are left out of the XML, and an empty string gives an empty element.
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

        [XmlIgnore]
        public string VedInstitusjon
        {
            get
            {
                return __VedInstitusjon;
            }
            set
            {
                __VedInstitusjon = value;
            }
        }

        [XmlIgnore]
        public string BeskrivelseAvTjeneste
        {
            get
            {
                return __BeskrivelseAvTjeneste;
            }
            set
            {
                __BeskrivelseAvTjeneste = value;
            }
        }

        [XmlIgnore]
        public double AntallEnheterOnsket
        {
            get
            {
                return __AntallEnheterOnsket;
            }
            // Setting this marks the amount as specified, so 0 is written too. An amount that was
            // never set is omitted.
            set
            {
                __AntallEnheterOnsket = value;
                __AntallEnheterOnsketSpecified = true;
            }
        }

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

        #endregion Properties
    }
}
