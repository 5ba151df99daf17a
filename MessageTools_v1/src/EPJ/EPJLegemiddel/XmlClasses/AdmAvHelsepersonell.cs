/*
 * Maps the AdmAvHelsepersonell XML element to an object. XmlSerializer reads and writes only the
 * public double-underscore fields, each as a qualified child element. Because every element is
 * declared non-nullable, a null field is left out of the output rather than written as nil. The
 * XmlIgnore properties give interface-typed access without changing the XML. Forskrivningsinfo
 * passes straight through to its field. HealthcareProfessional reads and writes __AdministrertAv
 * and converts other IHealthcareProfessional implementations as they are assigned.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses {
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using System.ComponentModel;
    using System.Xml.Schema;
    
    
    [System.SerializableAttribute()]
    [XmlRoot(ElementName="AdmAvHelsepersonell", IsNullable = false)]
    public class AdmAvHelsepersonell : IForskrivningsinfoParent, IHealthcareProfessionalParent
    {
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="AdmEnkeltdose", IsNullable = false, Form=XmlSchemaForm.Qualified, Type=typeof(PQ))]
        public PQ __AdmEnkeltdose;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="AdmStart", IsNullable = false, Form=XmlSchemaForm.Qualified, Type=typeof(TS))]
        public TS __AdmStart;
        
        [XmlElement(ElementName="AdmSlutt", IsNullable = false, Form=XmlSchemaForm.Qualified, Type=typeof(TS))]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public TS __AdmSlutt;

        /// <summary>
        /// Backs the HealthcareProfessional property, so code that works through
        /// IHealthcareProfessionalParent fills this element.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="AdministrertAv", IsNullable = false, Form=XmlSchemaForm.Qualified, Type=typeof(HealthcareProfessional))]
        public HealthcareProfessional __AdministrertAv;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="AdmStatus", IsNullable = false, Form=XmlSchemaForm.Qualified, Type=typeof(CS))]
        public CS __AdmStatus;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="AdministrertLegemiddel", IsNullable = false, Form=XmlSchemaForm.Qualified, Type=typeof(AdministrertLegemiddel))]
        public AdministrertLegemiddel __AdministrertLegemiddel;

        [XmlElement(ElementName="Forskrivningsinfo", IsNullable = false, Form=XmlSchemaForm.Qualified, Type=typeof(Forskrivningsinfo))]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Forskrivningsinfo __Forskrivningsinfo;
        
        [XmlIgnore]
        public Forskrivningsinfo Forskrivningsinfo
        {
            get
            {
                return __Forskrivningsinfo;
            }
            set
            {
                __Forskrivningsinfo = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public IHealthcareProfessional HealthcareProfessional
        {
            get
            {
                return this.__AdministrertAv;
            }
            set
            {
                // A HealthcareProfessional or null is stored as given; null leaves the
                // AdministrertAv element out of the XML.
                if (value is HealthcareProfessional || value == null)
                {
                    this.__AdministrertAv = value as HealthcareProfessional;
                }
                else
                {
                    // Any other implementation must also implement IConvertToType, or the cast
                    // throws InvalidCastException. The HealthcareProfessional returned by
                    // ConvertToType is what gets stored and serialized.
                    this.__AdministrertAv = ((IConvertToType)value).ConvertToType<HealthcareProfessional>();
                }
            }
        }
        
        /// <summary>
        /// Only constructs an instance and does not attach it; __AdministrertAv stays unchanged
        /// until the result is assigned through HealthcareProfessional.
        /// </summary>
        public IHealthcareProfessional CreateHealthcareProfessional() { return new HealthcareProfessional(); }

    }
}
