/*
 * Maps one Hjelpemiddelbeskrivelse XML element to an object for XmlSerializer. The serializer
 * reads and writes only the public double-underscore fields, and the same-named properties are
 * marked XmlIgnore and just wrap those fields for code use. Text fields pass straight through,
 * while the coded field is created on first read, so callers can set its members without a null
 * check.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
    [Serializable]
    [XmlRoot("Hjelpemiddelbeskrivelse", IsNullable=false)]
    public class Hjelpemiddelbeskrivelse
    {
 
        #region Fields
        
        /// <summary>
        /// Sekvensnummer for hjelpemiddelet.
        /// </summary>
        [XmlElement("Sekvensnummer", DataType = "integer"), EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Sekvensnummer;
        
        /// <summary>
        /// Kode for alt hjelpemiddel sekvensen dreier seg om. 
        /// </summary>
        [XmlElement("HjelpemiddelkodeRTV", Type = typeof (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV)), EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __HjelpemiddelkodeRTV;
        
        /// <summary>
        /// Forklarende tekst til hjelpemiddelkoden.
        /// </summary>
        [XmlElement("BetegnelseHjelpemiddel", DataType = "string"), EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __BetegnelseHjelpemiddel;
        
        #endregion Fields


        #region Properties

        /// <summary>
        /// Sekvensnummer for hjelpemiddelet.
        /// </summary>
        [XmlIgnore]
        public string Sekvensnummer
        {
            get
            {
                // Returns the raw text. It is never parsed as a number here, so an empty or
                // non-numeric value is kept as it is, even though the element is typed integer.
                return __Sekvensnummer;
            }
            set
            {
                __Sekvensnummer = value;
            }
        }

        /// <summary>
        /// Kode for alt hjelpemiddel sekvensen dreier seg om. 
        /// </summary>
        [XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV HjelpemiddelkodeRTV
        {
            get
            {
                // Reading this on a new object allocates an empty CV. XmlSerializer then writes it
                // as an element because the field is no longer null, so check the field itself to
                // test whether a code was given.
                if (__HjelpemiddelkodeRTV == null)
                {
                    __HjelpemiddelkodeRTV = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
                }
                return __HjelpemiddelkodeRTV;
            }
            set
            {
                // Assigning null leaves the element out of the output until the getter is read
                // again.
                __HjelpemiddelkodeRTV = value;
            }
        }

        /// <summary>
        /// Forklarende tekst til hjelpemiddelkoden.
        /// </summary>
        [XmlIgnore]
        public string BetegnelseHjelpemiddel
        {
            get
            {
                return __BetegnelseHjelpemiddel;
            }
            set
            {
                __BetegnelseHjelpemiddel = value;
            }
        }

        #endregion Properties
    }
}
