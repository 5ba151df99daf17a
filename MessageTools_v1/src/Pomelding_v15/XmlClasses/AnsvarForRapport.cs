/*
 * Holds the AnsvarForRapport element for XmlSerializer. The public __ fields carry the XML
 * elements, and the XmlIgnore properties beside them are what callers use. Setting GodkjentDato or
 * GodkjentDatoUtc also raises the Specified flag that lets the date be written. Reading
 * AnsvarligRapport or TypeRelasjon creates an empty child when none exists. The
 * HealthcareProfessional property and CreateHealthcareProfessional let code typed against the Kith
 * interfaces fill the same __AnsvarligRapport field that AnsvarligRapport exposes.
 */
#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

	[System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "AnsvarForRapport", IsNullable = false)]
	public class AnsvarForRapport : IHealthcareProfessionalParent {

        /// <summary>
        /// Null means no AnsvarligRapport element is written, since IsNullable is false. The
        /// HealthcareProfessional and AnsvarligRapport properties both read and write this one
        /// field.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "AnsvarligRapport", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional))]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional __AnsvarligRapport;

        /// <summary>
        /// DataType date makes the serializer write only the date part, so any time of day stored
        /// here is dropped in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "GodkjentDato", DataType = "date", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __GodkjentDato;

        /// <summary>
        /// XmlSerializer pairs this flag with __GodkjentDato by its name. When it is false the date
        /// element is left out, and when reading it is set true if the element is present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __GodkjentDatoSpecified;

        [System.Xml.Serialization.XmlElement(ElementName = "TypeRelasjon", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV))]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __TypeRelasjon;

        [System.Xml.Serialization.XmlElement(ElementName = "Merknad", DataType = "string", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Merknad;

        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessional HealthcareProfessional
        {
            get {
                // Unlike AnsvarligRapport, this returns null rather than creating an empty object.
                return __AnsvarligRapport;
            }
            set {
                // A concrete Felleskomponent1 object or null is stored as is. Any other
                // IHealthcareProfessional is converted through IConvertToType, and a value that
                // does not implement that interface throws InvalidCastException at the cast.
                if(value is Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional || value == null)
                    __AnsvarligRapport = value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional;
                else
                    __AnsvarligRapport = ((Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IConvertToType)value).ConvertToType<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional>();
            }
        }

        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessional CreateHealthcareProfessional()
        {
            // The new object is not attached; the caller has to assign it through
            // HealthcareProfessional or AnsvarligRapport.
            return new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional();
        }

        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional AnsvarligRapport
        {
            get { 
                // Reading creates and keeps an empty child, so after a single read the element is
                // written to XML even if nothing was filled in.
                if( __AnsvarligRapport == null)
                {
                        __AnsvarligRapport = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional();
                }
                return __AnsvarligRapport; 
            }
            set { __AnsvarligRapport = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.DateTime GodkjentDato
        {
            get { return __GodkjentDato; }
            set
            {   __GodkjentDato=value;
                __GodkjentDatoSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.DateTime GodkjentDatoUtc
        {
            // Example: in a zone one hour ahead of UTC, setting 10:00 UTC stores 11:00 local, and
            // this getter turns it back into 10:00 UTC.
            get { return __GodkjentDato.ToUniversalTime(); }
            set { 
                __GodkjentDato = value.ToLocalTime();
                __GodkjentDatoSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV TypeRelasjon
        {
            get { 
                // Same lazy creation as AnsvarligRapport: a read alone makes an empty TypeRelasjon
                // element appear in the output.
                if( __TypeRelasjon == null)
                {
                        __TypeRelasjon = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
                }
                return __TypeRelasjon; 
            }
            set { __TypeRelasjon = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string Merknad
        {
            get { return __Merknad; }
            set {__Merknad = value; }
        }

        public AnsvarForRapport() {
            // Only the value is preset. __GodkjentDatoSpecified stays false, so the date is not
            // written until it is set through a property or the flag is raised.
            this.__GodkjentDato = System.DateTime.Now;
        }
	}
}
#pragma warning restore 1591
