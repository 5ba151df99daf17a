/*
 * Describes an extra recipient of a message in the form XmlSerializer reads and writes. ComMethod
 * and RoleReceiver are coded values of type CS, and the class has one slot each for an
 * Organisation, a Patient, a Person and a HealthcareProfessional. Nothing in the class checks how
 * many of those slots are filled, so it stores whichever ones are assigned. The interface-typed
 * properties store concrete instances directly and convert other implementations with
 * ConvertToType, and the Create methods supply empty concrete children. RoleReceiver is reached
 * only through its public field, since the class has no property for it.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses {
    using System.Xml.Serialization;
    
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
    
    
    // 
    // Dette kildekodet ble automatisk generert av xsd, Versjon=1.0.2914.16. 
    // 
    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlRoot(ElementName="OtherReceiver", IsNullable=false)]
    public class OtherReceiver : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.ConvertToTypeBase, IComMethodParent, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessionalParent, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPatientParent, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPersonParent, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IOrganisationParent {
        
        /// <remarks/>
        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="ComMethod", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ComMethod;

        /// <remarks/>
        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="RoleReceiver", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __RoleReceiver;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(Organisation), ElementName="Organisation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None)]
        public Organisation __Organisation;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(Patient), ElementName="Patient", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None)]
        public Patient __Patient;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(Person), ElementName="Person", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None)]
        public Person __Person;

        /// <remarks/>
        [XmlElement(Type=typeof(HealthcareProfessional), ElementName="HealthcareProfessional", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public HealthcareProfessional __HealthcareProfessional;

        /// <remarks/>
        [XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS ComMethod {
            // A plain pass-through with no conversion, because the property is typed as the
            // concrete CS.
            get {
                return this.__ComMethod;
            }
            set {
                this.__ComMethod = value;
            }
        }
    
        /// <remarks/>
        [XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessional HealthcareProfessional {
            get {
                return this.__HealthcareProfessional;
            }
            set {
                // A HealthcareProfessional or null is kept as is; any other implementation must
                // also implement IConvertToType, or the cast in the else branch throws.
                if (((value is HealthcareProfessional) 
                            || (value == null))) {
                    this.__HealthcareProfessional = ((HealthcareProfessional)(value));
                }
				else this.__HealthcareProfessional = ((IConvertToType)value).ConvertToType<HealthcareProfessional>();
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public Organisation NextOrganisation {
            // Shares the __Organisation field with OrganisationChild, so setting either one
            // replaces what the other returns; it takes only the concrete type and converts
            // nothing.
            get {
                return this.__Organisation;
            }
            set {
                this.__Organisation = value;
            }
        }

    	/// <summary>
    	/// The result is not stored; assign it to HealthcareProfessional to attach it.
    	/// </summary>
    	public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessional CreateHealthcareProfessional() {
            return (new HealthcareProfessional());
        }

        /// <remarks/>
        [XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPerson Person {
            get {
                return this.__Person;
            }
            set {
                // A Person or null is stored directly, and other IPerson implementations are
                // converted through IConvertToType.
                if (((value is Person) 
                            || (value == null))) {
                    this.__Person = ((Person)(value));
                }
				else this.__Person = ((IConvertToType)value).ConvertToType<Person>();
            }
        }

    	/// <summary>
    	/// Returns a detached Person; the Person property must be set for it to be serialized.
    	/// </summary>
    	public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPerson CreatePerson() {
            return (new Person());
        }

        /// <remarks/>
        [XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IOrganisation OrganisationChild {
            get {
                return this.__Organisation;
            }
            set {
                // Converts foreign IOrganisation implementations, unlike NextOrganisation, which
                // writes the same field but accepts only an Organisation.
                if (((value is Organisation) 
                            || (value == null))) {
                    this.__Organisation = ((Organisation)(value));
                }
				else this.__Organisation = ((IConvertToType)value).ConvertToType<Organisation>();
            }
        }

    	/// <summary>
    	/// The new Organisation is not stored; assign it through OrganisationChild or
    	/// NextOrganisation.
    	/// </summary>
    	public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IOrganisation CreateOrganisation() {
            return (new Organisation());
        }
    
        /// <remarks/>
        [XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPerson Patient {
            // Typed as IPerson but backed by a Patient field, so reading it always returns the
            // Patient slot and not the Person slot.
            get {
                return this.__Patient;
            }
            set {
                // Only a Patient passes the type test, so handing over a Person object goes to
                // ConvertToType<Patient>, and the stored value is then a different object from the
                // one passed in.
                if (((value is Patient) 
                            || (value == null))) {
                    this.__Patient = ((Patient)(value));
                }
				else this.__Patient = ((IConvertToType)value).ConvertToType<Patient>();
            }
        }

    	public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPerson CreatePatient() {
            // Returns a Patient typed as IPerson, which the Patient setter then stores without
            // conversion.
            return (new Patient());
        }

    }
}
