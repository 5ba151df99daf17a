/*
 * Holds a person's names, birth date, sex, nationality, address and lists of identifiers and
 * telecom entries as public fields that XmlSerializer maps to child elements. The same values are
 * exposed through IPerson properties marked XmlIgnore, so each value is written only once. The
 * setter that takes IAddress converts foreign implementations into the local Address type through
 * IConvertToType, and the Create methods hand out new, unattached instances of the local types.
 * The birth date pairs a value field with a Specified flag. The two list properties each keep a
 * cached enumerator that their setters reset.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses
{
    using System;
    using System.Collections;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

    /// <remarks/>
    [XmlRoot(ElementName = "Person", IsNullable = false), Serializable]
    public class Person : ConvertToTypeBase,
                          IPerson
    {
        #region Fields

        /// <remarks/>
        [XmlElement(ElementName = "FamilyName", IsNullable = false, Form = XmlSchemaForm.None, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __FamilyName;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElement(ElementName = "MiddleName", IsNullable = false, Form = XmlSchemaForm.None, DataType = "string")]
        public string __MiddleName;

        /// <remarks/>
        [XmlElement(ElementName = "GivenName", IsNullable = false, Form = XmlSchemaForm.None, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __GivenName;

        /// <remarks/>
        [XmlElement(ElementName = "DateOfBirth", IsNullable = false, Form = XmlSchemaForm.None, DataType = "date")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DateTime __DateOfBirth;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlIgnore]
        public bool __DateOfBirthSpecified;

        /// <remarks/>
        [XmlElement(Type = typeof(CS), ElementName = "Sex", IsNullable = false, Form = XmlSchemaForm.None)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CS __Sex;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElement(Type = typeof(CS), ElementName = "Nationality", IsNullable = false, Form = XmlSchemaForm.None)]
        public CS __Nationality;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElement(Type = typeof(Ident), ElementName = "Ident", IsNullable = false, Form = XmlSchemaForm.None)]
        public IdentCollection __IdentCollection;

        /// <remarks/>
        [XmlElement(Type = typeof(Address), ElementName = "Address", IsNullable = false, Form = XmlSchemaForm.None)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Address __Address;

        /// <remarks/>
        [XmlElement(Type = typeof(TeleCom), ElementName = "TeleCom", IsNullable = false, Form = XmlSchemaForm.None)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TeleComCollection __TeleComCollection;
        /// <summary>
        /// The enumerator is created on first request and then cached, so every caller shares one
        /// cursor; replacing the collection starts a new one.
        /// </summary>
        private IEnumerator _identEnumerator;
        /// <summary>
        /// Like the identifier cursor, this one is cleared only by the TeleComCollection setter.
        /// Adding to the list after the cursor exists makes its next MoveNext throw, since
        /// ArrayList enumerators detect changes, and assigning __TeleComCollection directly leaves
        /// the cursor on the old list.
        /// </summary>
        private IEnumerator _telecomEnumerator;
        #endregion

        #region IPerson Members
        /// <remarks/>
        [XmlIgnore]
        public IAddress Address
        {
            get { return __Address; }
            set
            {
                // Null and the local Address type are stored as they are; any other IAddress must
                // also implement IConvertToType, or the cast below throws InvalidCastException.
                if (value is Address || null == value)
                {
                    __Address = value as Address;
                }
                else
                {
                    __Address = ((IConvertToType)value).ConvertToType<Address>();
                }
            }
        }

        /// <summary>
        /// Returns a new Address without attaching it; the caller fills it and assigns it through
        /// the Address property.
        /// </summary>
        public IAddress CreateAddress()
        {
            return new Address();
        }

        /// <remarks/>
        [XmlIgnore]
        public string FamilyName
        {
            get { return __FamilyName; }
            set { __FamilyName = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public string MiddleName
        {
            get { return __MiddleName; }
            set { __MiddleName = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public string GivenName
        {
            get { return __GivenName; }
            set { __GivenName = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public CS Sex
        {
            get { return __Sex; }
            set { __Sex = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public CS Nationality
        {
            get { return __Nationality; }
            set { __Nationality = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool DateOfBirthSpecified
        {
            get { return __DateOfBirthSpecified; }
        }

        /// <remarks/>
        [XmlIgnore]
        public DateTime? DateOfBirth
        {
            get
            {
                // The flag, not the field, decides: once the flag is cleared, the getter reports
                // no date even though __DateOfBirth still holds the last value.
                if (__DateOfBirthSpecified)
                {
                    return __DateOfBirth;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Null only clears the flag, so XmlSerializer leaves DateOfBirth out of the output
                // under its Specified convention. The old value stays in the field, and
                // DateOfBirthUtc still reads it.
                if (!value.HasValue)
                {
                    __DateOfBirthSpecified = false;
                }
                else
                {
                    __DateOfBirth = value.Value;
                    __DateOfBirthSpecified = true;
                }
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public ArrayList IdentCollection
        {
            get { return __IdentCollection; }
            // Clearing the cached cursor makes the next IdentEnumerator request enumerate the new
            // contents instead of the replaced list.
            set { CollectionHelper.Copy(value, ref __IdentCollection); _identEnumerator = null; }
        }

        /// <remarks/>
        [XmlIgnore]
        public IEnumerator IdentEnumerator
        {
            get
            {
                if (null == __IdentCollection)
                {
                    return null;
                }

                // The cursor is kept across calls, so a caller that needs the first item again
                // must call Reset on it.
                if (null == _identEnumerator)
                {
                    _identEnumerator = __IdentCollection.GetEnumerator();
                }

                return _identEnumerator;
            }
        }

        /// <summary>
        /// Returns a new Ident that is not yet in any list; the caller must add it to the
        /// identifier collection itself.
        /// </summary>
        public IIdent CreateIdent()
        {
            return new Ident();
        }

        /// <remarks/>
        [XmlIgnore]
        public IEnumerator TeleComEnumerator
        {
            get
            {
                // Returns null rather than an empty cursor when no list has been set, so callers
                // must check before calling MoveNext.
                if (null == __TeleComCollection)
                {
                    return null;
                }

                if (null == _telecomEnumerator)
                {
                    _telecomEnumerator = __TeleComCollection.GetEnumerator();
                }

                return _telecomEnumerator;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public ArrayList TeleComCollection
        {
            get { return __TeleComCollection; }
            set { CollectionHelper.Copy(value, ref __TeleComCollection); _telecomEnumerator = null; }
        }

        public ITeleCom CreateTeleCom()
        {
            return new TeleCom();
        }

        [XmlIgnore]
        public DateTime DateOfBirthUtc
        {
            // Ignores __DateOfBirthSpecified and converts whatever the field holds; a field of
            // unspecified kind is treated as local time by ToUniversalTime.
            get { return __DateOfBirth.ToUniversalTime(); }
            set
            {
                // The value is stored as local time and written as an XML date, so only the local
                // day survives. On a machine at UTC+1, 23:00 UTC becomes 00:00 of the next day,
                // and that next day is what gets written.
                __DateOfBirth = value.ToLocalTime();
                __DateOfBirthSpecified = true;
            }
        }
        #endregion

    }
}
