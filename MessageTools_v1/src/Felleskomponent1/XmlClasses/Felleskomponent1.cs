/*
 * Defines XML-serializable message parts: an organisation that can nest another organisation, a
 * person, a telecom entry, and typed lists of telecom and ident entries. Each class keeps its XML
 * content in public double-underscore fields that carry the element names and namespace.
 * Properties marked XmlIgnore give callers an interface-typed view of the same fields, so each
 * element is written only once. Interface-typed setters store their own concrete type or null as
 * they are and convert any other implementation with ConvertToType. List properties and
 * enumerators go through CollectionHelper, and each enumerator is cached in a private field per
 * list.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses
{
    using System.Xml.Serialization;
    using System.Collections;
    using Kith.XmlClasses;
    using Tools;
    using System.ComponentModel;
    using System;
    using Common;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

    /// <summary>
    /// Implements IOrganisation over the serialized fields below. Its __Organisation field holds
    /// another Organisation, so organisations can nest to any depth.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Organisation", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable]
    public class Organisation : ConvertToTypeBase, IOrganisation
    {



        /// <summary>
        /// Holds the TypeOrganisation element. With IsNullable false, the serializer leaves the
        /// element out when this field is null instead of writing a nil element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CV), ElementName = "TypeOrganisation", IsNullable = false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CV __TypeOrganisation;

        /// <summary>
        /// Reads and writes __OrganisationName directly. XmlIgnore keeps the serializer from also
        /// writing the name under this property's own name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public string OrganisationName
        {
            get
            {
                return this.__OrganisationName;
            }
            set
            {
                this.__OrganisationName = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "OrganisationName", IsNullable = false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __OrganisationName;

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public CV TypeOrganisation
        {
            get
            {
                return this.__TypeOrganisation;
            }
            set
            {
                this.__TypeOrganisation = value;
            }
        }

        /// <summary>
        /// XmlElement on a list field makes the serializer write each item as its own Ident element
        /// directly under Organisation, with no wrapping element. The field stays null until
        /// something assigns it.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Type = typeof(Ident), ElementName = "Ident", IsNullable = false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IdentCollection __IdentCollection;

        /// <summary>
        /// Exposes __Address through the IAddress interface. Callers can then pass any
        /// implementation and still get an Address stored for serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public IAddress Address
        {

            get
            {
                return this.__Address;
            }
            set
            {
                // An Address or null is stored through the as cast, so null clears the element.
                // Any other IAddress is cast to IConvertToType, and that cast throws
                // InvalidCastException if the value does not implement it.
                if (value is Address || value==null)
                {
                    __Address = value as Address;
                }
                else
                {
                    __Address = ((IConvertToType)value).ConvertToType<Address>();
                }
            }
        }

        [System.Xml.Serialization.XmlElement(Type = typeof(Address), ElementName = "Address", IsNullable = false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Address __Address;

        /// <summary>
        /// Serialized as repeated TeleCom elements in the same unwrapped form as the Ident list.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Type = typeof(TeleCom), ElementName = "TeleCom", IsNullable = false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public TeleComCollection __TeleComCollection;

        /// <summary>
        /// The getter returns the typed list as an ArrayList, which may be null. The setter passes
        /// the value and a reference to the field to CollectionHelper.Copy, which can replace the
        /// field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public ArrayList TeleComCollection
        {
            get
            {
                return this.__TeleComCollection;
            }
            set
            {
                CollectionHelper.Copy<TeleComCollection>(value, ref this.__TeleComCollection);
            }
        }

        /// <summary>
        /// Cached enumerator passed by reference to CollectionHelper.GetEnumerator. XmlSerializer
        /// ignores private fields, so it is never written.
        /// </summary>
        private System.Collections.IEnumerator _teleComEnum;

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public IEnumerator TeleComEnumerator
        {
            get
            {
                // Goes through the TeleComCollection property rather than the field, so it sees
                // the same ArrayList view that callers get.
                return CollectionHelper.GetEnumerator(this.TeleComCollection, ref this._teleComEnum);
            }
        }

        /// <summary>
        /// Returns a new, empty TeleCom that is not attached to this organisation. The caller must
        /// add it to the telecom list for it to be serialized.
        /// </summary>
        public ITeleCom CreateTeleCom()
        {
            return new TeleCom();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public ArrayList IdentCollection
        {
            get
            {
                return this.__IdentCollection;
            }
            set
            {
                CollectionHelper.Copy<IdentCollection>(value, ref this.__IdentCollection);
            }
        }
        private System.Collections.IEnumerator _identEnumerator;

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public IEnumerator IdentEnumerator
        {
            get
            {
                return CollectionHelper.GetEnumerator(this.IdentCollection, ref this._identEnumerator);
            }
        }

        /// <summary>
        /// Returns a new Address without assigning it. Setting the Address property stores it.
        /// </summary>
        public IAddress CreateAddress()
        {
            return new Address();
        }

        public IIdent CreateIdent()
        {
            return new Ident();
        }

        /// <summary>
        /// Optional nested Organisation element. It is left out when null, which ends the chain of
        /// nested organisations.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        [XmlElement(Type = typeof(Organisation), ElementName = "Organisation", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        public Organisation __Organisation ;
        #region IOrganization Members

        /// <summary>
        /// Same conversion rule as Address: an Organisation or null is stored directly, and any
        /// other IOrganisation is converted through IConvertToType.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public IOrganisation OrganisationChild
        {
            get
            {
                return __Organisation;
            }
            set
            {
                if (value is Organisation || value == null)
                    __Organisation = value as Organisation;
                else
                {
                    __Organisation = ((IConvertToType)value).ConvertToType<Organisation>();
                }
            }
        }

        /// <summary>
        /// Creates a detached Organisation. Assign it to OrganisationChild to nest it.
        /// </summary>
        public IOrganisation CreateOrganisation()
        {
            return new Organisation();
        }

        #endregion
    }

    /// <summary>
    /// Implements IPerson over serialized name, birth date, code, address, telecom and ident
    /// fields, with the same property and list pattern as Organisation.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Person", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class Person : ConvertToTypeBase, IPerson
    {
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "FamilyName", IsNullable = false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __FamilyName;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "MiddleName", IsNullable = false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __MiddleName;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "GivenName", IsNullable = false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __GivenName;

        /// <summary>
        /// DataType "date" makes the serializer write only the date part. The element is written
        /// only when __DateOfBirthSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DateOfBirth", IsNullable = false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __DateOfBirth;

        /// <summary>
        /// Follows the XmlSerializer convention for a member named like the element field plus
        /// "Specified": false suppresses __DateOfBirth on output, and reading the element sets it.
        /// XmlIgnore keeps the flag itself out of the XML.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        [XmlIgnore]
        public bool __DateOfBirthSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CS), ElementName = "Sex", IsNullable = false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CS __Sex;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CS), ElementName = "Nationality", IsNullable = false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CS __Nationality;

        /// <summary>
        /// Plain pass-through properties for the name fields follow. They do no validation, so null
        /// or empty names are stored as given.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string FamilyName
        {
            get
            {
                return this.__FamilyName;
            }
            set
            {
                this.__FamilyName = value;
            }
        }

        [XmlIgnoreAttribute()]
        public string MiddleName
        {
            get
            {
                return this.__MiddleName;
            }
            set
            {
                this.__MiddleName = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string GivenName
        {
            get
            {
                return this.__GivenName;
            }
            set
            {
                this.__GivenName = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CS Sex
        {
            get
            {
                return this.__Sex;
            }
            set
            {
                this.__Sex = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CS Nationality
        {
            get
            {
                return this.__Nationality;
            }
            set
            {
                this.__Nationality = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(Address), ElementName = "Address", IsNullable = false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Address __Address;

        /// <summary>
        /// Same conversion rule as Organisation.Address: an Address or null is stored directly, and
        /// other IAddress values go through ConvertToType.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public IAddress Address
        {
            get
            {
                return this.__Address;
            }
            set
            {
                if (value is Address || value == null)
                {
                    __Address = value as Address;
                }
                else
                {
                    __Address = ((IConvertToType)value).ConvertToType<Address>();
                }
            }
        }

        [System.Xml.Serialization.XmlElement(Type = typeof(TeleCom), ElementName = "TeleCom", IsNullable = false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public TeleComCollection __TeleComCollection;

        /// <summary>
        /// Same CollectionHelper pattern as Organisation: the ArrayList view in the getter, and the
        /// setter hands the field to Copy by reference.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public ArrayList TeleComCollection
        {
            get
            {
                return this.__TeleComCollection;
            }
            set
            {
                CollectionHelper.Copy<TeleComCollection>(value, ref this.__TeleComCollection);
            }
        }

        private IEnumerator _teleComEnumerator;

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public IEnumerator TeleComEnumerator
        {
            get
            {
                return CollectionHelper.GetEnumerator(this.TeleComCollection, ref this._teleComEnumerator);
            }
        }

        public ITeleCom CreateTeleCom()
        {
            return new TeleCom();
        }

        /// <summary>
        /// Read-only view of the flag. Only the DateOfBirth setter or deserialization changes it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public bool DateOfBirthSpecified
        {
            get
            {
                return this.__DateOfBirthSpecified;
            }
        }

        /// <summary>
        /// Maps the field pair onto a nullable date. For example, setting 1980-05-01 stores the
        /// date and sets the flag, so the getter returns that date. Setting null afterwards clears
        /// only the flag, so the getter returns null and nothing is serialized, even though the
        /// field still holds 1980-05-01.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public System.Nullable<DateTime> DateOfBirth
        {
            get
            {
                // Checks the flag, not the field, because the field always holds some DateTime,
                // starting from the constructor's value.
                if (!this.__DateOfBirthSpecified)
                    return null;
                else
                 return this.__DateOfBirth;
            }
            set
            {
                if (value == null)
                    this.__DateOfBirthSpecified = false;
                else
                {
                    // Stores the date before raising the flag, so the flag never marks a field
                    // that has not been written.
                    this.__DateOfBirth = (DateTime)value;
                    this.__DateOfBirthSpecified = true;
                }
            }
        }

        [System.Xml.Serialization.XmlElement(Type = typeof(Ident), ElementName = "Ident", IsNullable = false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IdentCollection __IdentCollection;

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public ArrayList IdentCollection
        {
            get
            {
                return this.__IdentCollection;
            }
            set
            {
                CollectionHelper.Copy<IdentCollection>(value, ref this.__IdentCollection);
            }
        }

       /// <summary>
       /// Cached enumerator for the ident list, passed by reference to
       /// CollectionHelper.GetEnumerator.
       /// </summary>
       private IEnumerator _IdentEnum;

       [System.Xml.Serialization.XmlIgnoreAttribute]
       public  IEnumerator IdentEnumerator
        {
            get
            {
                return CollectionHelper.GetEnumerator(this.IdentCollection, ref this._IdentEnum);
            }
        }

        public IIdent CreateIdent()
        {
            return new Ident();
        }

        public IAddress CreateAddress()
        {
            return new Address();
        }

        /// <summary>
        /// Public parameterless constructor, which XmlSerializer needs to create instances while
        /// reading. It fills __DateOfBirth with the current local time but leaves the flag false,
        /// so DateOfBirth returns null and the element is not written until a date is set.
        /// </summary>
        public Person()
        {
            this.__DateOfBirth = System.DateTime.Now;
        }
    }

    /// <summary>
    /// Pairs a CS telecom type with a URL-typed TeleAddress element. The address setter converts
    /// other IUrl implementations.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "TeleCom", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable]
    public class TeleCom: ConvertToTypeBase, ITeleCom
    {

        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CS), ElementName = "TypeTelecom", IsNullable = false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CS __TypeTelecom;

        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(URL), ElementName = "TeleAddress", IsNullable = false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public URL __TeleAddress;
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public CS TypeTelecom
        {
            get
            {
                return this.__TypeTelecom;
            }
            set
            {
                this.__TypeTelecom = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public IUrl TeleAddress
        {
            get
            {
                return this.__TeleAddress;
            }
            set
            {
                // A URL or null is stored directly. Any other IUrl must implement IConvertToType
                // or the cast throws.
                if (value is URL || value == null)
                    __TeleAddress = value as URL;
                else
                {
                    __TeleAddress = ((IConvertToType)value).ConvertToType<URL>();
                }
            }
        }

        /// <summary>
        /// Returns a new URL without assigning it. Setting TeleAddress stores it.
        /// </summary>
        public IUrl CreateUrl()
        {
            return new URL();
        }
    }

    /// <summary>
    /// ArrayList with typed Add, Insert, Remove and indexer members for TeleCom items. The untyped
    /// ArrayList members stay callable, and the typed indexer getter casts each item, so a stored
    /// item of another type makes that getter throw InvalidCastException.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable]
    public class TeleComCollection : ArrayList
    {
        /// <summary>
        /// Returns the same instance it appended, so a caller can add and keep working on one
        /// object in a single expression.
        /// </summary>
        public TeleCom Add(TeleCom obj)
        {
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Appends a blank TeleCom and returns it, so the caller fills in the entry that is already
        /// in the list.
        /// </summary>
        public TeleCom Add()
        {
            return this.Add(new TeleCom());
        }

        /// <summary>
        /// Follows ArrayList.Insert: index must be from 0 to Count inclusive, or
        /// ArgumentOutOfRangeException is thrown.
        /// </summary>
        public void Insert(int index, TeleCom obj)
        {
            base.Insert(index, obj);
        }

        /// <summary>
        /// Removes the first item ArrayList finds equal to obj. It does nothing if there is none,
        /// or if obj is null and no null is stored.
        /// </summary>
        public void Remove(TeleCom obj)
        {
            base.Remove(obj);
        }

        /// <summary>
        /// Hides the object indexer with a TeleCom-typed one. It casts on read and stores any
        /// TeleCom, including null, on write.
        /// </summary>
        public new TeleCom this[int index]
        {
            get
            {
                return ((TeleCom)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Same typed ArrayList pattern as TeleComCollection, for Ident items.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class IdentCollection : ArrayList
    {
        public Ident Add(Ident obj)
        {
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Appends a new, empty Ident and returns it, so the caller fills it in place.
        /// </summary>
        public Ident Add()
        {
            return this.Add(new Ident());
        }

        /// <summary>
        /// Index must be from 0 to Count inclusive, following ArrayList.Insert.
        /// </summary>
        public void Insert(int index, Ident obj)
        {
            base.Insert(index, obj);
        }

        public void Remove(Ident obj)
        {
            base.Remove(obj);
        }

        /// <summary>
        /// Typed indexer that casts each stored item to Ident when read.
        /// </summary>
        public new Ident this[int index]
        {
            get
            {
                return ((Ident)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }
}
