/*
 * Defines the XML-serialized form of a healthcare professional in the felleskomponent1 schema.
 * Public double-underscore fields are paired with XmlIgnore properties that implement
 * IHealthcareProfessional and the parent interfaces for one address and for repeated TeleCom and
 * Ident entries. Assigning an IAddress of another type converts it to the local Address type, and
 * collections are set through CollectionHelper. The two private enumerator fields hold the cursors
 * that CollectionHelper.GetEnumerator receives by reference, and the date of birth is written only
 * when its Specified flag is set.
 */
using System;
using System.Xml.Serialization;
using System.Collections;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses
{
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "HealthcareProfessional", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
    public class HealthcareProfessional : ConvertToTypeBase, IHealthcareProfessional, IAddressParent, ITeleComCollectionParent, IIdentCollectionParent
    {
        #region Private Members
        /// <summary>
        /// Cursor state for TeleComEnumerator, passed by reference to
        /// CollectionHelper.GetEnumerator; XmlSerializer ignores it because it is private.
        /// </summary>
        private IEnumerator _teleComEnum;
        private IEnumerator _identEnumerator;
        #endregion

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "TypeHealthcareProfessional", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CS __TypeHealthcareProfessional;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "RoleToPatient", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CV __RoleToPatient;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "FamilyName", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __FamilyName;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "MiddleName", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __MiddleName;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "GivenName", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __GivenName;

        /// <summary>
        /// A date-only xs:date element; XmlSerializer writes it only when __DateOfBirthSpecified is
        /// true, following its member-name-plus-Specified convention.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DateOfBirth", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __DateOfBirth;

        /// <summary>
        /// Never appears in the XML itself; it only controls whether __DateOfBirth is emitted.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __DateOfBirthSpecified;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Sex", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CS __Sex;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Nationality", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CS __Nationality;

        /// <summary>
        /// Each item is written as a repeated Ident element directly under this element, with no
        /// wrapping collection element; TeleCom below follows the same pattern.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Ident", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Ident), Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public IdentCollection __IdentCollection;
		
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Address", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Address), Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Address __Address;

        [System.Xml.Serialization.XmlElementAttribute("TeleCom", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(TeleCom), Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TeleComCollection __TeleComCollection;



        #region Implementation Interface IHealthcareProfessional

        [XmlIgnore]
        public CS Nationality
        {
            get { return __Nationality; }
            set { __Nationality = value; }
        }

        [XmlIgnore]
        public CS Sex
        {
            get { return __Sex; }
            set { __Sex = value; }
        }

        [XmlIgnore]
        public bool DateOfBirthSpecified
        {
            get { return __DateOfBirthSpecified; }
            set { __DateOfBirthSpecified = value; }
        }

        /// <summary>
        /// Setting null only clears the Specified flag and leaves the old date in the field. The
        /// getter returns that field whatever the flag says, so reading never yields null; check
        /// DateOfBirthSpecified to know whether a date was given.
        /// </summary>
        [XmlIgnore]
        public DateTime? DateOfBirth
        {
            get { return __DateOfBirth; }
            set
            {
                if (value == null)
                {
                    __DateOfBirthSpecified = false;
                }
                else
                {
                    __DateOfBirth = (System.DateTime)value;
                    __DateOfBirthSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public string GivenName
        {
            get { return __GivenName; }
            set { __GivenName = value; }
        }

        [XmlIgnore]
        public string MiddleName
        {
            get { return __MiddleName; }
            set { __MiddleName = value; }
        }

        [XmlIgnore]
        public string FamilyName
        {
            get { return __FamilyName; }
            set { __FamilyName = value; }
        }

        [XmlIgnore]
        public CV RoleToPatient
        {
            get { return __RoleToPatient; }
            set { __RoleToPatient = value; }
        }

        [XmlIgnore]
        public CS TypeHealthcareProfessional
        {
            get { return __TypeHealthcareProfessional; }
            set { __TypeHealthcareProfessional = value; }
        }

        #endregion Implementation Interface IHealthcareProfessional



        #region Implementation Interface IAddressParent

        [XmlIgnore]
        public IAddress Address
        {
            get { return __Address; }
            set
            {
                // A non-null IAddress that is not this schema's Address is converted with
                // ConvertToType<Address>, which requires the value to implement IConvertToType; an
                // Address or null is stored directly.
                if (!(value is Address) && value != null)
                    __Address = (value as IConvertToType).ConvertToType<Address>();
                else
                    __Address = value as Address;
            }
        }

        #endregion Implementation Interface IAddressParent

        #region Implementation Interface ITeleComCollectionParent

        /// <summary>
        /// The setter hands the incoming list, and the field by reference, to
        /// CollectionHelper.Copy, which decides what the field holds afterwards; the getter returns
        /// the field itself.
        /// </summary>
        [XmlIgnore]
        public System.Collections.ArrayList TeleComCollection
        {
            get { return __TeleComCollection; }
            set { CollectionHelper.Copy(value, ref __TeleComCollection); }
        }

        /// <summary>
        /// Each read calls CollectionHelper.GetEnumerator with _teleComEnum by reference, so any
        /// state kept there carries over between reads; IdentEnumerator works the same way with
        /// _identEnumerator.
        /// </summary>
        [XmlIgnore]
        public IEnumerator TeleComEnumerator
        {
            get { return CollectionHelper.GetEnumerator(TeleComCollection, ref _teleComEnum); }
        }

        #endregion Implementation Interface ITeleComCollectionParent

        #region Implementation Interface IIdentCollectionParent

        [XmlIgnore]
        public System.Collections.ArrayList IdentCollection
        {
            get { return __IdentCollection; }
            set { CollectionHelper.Copy(value, ref __IdentCollection); }
        }

        [XmlIgnore]
        public IEnumerator IdentEnumerator
        {
            get { return CollectionHelper.GetEnumerator(IdentCollection, ref _identEnumerator); }
        }
        #endregion Implementation Interface IIdentCollectionParent



        /// <summary>
        /// These factory methods let callers that work only with the interfaces obtain the concrete
        /// types this schema serializes, for use with the collections and the Address property
        /// above.
        /// </summary>
        public ITeleCom CreateTeleCom()
        {
            return new TeleCom();
        }

        public IAddress CreateAddress()
        {
            return new Address();
        }

        public IIdent CreateIdent()
        {
            return new Ident();
        }



        #region Overridden
        /// <summary>
        /// The birth date field is preset to the current time, but the Specified flag stays false,
        /// so the date is not written unless DateOfBirth is set to a value.
        /// </summary>
        public HealthcareProfessional()
        {
            // Set default value if the user does not specify
            __DateOfBirth = System.DateTime.Now;
        }
        #endregion
    }
}
