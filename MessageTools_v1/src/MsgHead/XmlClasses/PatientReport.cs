/*
 * Describes a patient report in the form XmlSerializer reads and writes: a DocumentConnection
 * code, a case number, a list of documents and one patient. The IPersonParent slot is backed by
 * the Patient field, so the Person property reads and writes __Patient and converts other IPerson
 * implementations to Patient. The document list can be read through a property but is set only
 * through its public field, for example during deserialization.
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
    [System.Xml.Serialization.XmlRoot(ElementName="PatientReport", IsNullable=false)]
    public class PatientReport : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPersonParent {
        
        /// <remarks/>
        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="DocumentConnection", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __DocumentConnection;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="CaseNo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None, DataType="string")]
        public string __CaseNo;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(Document), ElementName="Document", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None)]
        public DocumentCollection __DocumentCollection;

        /// <remarks/>
        [XmlElement(Type=typeof(Patient), ElementName="Patient", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Patient __Patient;

        /// <remarks/>
        [XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPerson Person {
            // Returns __Patient, so the person exposed through the IPersonParent interface is
            // always a Patient or null.
            get {
                return this.__Patient;
            }
            set {
                // A Patient or null is kept as is; any other IPerson, such as a Person, is
                // converted with ConvertToType<Patient>, and the cast throws if the value does not
                // implement IConvertToType.
                if (((value is Patient) 
                            || (value == null))) {
                    this.__Patient = ((Patient)(value));
                }
				else this.__Patient = ((IConvertToType)value).ConvertToType<Patient>();
            }
        }

    	public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPerson CreatePerson() {
            // Creates a Patient rather than a Person, so the result passes the setter's type test
            // without conversion.
            return (new Patient());
        }

        /// <remarks/>
        [XmlIgnore()]
        public DocumentCollection documentCollection {
            // Has no setter and returns the field directly, so it stays null until the public
            // field is assigned or filled by deserialization.
            get {
                return this.__DocumentCollection;
            }
        }
    }
}
