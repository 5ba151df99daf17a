/*
 * Holds one organisation element of a message header in the shape XmlSerializer reads and writes.
 * The public double-underscore fields carry the XmlElement attributes and are what gets
 * serialized, while the same-named properties are marked XmlIgnore and give typed, interface-based
 * access to those fields. Interface-typed setters store a value as is when it already is the
 * concrete class (or null) and otherwise convert it with ConvertToType. The Create methods hand
 * back new, empty concrete children for callers that build the tree through interfaces and then
 * assign the result. Through __Organisation an organisation can hold one nested organisation, and
 * that one can hold another in turn.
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
    [System.Xml.Serialization.XmlRoot(ElementName="Organisation", IsNullable=false)]
    public class Organisation : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.ConvertToTypeBase, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IAddressParent, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.ITeleComCollectionParent, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessionalParent, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IOrganisation, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IConvertToType, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IOrganisationParent, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IIdentCollectionParent {
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="OrganisationName", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None, DataType="string")]
        public string __OrganisationName;
        
        /// <remarks/>
        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="TypeOrganisation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __TypeOrganisation;
        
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
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(Organisation), ElementName="Organisation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None)]
        public Organisation __Organisation;

        /// <remarks/>
        [XmlElement(Type=typeof(HealthcareProfessional), ElementName="HealthcareProfessional", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.None)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public HealthcareProfessional __HealthcareProfessional;

        /// <remarks/>
        [XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IAddress Address {
            // Returns the serialized field itself, so edits made through the returned object
            // change what is written out.
            get {
                return this.__Address;
            }
            set {
                // An Address or null is stored directly; any other IAddress goes to the else
                // branch, which casts it to IConvertToType, so a value that does not implement
                // that interface throws InvalidCastException there.
                if (((value is Address) 
                            || (value == null))) {
                    this.__Address = ((Address)(value));
                }
				else this.__Address = ((IConvertToType)value).ConvertToType<Address>();
            }
        }

        /// <summary>
        /// Shared by every read of TeleComEnumerator; created on the first read that finds a
        /// collection.
        /// </summary>
        private System.Collections.IEnumerator _telecomEnumerator;

        /// <summary>
        /// Cache that IdentEnumerator passes by ref to CollectionHelper.GetEnumerator, which
        /// decides when it is filled.
        /// </summary>
        private System.Collections.IEnumerator _identEnumerator;

        /// <remarks/>
        [XmlIgnore()]
        public System.Collections.ArrayList TeleComCollection {
            // Returns the same list instance that is serialized, so adding to it adds TeleCom
            // elements to the output.
            get {
                return this.__TeleComCollection;
            }
            set {
                // The field is passed by ref, so CollectionHelper.Copy can replace the stored list
                // instead of only filling it.
                CollectionHelper.Copy<TeleComCollection>(value, ref this.__TeleComCollection);
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public System.Collections.IEnumerator TeleComEnumerator {
            get {
                // Returns null while there is no list, so callers must test for null before
                // calling MoveNext.
                if ((this.__TeleComCollection == null))
                    return null;
                // Built once and then reused, so every caller shares one position in the list
                // instead of starting from the first entry.
                if ((this._telecomEnumerator == null))
                    this._telecomEnumerator = this.__TeleComCollection.GetEnumerator();
                return this._telecomEnumerator;
            }
        }

        /// <summary>
        /// The new TeleCom is not added to __TeleComCollection; the caller must put it into the
        /// list.
        /// </summary>
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.ITeleCom CreateTeleCom() {
            return (new TeleCom());
        }
    
        /// <remarks/>
        [XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessional HealthcareProfessional {
            get {
                return this.__HealthcareProfessional;
            }
            set {
                // Same rule as Address: a HealthcareProfessional or null is stored directly, and
                // any other implementation is converted through IConvertToType.
                if (((value is HealthcareProfessional) 
                            || (value == null))) {
                    this.__HealthcareProfessional = ((HealthcareProfessional)(value));
                }
				else this.__HealthcareProfessional = ((IConvertToType)value).ConvertToType<HealthcareProfessional>();
            }
        }

        /// <summary>
        /// Returns a detached Address; it becomes part of this organisation only once it is
        /// assigned to the Address property.
        /// </summary>
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IAddress CreateAddress() {
            return (new Address());
        }
    
        /// <remarks/>
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessional CreateHealthcareProfessional() {
            // Detached like CreateAddress; assign the result to HealthcareProfessional to keep it.
            return (new HealthcareProfessional());
        }
    
        /// <remarks/>
        [XmlIgnore()]
        public string OrganisationName {
            get {
                return this.__OrganisationName;
            }
            set {
                // Stored without any check, so null or an empty name is kept as given.
                this.__OrganisationName = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV TypeOrganisation {
            get {
                return this.__TypeOrganisation;
            }
            set {
                // Typed as the concrete CV, so unlike the interface-typed properties no conversion
                // is done.
                this.__TypeOrganisation = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IOrganisation OrganisationChild {
            // Reads and writes the nested __Organisation, so a chain A → B → C is built by setting
            // B as A's child and C as B's child.
            get {
                return this.__Organisation;
            }
            set {
                // An Organisation or null is stored as is; any other IOrganisation is converted
                // with ConvertToType<Organisation>.
                if (((value is Organisation) 
                            || (value == null))) {
                    this.__Organisation = ((Organisation)(value));
                }
				else this.__Organisation = ((IConvertToType)value).ConvertToType<Organisation>();
            }
        }

        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IOrganisation CreateOrganisation() {
            // Returns a new, empty Organisation that has no link to this one until it is assigned
            // to OrganisationChild.
            return (new Organisation());
        }
    
        /// <remarks/>
        [XmlIgnore()]
        public System.Collections.ArrayList IdentCollection {
            get {
                return this.__IdentCollection;
            }
            set {
                // Passes the field by ref, as in TeleComCollection, so the stored list can be
                // replaced.
                CollectionHelper.Copy<IdentCollection>(value, ref this.__IdentCollection);
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public System.Collections.IEnumerator IdentEnumerator {
            get {
                // Hands the list and the cache to CollectionHelper, so when the enumerator is
                // created or renewed is decided there, not here.
                return CollectionHelper.GetEnumerator(this.IdentCollection, ref this._identEnumerator);
            }
        }

    	public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IIdent CreateIdent() {
            // The new Ident has to be added to IdentCollection before it is serialized.
            return (new Ident());
        }

    }
}
