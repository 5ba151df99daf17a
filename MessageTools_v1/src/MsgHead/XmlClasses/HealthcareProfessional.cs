/*
 * Models a healthcare professional for XML messages: serialized public fields hold names, birth
 * date, sex, nationality, codes, one Address and lists of Ident and TeleCom items, and XmlIgnore
 * properties expose them through the IHealthcareProfessional and parent interfaces.
 * Interface-typed input is turned into the concrete serializable classes, by ConvertToType for the
 * address and by CollectionHelper.Copy for the two lists, and the Create methods hand out those
 * concrete types. Each list has a cached enumerator that its setter discards. The birth date is
 * guarded by a Specified flag that the setters keep in step with the value.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses
{
    [Serializable]
    [XmlRoot(ElementName = "HealthcareProfessional", IsNullable = false)]
    public class HealthcareProfessional : ConvertToTypeBase, IHealthcareProfessional, IAddressParent, IIdentCollectionParent, ITeleComCollectionParent
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type = typeof(CS), ElementName = "TypeHealthcareProfessional", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        public CS __TypeHealthcareProfessional;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type = typeof(CV), ElementName = "RoleToPatient", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        public CV __RoleToPatient;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName = "FamilyName", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.None, DataType = "string")]
        public string __FamilyName;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName = "MiddleName", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.None, DataType = "string")]
        public string __MiddleName;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName = "GivenName", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.None, DataType = "string")]
        public string __GivenName;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName = "DateOfBirth", Form = System.Xml.Schema.XmlSchemaForm.None, DataType = "date", IsNullable = false)]
        public DateTime __DateOfBirth;

        /// <summary>
        /// XmlSerializer treats a bool named after a member plus Specified as that member's
        /// presence flag: when false, __DateOfBirth is not written, and reading a DateOfBirth
        /// element sets it to true.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __DateOfBirthSpecified;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type = typeof(CS), ElementName = "Sex", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        public CS __Sex;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type = typeof(CS), ElementName = "Nationality", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        public CS __Nationality;

        /// <summary>
        /// XmlElement on the collection field writes each item as its own Ident element directly
        /// under HealthcareProfessional, with no wrapping element, and Type tells the serializer
        /// the item class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type = typeof(Ident), ElementName = "Ident", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        public IdentCollection __IdentCollection;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type = typeof(Address), ElementName = "Address", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        public Address __Address;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type = typeof(TeleCom), ElementName = "TeleCom", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        public TeleComCollection __TeleComCollection;

        [XmlIgnore]
        public IAddress Address
        {
            set
            {
                // A value that already is an Address is stored as the same instance, any other
                // non-null IAddress goes through ConvertToType<Address>(), and null clears the
                // field.
                var asConcreteType = value as Address;

                if (!(value is Address) && (value != null))
                    asConcreteType = value.ConvertToType<Address>();

                __Address = asConcreteType;
            }
            get
            {
                return __Address;
            }
        }

        [XmlIgnore]
        public ArrayList IdentCollection
        {
            set
            {
                // The field is passed by ref so the helper can replace or fill it from the given
                // list; the cached enumerator is then dropped so IdentEnumerator starts over on
                // the new contents.
                CollectionHelper.Copy(value, ref this.__IdentCollection);
                _identEnumerator = null;
            }
            get
            {
                // Returns the serialized list itself, so edits made through it change what is
                // written; such edits do not clear the cached enumerator.
                return this.__IdentCollection;
            }
        }

        private IEnumerator _identEnumerator;

        [XmlIgnore]
        public IEnumerator IdentEnumerator
        {
            get
            {
                if (this.__IdentCollection == null)
                    return null;
                // Created lazily and never reset; the IdentCollection setter starts a new one. After
                // enumeration ends the same exhausted enumerator is returned.
                if (_identEnumerator == null)
                    _identEnumerator = this.__IdentCollection.GetEnumerator();

                return _identEnumerator;
            }
        }

        /// <exclude />
        public IIdent CreateIdent()
        {
            // Gives interface-based callers a concrete Ident, the item type the Ident collection
            // serializes.
            return new Ident();
        }

        [XmlIgnore]
        public ArrayList TeleComCollection
        {
            set
            {
                // Same pattern as IdentCollection: copy through the helper into the field, then
                // forget the old enumerator.
                CollectionHelper.Copy(value, ref this.__TeleComCollection);
                _telecomEnumerator = null;
            }
            get
            {
                return this.__TeleComCollection;
            }
        }

        /// <summary>
        /// Same caching as the ident enumerator: one shared enumerator, created once per collection
        /// and not reset.
        /// </summary>
        private IEnumerator _telecomEnumerator;

        [XmlIgnore]
        public IEnumerator TeleComEnumerator
        {
            get
            {
                if (this.__TeleComCollection == null)
                    return null;
                if (_telecomEnumerator == null)
                    _telecomEnumerator = this.__TeleComCollection.GetEnumerator();

                return _telecomEnumerator;
            }
        }

        /// <exclude />
        public ITeleCom CreateTeleCom()
        {
            return new TeleCom();
        }

        [XmlIgnore]
        public CS Nationality
        {
            set { this.__Nationality = value; }
            get { return __Nationality; }
        }

        [XmlIgnore]
        public CS Sex
        {
            set { this.__Sex = value; }
            get { return __Sex; }
        }

        [XmlIgnore]
        public bool DateOfBirthSpecified
        {
            set
            {
                __DateOfBirthSpecified = value;
            }
            get
            {
                return this.__DateOfBirthSpecified;
            }
        }

        [XmlIgnore]
        public DateTime? DateOfBirth
        {
            set
            {
                // A value sets both the date and the flag; null only clears the flag and leaves
                // the old date in the field, where it is then not serialized.
                if (value.HasValue)
                {
                    this.__DateOfBirth = value.Value;
                    this.__DateOfBirthSpecified = true;
                }
                else
                {
                    __DateOfBirthSpecified = false;
                }
            }
            get
            {
                // The getter wraps the field whatever the flag says, so it never returns null:
                // before any date is set it gives DateTime.MinValue, and callers tell the cases
                // apart with DateOfBirthSpecified.
                return new DateTime?(this.__DateOfBirth);
            }
        }

        [XmlIgnore]
        public string GivenName
        {
            set { this.__GivenName = value; }
            get { return __GivenName; }
        }

        [XmlIgnore]
        public string MiddleName
        {
            set { this.__MiddleName = value; }
            get { return __MiddleName; }
        }

        [XmlIgnore]
        public string FamilyName
        {
            set { this.__FamilyName = value; }
            get { return __FamilyName; }
        }

        [XmlIgnore]
        public CV RoleToPatient
        {
            set
            {
                this.__RoleToPatient = value;
            }
            get
            {
                return this.__RoleToPatient;
            }
        }

        [XmlIgnore]
        public CS TypeHealthcareProfessional
        {
            set
            {
                this.__TypeHealthcareProfessional = value;
            }
            get
            {
                return this.__TypeHealthcareProfessional;
            }
        }

        /// <exclude />
        public IAddress CreateAddress()
        {
            return new Address();
        }

        /// <exclude />
        [XmlIgnore]
        public DateTime DateOfBirthUtc
        {
            set
            {
                // ToLocalTime treats a value of Kind Utc or Unspecified as UTC, so at UTC+1 an
                // input of 1980-05-03 23:30 becomes 1980-05-04 00:30 local; the field is
                // serialized with the date data type, which writes only the date part.
                this.__DateOfBirth = value.ToLocalTime();
				this.__DateOfBirthSpecified = true;
            }
            get
            {
                // ToUniversalTime treats the stored value as local time and reverses the setter:
                // the 1980-05-04 00:30 local value above reads back as 1980-05-03 23:30 UTC.
                return this.__DateOfBirth.ToUniversalTime();
            }
        }
    }
}
