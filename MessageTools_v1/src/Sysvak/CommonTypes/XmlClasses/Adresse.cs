/*
 * Maps an address element in the sysvak namespace for XmlSerializer. The public double-underscore
 * fields carry the XML mapping for Bostedsomrade, Gateadresse, BrevpostAdresse and Flyttedato. The
 * XmlIgnore properties wrap all of these fields except BrevpostAdresse, which can only be read and
 * written as a field. The Flyttedato setter also marks the date as specified.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses
{
    [Serializable] // vanlig gateadresse
    [XmlType(TypeName = "Adresse", Namespace = "http://www.kith.no/xmlstds/sysvak")]
    public class Adresse : IBostedsomradeParent, IGateadresseParent
    {
        #region Felter
        /// <summary>
        /// A null reference here is left out of the output, and so is Gateadresse when it is null.
        /// </summary>
        [XmlElement(Type = typeof(Bostedsomrade), ElementName = "Bostedsomrade", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/sysvak")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Bostedsomrade __Bostedsomrade;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type = typeof(Gateadresse), ElementName = "Gateadresse", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/sysvak")]
        public Gateadresse __Gateadresse;

        [XmlElement(ElementName = "BrevpostAdresse", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "http://www.kith.no/xmlstds/sysvak")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __BrevpostAdresse;

        /// <summary>
        /// DataType "date" makes XmlSerializer write only the calendar date, in the form
        /// yyyy-MM-dd, so any time of day is dropped.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName = "Flyttedato", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date", Namespace = "http://www.kith.no/xmlstds/sysvak")]
        public System.DateTime __Flyttedato;

        /// <summary>
        /// XmlSerializer writes Flyttedato only when this flag is true, and only the Flyttedato
        /// setter sets it.
        /// </summary>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __FlyttedatoSpecified;
        #endregion // Felter

        #region Properties
        [XmlIgnore]
        public Bostedsomrade Bostedsomrade
        {
            get
            {
                return __Bostedsomrade;
            }
            set
            {
                __Bostedsomrade = value;
            }
        }

        [XmlIgnore]
        public Gateadresse Gateadresse
        {
            get
            {
                return __Gateadresse;
            }
            set
            {
                __Gateadresse = value;
            }
        }
        
        [XmlIgnore]
        public DateTime Flyttedato
        {
            get
            {
                return __Flyttedato;
            }
            set
            {
                __Flyttedato = value;
                __FlyttedatoSpecified = true;
            }
        }
        #endregion // Properties

        #region Constructor

        public Adresse()
        {
            // The default date is written straight to the field without setting the flag. A new
            // Adresse therefore leaves Flyttedato out of the output until the property is
            // assigned.
            __Flyttedato = System.DateTime.Now;
        }
        #endregion // Constructor
    }
}
