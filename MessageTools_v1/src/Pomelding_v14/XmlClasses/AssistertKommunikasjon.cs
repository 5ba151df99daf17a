/*
 * Maps the AssistertKommunikasjon XML element for XmlSerializer. The public double-underscore
 * fields carry the data and the serializer attributes, while the XmlIgnore'd properties form the
 * API callers use. The two boolean elements follow the serializer's Specified-flag pattern, so
 * their property setters also raise the flag that makes the element appear. Person objects arrive
 * through the IPersonParent interface: its single Person setter fills the interpreter-need person
 * first and the preferred interpreter after that, and it converts other IPerson types via
 * IConvertToType. Assigning the fields directly skips both the flag and the conversion logic.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

    [XmlRoot(ElementName = "AssistertKommunikasjon", IsNullable = false)]
    [global::System.Serializable()]
    public class AssistertKommunikasjon : IPersonParent
    {
        #region Fields
        /// <summary>
        /// Written only when non-null, and this is the one field the IPersonParent.Person getter
        /// returns.
        /// </summary>
        [XmlElement(Type = typeof(Person), ElementName = "PersonTolkebehov", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person __PersonTolkebehov;

        [XmlElement(ElementName = "Horselsvikt", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __Horselsvikt;

        /// <summary>
        /// XmlSerializer writes __Horselsvikt only while this is true, and it sets this to true
        /// when reading finds the element; without the flag, a stored false could not be told apart
        /// from an absent element.
        /// </summary>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __HorselsviktSpecified;

        [XmlElement(ElementName = "Synsvikt", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __Synsvikt;

        /// <summary>
        /// Same role for __Synsvikt. Assigning __Synsvikt directly leaves this false, and the
        /// element stays unwritten.
        /// </summary>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __SynsviktSpecified;

        [XmlElement(Type = typeof(CS), ElementName = "BehovTolkSprak", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __BehovTolkSprak;

        [XmlElement(Type = typeof(Person), ElementName = "PreferertTolk", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person __PreferertTolk;

        [XmlElement(Type = typeof(TS), ElementName = "BehovOpphortDato", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __BehovOpphortDato;

        [XmlElement(ElementName = "Merknad", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Merknad;
        #endregion

        #region IPersonParent members
        /// <summary>
        /// Reads always return the interpreter-need person; __PreferertTolk can only be read
        /// through its field.
        /// </summary>
        [XmlIgnore()]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPerson Person
        {
            get
            {
                return this.__PersonTolkebehov;
            }
            set
            {
                // The setter routes by whether __PersonTolkebehov is already filled. Trace from a
                // new object: Person = a stores a in __PersonTolkebehov; Person = b then stores b
                // in __PreferertTolk; Person = c overwrites __PreferertTolk with c; Person = null
                // clears only __PreferertTolk. Assigning null while __PersonTolkebehov is empty
                // leaves it empty, so the next value still lands there.
                if (this.__PersonTolkebehov == null)
                {
                    if (value is Person || value == null)
                    {
                        this.__PersonTolkebehov = value as Person;
                    }
                    else
                    {
                        // A value that is not a Person must implement IConvertToType, or the cast
                        // throws InvalidCastException; the result of ConvertToType is stored, not
                        // value itself.
                        this.__PersonTolkebehov = ((IConvertToType)value).ConvertToType<Person>();
                    }
                }
                else
                {
                    if (value is Person || value == null)
                    {
                        this.__PreferertTolk = value as Person;
                    }
                    else
                    {
                        this.__PreferertTolk = ((IConvertToType)value).ConvertToType<Person>();
                    }
                }
            }
        }
        #endregion

        #region IPersonParent methods
        /// <summary>
        /// Returns the Felleskomponent1 Person class, which the Person setter can store without
        /// conversion.
        /// </summary>
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPerson CreatePerson()
        {
            return new Person();
        }
        #endregion

        #region Properties
        [XmlIgnore()]
        public bool Horselsvikt
        {
            get
            {
                return this.__Horselsvikt;
            }
            set
            {
                // Setting the flag here means any assignment, false included, makes the element
                // serialize.
                this.__Horselsvikt = value;
                this.__HorselsviktSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool Synsvikt
        {
            get
            {
                return this.__Synsvikt;
            }
            set
            {
                this.__Synsvikt = value;
                this.__SynsviktSpecified = true;
            }
        }

        [XmlIgnore()]
        public string Merknad
        {
            get
            {
                return this.__Merknad;
            }
            set
            {
                // There is no Specified flag for this string: XmlSerializer leaves the element out
                // while it is null and writes it otherwise.
                this.__Merknad = value;
            }
        }
        #endregion

    }
}
