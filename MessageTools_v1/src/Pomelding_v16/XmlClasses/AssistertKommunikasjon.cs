/*
 * Describes a need for assisted communication as XML: a person with the need, hearing and sight
 * impairment flags, an interpreter language code, a preferred interpreter, an end date for the
 * need and a remark. The class implements the person-parent interface, whose single Person
 * property routes each value to one of two Person fields depending on which is already filled. The
 * order of assignments therefore decides where each person lands. The two impairment flags have
 * Specified companions that only their property setters turn on.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
    
    
    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "AssistertKommunikasjon", IsNullable=false)]
    public class AssistertKommunikasjon : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPersonParent {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Person), ElementName="PersonTolkebehov", IsNullable = false)]
        public Person __PersonTolkebehov;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", ElementName="Horselsvikt", IsNullable = false)]
        public bool __Horselsvikt;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __HorselsviktSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", ElementName="Synsvikt", IsNullable = false)]
        public bool __Synsvikt;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __SynsviktSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(CS), ElementName="BehovTolkSprak", IsNullable = false)]
        public CS __BehovTolkSprak;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Person), ElementName="PreferertTolk", IsNullable = false)]
        public Person __PreferertTolk;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(TS), ElementName="BehovOpphortDato", IsNullable = false)]
        public TS __BehovOpphortDato;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", ElementName="Merknad", IsNullable = false)]
        public string __Merknad;

        /// <summary>
        /// The getter returns only __PersonTolkebehov. A preferred interpreter set through this
        /// property can be read back only from the __PreferertTolk field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public IPerson Person {
            set
            {
                // The first assignment fills the person with the need; once that field is
                // non-null, every later assignment goes to the preferred interpreter. For example,
                // setting A then B stores A in __PersonTolkebehov and B in __PreferertTolk, and
                // setting C afterwards replaces B, not A. Assigning null while the first field is
                // empty leaves it empty, so the next assignment still targets it.
                if (this.__PersonTolkebehov == null)
                {
                    if (value is Person || value == null) this.__PersonTolkebehov = value as Person;
                    else this.__PersonTolkebehov = ((IConvertToType)value).ConvertToType<Person>();
                }
                else
                {
                    // Uses the same conversion as the first branch: an implementation other than
                    // Person must support IConvertToType, or the cast throws InvalidCastException.
                    if (value is Person || value == null) this.__PreferertTolk = value as Person;
                    else this.__PreferertTolk = ((IConvertToType)value).ConvertToType<Person>();
                }
            }
            get { return this.__PersonTolkebehov; }
        }
        /// <summary>
        /// Returns a fresh Person without storing it. Attach it through Person, keeping in mind
        /// which field the next assignment fills.
        /// </summary>
        public IPerson CreatePerson() {
            return new Person();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool Horselsvikt {
            get {
                return this.__Horselsvikt;
            }
            set {
                this.__Horselsvikt = value;
                // Only assignment through this property marks hearing impairment as specified;
                // writing the raw field leaves the element out.
                this.__HorselsviktSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool Synsvikt {
            get {
                return this.__Synsvikt;
            }
            set {
                this.__Synsvikt = value;
                // Same rule for sight impairment: the element is written only after this setter
                // runs or the flag is set by deserialization.
                this.__SynsviktSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Merknad
        {
            get { return this.__Merknad; }
            // A null remark is omitted from the XML rather than written as an empty element.
            set { this.__Merknad = value; }
        }
    }
}
