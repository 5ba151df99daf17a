/*
 * Holds the AssistertKommunikasjon element for XmlSerializer: two Person children, two boolean
 * flags, a CS, a TS and a remark. Each public __ field carries an XML element and is fronted by an
 * XmlIgnore property. Setting Horselsvikt or Synsvikt raises the Specified flag that lets that
 * boolean be written. The interface-typed Person property sends writes to __PersonTolkebehov or
 * __PreferertTolk depending on whether the first is already set, so the order of calls decides
 * which element a person ends up in.
 */
#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;

	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "AssistertKommunikasjon", IsNullable = false)]
	public class AssistertKommunikasjon : IPersonParent {
		/// <summary>
		/// First target of the Person setter. PersonTolkebehov and the Person getter both read this
		/// field.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "PersonTolkebehov", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person))]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person __PersonTolkebehov;

        [System.Xml.Serialization.XmlElement(ElementName = "Horselsvikt", DataType = "boolean", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __Horselsvikt;

        /// <summary>
        /// Paired by name with __Horselsvikt. While it is false the boolean is not written, so an
        /// unset value and false differ in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __HorselsviktSpecified;

        [System.Xml.Serialization.XmlElement(ElementName = "Synsvikt", DataType = "boolean", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __Synsvikt;

        /// <summary>
        /// Same pairing as __HorselsviktSpecified, here for __Synsvikt.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SynsviktSpecified;

        [System.Xml.Serialization.XmlElement(ElementName = "BehovTolkSprak", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS))]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __BehovTolkSprak;

        /// <summary>
        /// Second target of the Person setter, filled once __PersonTolkebehov is non-null.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "PreferertTolk", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person))]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person __PreferertTolk;

        [System.Xml.Serialization.XmlElement(ElementName = "BehovOpphortDato", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS))]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __BehovOpphortDato;

        [System.Xml.Serialization.XmlElement(ElementName = "Merknad", DataType = "string", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Merknad;

        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPerson Person
        {
            get {
                // Only __PersonTolkebehov is returned, so a person that went into __PreferertTolk
                // is not visible through this getter.
                return __PersonTolkebehov;
            }
            set {
                // The branch depends on the current field, not on the value. The first set fills
                // __PersonTolkebehov and every later set overwrites __PreferertTolk. Example:
                // setting A then B gives PersonTolkebehov A and PreferertTolk B, and setting C
                // next replaces B. Setting null while __PersonTolkebehov is null stores null
                // there, so the next set still goes to __PersonTolkebehov.
                if(__PersonTolkebehov == null)
                {
                    // A value that is not the concrete Person is converted through IConvertToType;
                    // one that lacks that interface throws InvalidCastException.
                    if(value is Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person || value == null)
                        __PersonTolkebehov = value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person;
                    else
                        __PersonTolkebehov = ((Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IConvertToType)value).ConvertToType<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person>();
                }
                else
                {
                    // Setting null here clears __PreferertTolk. Once __PersonTolkebehov is set,
                    // this setter cannot clear it.
                    if(value is Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person || value == null)
                        __PreferertTolk = value as Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person;
                    else
                        __PreferertTolk = ((Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IConvertToType)value).ConvertToType<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person>();
                }
            }
        }

        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPerson CreatePerson()
        {
            // Detached object; assigning it through Person places it by the rule in that setter.
            return new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person();
        }

        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person PersonTolkebehov
        {
            get { 
                // Reading here before any Person set creates an empty person, which sends the next
                // Person set to __PreferertTolk instead.
                if( __PersonTolkebehov == null)
                {
                        __PersonTolkebehov = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person();
                }
                return __PersonTolkebehov; 
            }
            set { __PersonTolkebehov = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool Horselsvikt
        {
            get { return __Horselsvikt; }
            set
            {   __Horselsvikt=value;
                __HorselsviktSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool Synsvikt
        {
            get { return __Synsvikt; }
            set
            {   __Synsvikt=value;
                __SynsviktSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS BehovTolkSprak
        {
            get { 
                if( __BehovTolkSprak == null)
                {
                        __BehovTolkSprak = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
                }
                return __BehovTolkSprak; 
            }
            set { __BehovTolkSprak = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person PreferertTolk
        {
            get { 
                // Same lazy creation as the other children. It does not change where the Person
                // setter writes, which checks only __PersonTolkebehov.
                if( __PreferertTolk == null)
                {
                        __PreferertTolk = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person();
                }
                return __PreferertTolk; 
            }
            set { __PreferertTolk = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS BehovOpphortDato
        {
            get { 
                if( __BehovOpphortDato == null)
                {
                        __BehovOpphortDato = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS();
                }
                return __BehovOpphortDato; 
            }
            set { __BehovOpphortDato = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string Merknad
        {
            get { return __Merknad; }
            set {__Merknad = value; }
        }

        /// <summary>
        /// No defaults are preset. Both Specified flags start false, and no child element exists
        /// until it is read or set.
        /// </summary>
        public AssistertKommunikasjon() {
        }
	}
}
#pragma warning restore 1591
