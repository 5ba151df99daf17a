/*
 * Holds a patient's details in the form XmlSerializer reads and writes: names, date of birth, sex
 * and nationality codes, identifiers, one address and any number of telecom entries. The date of
 * birth is kept as a DateTime field plus a __DateOfBirthSpecified flag, following the
 * XmlSerializer rule that a member named with the suffix Specified controls whether the element is
 * written, and the DateOfBirth property folds the pair into one Nullable<DateTime>.
 * Interface-typed setters convert foreign implementations with ConvertToType. Both collection
 * setters clear their cached enumerator, so the next read of the matching enumerator property
 * starts over on the new list.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses {
    using System.Xml.Serialization;
    
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.ComponentModel;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

    
    // 
    // Dette kildekodet ble automatisk generert av xsd, Versjon=1.0.2914.16. 
    // 
    
    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlRoot(ElementName="Patient", IsNullable=false)]
    public class Patient : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.ConvertToTypeBase, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IPerson, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IConvertToType, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IAddressParent, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IIdentCollectionParent, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.ITeleComCollectionParent {
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="FamilyName", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None, DataType="string")]
        public string __FamilyName;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="MiddleName", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None, DataType="string")]
        public string __MiddleName;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="GivenName", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None, DataType="string")]
        public string __GivenName;
        
        /// <remarks/>
        [XmlElement(ElementName="DateOfBirth", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None, DataType="date")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __DateOfBirth;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore()]
        public bool __DateOfBirthSpecified;

        /// <remarks/>
        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Sex", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Sex;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Nationality", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Nationality;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(Ident), ElementName="Ident", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None)]
        public IdentCollection __IdentCollection;
        
        /// <remarks/>
        [XmlElement(Type=typeof(Address), ElementName="Address", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Address __Address;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(TeleCom), ElementName="TeleCom", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None)]
        public TeleComCollection __TeleComCollection;

        /// <remarks/>
        [XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IAddress Address {
            // Returns the serialized field, so changes made through the returned object appear in
            // the output.
            get {
                return this.__Address;
            }
            set {
                // An Address or null is stored as is; any other IAddress is converted through
                // IConvertToType, and the cast throws if the value does not implement it.
                if (((value is Address) 
                            || (value == null))) {
                    this.__Address = ((Address)(value));
                }
				else this.__Address = ((IConvertToType)value).ConvertToType<Address>();
            }
        }

        /// <summary>
        /// The new Address is detached until it is assigned to the Address property.
        /// </summary>
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IAddress CreateAddress() {
            return (new Address());
        }
    
        /// <remarks/>
        [XmlIgnore()]
        public string FamilyName {
            get {
                return this.__FamilyName;
            }
            set {
                // The three name setters store values unchecked; a null name means the element is
                // left out, as IsNullable is false.
                this.__FamilyName = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public string MiddleName {
            get {
                return this.__MiddleName;
            }
            set {
                this.__MiddleName = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public string GivenName {
            get {
                return this.__GivenName;
            }
            set {
                this.__GivenName = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Sex {
            get {
                return this.__Sex;
            }
            set {
                // Typed as the concrete CS, so values are stored without conversion.
                this.__Sex = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Nationality {
            get {
                return this.__Nationality;
            }
            set {
                this.__Nationality = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool DateOfBirthSpecified {
            // Read-only here; the flag changes only through the DateOfBirth setter or by writing
            // the public field directly.
            get {
                return this.__DateOfBirthSpecified;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public System.Nullable<System.DateTime> DateOfBirth {
            get {
                // While the flag is false the getter returns an empty value, even if __DateOfBirth
                // still holds a date.
                if ((this.__DateOfBirthSpecified == false)) {
                    return new System.Nullable<System.DateTime>();
                }
                else {
                    return new System.Nullable<System.DateTime>(this.__DateOfBirth);
                }
            }
            set {
                // Clearing only resets the flag and leaves the old date in __DateOfBirth; after
                // setting date D and then null, the getter gives null, but turning the flag back
                // on through the field brings D back.
                if ((value.HasValue == false)) {
                    this.__DateOfBirthSpecified = false;
                }
                else {
                    // The date is written before the flag is set, so the flag is never true over a
                    // date that was not stored.
                    this.__DateOfBirth = value.Value;
                    this.__DateOfBirthSpecified = true;
                }
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public System.Collections.ArrayList IdentCollection {
            // Returns the serialized list itself, so adding to it changes what is written out.
            get {
                return this.__IdentCollection;
            }
            set {
                // The field is passed by ref, so CollectionHelper.Copy can replace the stored
                // list.
                CollectionHelper.Copy<IdentCollection>(value, ref this.__IdentCollection);
                // Dropped because an enumerator taken from the old list would otherwise keep being
                // handed out after the list was replaced.
                this._identEnumerator = null;
            }
        }
        
        /// <remarks/>
        private IEnumerator _identEnumerator;
        [XmlIgnore()]
        public System.Collections.IEnumerator IdentEnumerator {
            get {
                // Returns null when there is no list, so callers have to check for null before
                // iterating.
                if ((this.__IdentCollection == null))
                    return null;

                // Cached after the first read and never reset here, so once it has reached the end
                // it stays exhausted; the IdentCollection setter starts a new one, while adding to
                // the list afterwards makes it invalid.
                if ((this._identEnumerator == null))
                {
                    this._identEnumerator = this.__IdentCollection.GetEnumerator();
                }
                return this._identEnumerator;
            }
            
        }

    	/// <summary>
    	/// The new Ident is not added to IdentCollection; the caller must add it.
    	/// </summary>
    	public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IIdent CreateIdent() {
            return (new Ident());
        }

        /// <remarks/>
        [XmlIgnore()]
        public System.Collections.ArrayList TeleComCollection {
            get {
                return this.__TeleComCollection;
            }
            set {
                // As with IdentCollection, CollectionHelper.Copy gets the field by ref and can
                // replace the stored list.
                CollectionHelper.Copy<TeleComCollection>(value, ref this.__TeleComCollection);
                // Cleared so that the next TeleComEnumerator read makes a fresh enumerator over
                // the list that was just set.
                this._telecomEnumerator = null;
            }
        }
        
        /// <remarks/>
        private IEnumerator _telecomEnumerator;
        [XmlIgnore()]
        public System.Collections.IEnumerator TeleComEnumerator {
            get {
                // Returns null when there is no list, in the same way as IdentEnumerator.
                if ((this.__TeleComCollection == null))
                    return null;
                // Cached once, so every read shares one position; a new enumerator is made only
                // when the TeleComCollection setter refills the list, not when the end is reached.
                if ((this._telecomEnumerator == null))
                    this._telecomEnumerator = this.__TeleComCollection.GetEnumerator();
                return this._telecomEnumerator;
            }
        }

        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.ITeleCom CreateTeleCom() {
            // Detached from the collection until the caller adds it to TeleComCollection.
            return (new TeleCom());
        }
    }
}
