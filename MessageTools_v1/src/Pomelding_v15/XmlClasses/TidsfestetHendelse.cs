using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
    /// <summary>
    /// Data class for one timed event. Only Anslag uses a Specified flag; CV, TS and the place
    /// object are left out only while their fields are null.
    /// </summary>
    [Serializable]
    [XmlRoot("TidsfestetHendelse", IsNullable = false)]
    public class TidsfestetHendelse
    {
        #region Fields

        /// <summary>
        /// Saksbehandlers normerte beskrivelse av hendelsen eller utfallet av hendelsen.
        /// </summary>
        [XmlElement("Hendelsekode", Type = typeof (CV)), EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Hendelsekode;
                
        /// <summary>
        /// Saksbehandlers beskrivelse av hendelsen eller utfallet av hendelsen.
        /// </summary>
        [XmlElement("BeskrivelseAvHendelse", DataType = "string"), EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __BeskrivelseAvHendelse;

        /// <summary>
        /// Tidspunkt for hendelse. 
        /// </summary>
        [XmlElement("TidspunktForHendelse", Type = typeof(TS)), EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __TidspunktForHendelse;
        
        /// <summary>
        /// Indikerer om hendelsen er et anslag.
        /// </summary>
        [XmlElement("Anslag", DataType = "boolean"), EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __Anslag;

        /// <summary>
        /// Indikerer om Anslag er angitt.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __AnslagSpecified;
        
        /// <summary>
        /// Merknad om hendelsen eller utfallet av hendelsen.
        /// </summary>
        [XmlElement("Merknad", DataType = "string"), EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Merknad;

        /// <summary>
        /// Sted for registrert hendelse. 
        /// </summary>
        [XmlElement("StedForHendelse", Type = typeof (StedForHendelse)), EditorBrowsable(EditorBrowsableState.Advanced)]
        public StedForHendelse __StedForHendelse;

        #endregion Fields

        #region Properties

        [XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV Hendelsekode
        {
            get
            {
                // Reading the property stores a new CV, which is then serialized as an empty
                // Hendelsekode element. Check __Hendelsekode instead when you only need to test
                // for presence.
                if (__Hendelsekode == null)
                {
                    __Hendelsekode = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
                }
                return __Hendelsekode;
            }
            set
            {
                __Hendelsekode = value;
            }
        }

        /// <summary>
        /// Saksbehandlers beskrivelse av hendelsen eller utfallet av hendelsen.
        /// </summary>
        [XmlIgnore]
        public string BeskrivelseAvHendelse
        {
            get
            {
                return __BeskrivelseAvHendelse;
            }
            set
            {
                __BeskrivelseAvHendelse = value;
            }
        }


        /// <summary>
        /// Tidspunkt for hendelse. 
        /// Fullstendig dato og tidspunkt hvis det er kjent. Ukjente komponenter utelates.
        /// Enkeltstående tidspunkter angis hvis det er kjent at hendelsen skjedde til en gitt tid.
        /// </summary>
        [XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS TidspunktForHendelse
        {
            get
            {
                // Reading the property creates and keeps an empty TS, so the element is emitted
                // even if nothing is filled in.
                if (__TidspunktForHendelse == null)
                {
                    __TidspunktForHendelse = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS();
                }
                return __TidspunktForHendelse;
            }
            set
            {
                __TidspunktForHendelse = value;
            }
        }


        /// <summary>
        /// Indikerer om hendelsen er et anslag.
        /// </summary>
        [XmlIgnore]
        public bool Anslag
        {
            get
            {
                return __Anslag;
            }
            set
            {
                // Setting the property always marks Anslag as specified, so an explicit false is
                // written to the XML.
                __Anslag = value;
                __AnslagSpecified = true;
            }
        }

        /// <summary>
        /// Merknad om hendelsen eller utfallet av hendelsen.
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

        /// <summary>
        /// Sted for registrert hendelse. 
        /// </summary>
        [XmlIgnore]
        public StedForHendelse StedForHendelse
        {
            get
            {
                // Reading the property creates an empty StedForHendelse, which will then be
                // serialized as an element.
                if (__StedForHendelse == null)
                {
                    __StedForHendelse = new StedForHendelse();
                }
                return __StedForHendelse;
            }
            set
            {
                __StedForHendelse = value;
            }
        }
        #endregion Properties
    }
}
