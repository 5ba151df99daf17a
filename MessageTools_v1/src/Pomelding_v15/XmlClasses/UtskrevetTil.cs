using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
    /// <summary>
    /// Data class for the discharge destination. It has no value-type fields, so presence in the
    /// XML depends only on whether fields are null.
    /// </summary>
    [Serializable]
    [XmlRoot("UtskrevetTil", IsNullable=false)]
    public class UtskrevetTil
    {
        #region Fields

        /// <summary>
        /// Indikerer når på dagen personen er utskrevet til. 
        /// Beskriver også utskrivningstidspunktet for gitt dato.
        /// </summary>
        [XmlElement("Uttilstand", Type = typeof (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV)), EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Uttilstand;

        /// <summary>
        /// IPLOStjenestekomponent som enheten er utskrevet til i tilfeller hvor enheten er flyttet over til en annen tjeneste.
        /// Kan ikke brukes ved eventuelle videretransporter.
        /// </summary>
        [XmlElement("UtTil", Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV)), EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __UtTil;
        
        /// <summary>
        /// Merknad om enheten som er utskrevet til. 
        /// Uttrykker også merknad som gjelder utskrevetTil-hendelsen.
        /// </summary>
        [XmlElement("Merknad", DataType = "string"), EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Merknad;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Indikerer når på dagen personen er utskrevet til. 
        /// Beskriver også utskrivningstidspunktet for gitt dato.
        /// </summary>
        [XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV Uttilstand
        {
            get
            {
                // Reading the property creates an empty CV and keeps it. From then on an empty
                // Uttilstand element is written.
                if (__Uttilstand == null)
                {
                    __Uttilstand = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
                }
                return __Uttilstand;
            }
            set
            { 
                __Uttilstand = value; 
            }
        }

        /// <summary>
        /// IPLOStjenestekomponent som enheten er utskrevet til i tilfeller hvor enheten er flyttet over til en annen tjeneste.
        /// Kan ikke brukes ved eventuelle videretransporter.
        /// </summary>
        [XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV UtTil
        {
            get
            {
                // As with Uttilstand, reading this property makes an empty UtTil element appear in
                // the output. Set it to null to leave it out.
                if (__UtTil == null)
                {
                    __UtTil = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
                }
                return __UtTil;
            }
            set
            {
                __UtTil = value;
            }
        }

        /// <summary>
        /// Merknad om enheten som er utskrevet til. 
        /// Uttrykker også merknad som gjelder utskrevetTil-hendelsen.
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
    }
}
