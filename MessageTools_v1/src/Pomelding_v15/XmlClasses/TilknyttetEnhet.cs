/*
 * Describes a linked unit: one contact organisation and an optional free-text note, serialized by
 * XmlSerializer from the public double-underscore fields. The organisation has two routes that
 * share the one __Kontaktenhet field. OrganisationChild and CreateOrganisation serve the
 * IOrganisationParent interface, while Kontaktenhet gives typed access and creates an organisation
 * when none is set.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses {
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    /// <remarks/>
	[System.Xml.Serialization.XmlRootAttribute("TilknyttetEnhet", IsNullable=false)]
	[System.Serializable()]
    public class TilknyttetEnhet
        : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IOrganisationParent {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Organisation), ElementName="Kontaktenhet", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Organisation __Kontaktenhet;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Merknad;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IOrganisation OrganisationChild {
            get {
                // Returns the field unchanged, so it can be null; it does not create an
                // organisation the way Kontaktenhet does.
                return __Kontaktenhet;
            }
            set {
                // Null or the concrete serializable Organisation is stored directly; any other
                // IOrganisation must implement IConvertToType to be turned into the concrete
                // class, or the cast throws InvalidCastException.
                if (((object)value is Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Organisation) 
                            || (value == null)) {
                    __Kontaktenhet = ((Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Organisation)(value));
                }
                else {
                    __Kontaktenhet = ((Common.Interfaces.IConvertToType)(value)).ConvertToType<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Organisation>();
                }
            }
        }

        /// <remarks/>
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IOrganisation CreateOrganisation() {
            // Returns a new, unattached instance; the caller must assign it through
            // OrganisationChild or Kontaktenhet for it to be kept.
            return new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Organisation();
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Organisation Kontaktenhet {
			get {
				// Reading Kontaktenhet fills an empty field, and since no Specified flag guards
				// it, the new empty organisation is then written as a Kontaktenhet element.
				if (this.__Kontaktenhet == null) {
					this.__Kontaktenhet = new global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Organisation();
				}
				return this.__Kontaktenhet;
			}
			set {
				// Null is accepted and keeps the element out of the XML until the getter runs
				// again.
				this.__Kontaktenhet = value;
			}
		}

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Merknad {
            get {
                return this.__Merknad;
            }
            set {
                // A null note keeps Merknad out of the XML, since this field has no Specified
                // flag.
                this.__Merknad = value;
            }
        }
    }
}
