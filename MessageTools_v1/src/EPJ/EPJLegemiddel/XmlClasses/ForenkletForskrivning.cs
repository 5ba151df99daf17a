/*
 * Maps the ForenkletForskrivning XML element to an object. XmlSerializer writes its public
 * double-underscore fields as qualified child elements and omits those that are null. Two coded
 * values, two strings and a HealthcareProfessional in __Forskriver sit beside the
 * Forskrivningsinfo element. The XmlIgnore properties implement the two parent interfaces. Unlike
 * the other parent classes, HealthcareProfessional here reads and writes __Forskriver rather than
 * an AdministrertAv field.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses {
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using System.ComponentModel;
    using System.Xml.Schema;
    
    
    [System.SerializableAttribute()]
    [XmlRoot(ElementName="ForenkletForskrivning", IsNullable = false)]
    public class ForenkletForskrivning : IForskrivningsinfoParent, IHealthcareProfessionalParent
    {
        
        [XmlElement(ElementName="StatusTilForskrivningen", IsNullable = false, Form=XmlSchemaForm.Qualified, Type=typeof(CS))]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public CS __StatusTilForskrivningen;
        
        [XmlElement(ElementName="InngaarIMultidose", IsNullable = false, Form=XmlSchemaForm.Qualified, Type=typeof(CS))]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public CS __InngaarIMultidose;
        
        /// <summary>
        /// A null string leaves the element out, while an empty string still writes an empty
        /// ReseptId element; the same holds for Merknad.
        /// </summary>
        [XmlElement(ElementName="ReseptId", IsNullable = false, Form=XmlSchemaForm.Qualified, DataType = "string")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __ReseptId;

        [XmlElement(ElementName="Merknad", IsNullable = false, Form=XmlSchemaForm.Qualified, DataType = "string")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Merknad;
        
        /// <summary>
        /// Backs the HealthcareProfessional property, so interface-based callers fill the
        /// Forskriver element.
        /// </summary>
        [XmlElement(ElementName="Forskriver", IsNullable = false, Form=XmlSchemaForm.Qualified, Type=typeof(HealthcareProfessional))]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public HealthcareProfessional __Forskriver;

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
                return this.__Forskriver;
            }
            set
            {
                // Getter and setter both use __Forskriver. A HealthcareProfessional or null is
                // stored directly; null omits the element.
                if (value is HealthcareProfessional || value == null)
                {
                    this.__Forskriver = value as HealthcareProfessional;
                }
                else
                {
                    // Other implementations go through IConvertToType and throw
                    // InvalidCastException if they lack it.
                    this.__Forskriver = ((IConvertToType)value).ConvertToType<HealthcareProfessional>();
                }
            }
        }
        /// <summary>
        /// Only constructs an instance; nothing is stored until it is assigned through
        /// HealthcareProfessional.
        /// </summary>
        public IHealthcareProfessional CreateHealthcareProfessional() { return new HealthcareProfessional(); }
    }
}
