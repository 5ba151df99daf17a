/*
 * Holds one absence-assistant element for XmlSerializer. The public double-underscore fields carry
 * the XML, while XmlIgnore'd properties give typed access to the same fields. Each bool and date
 * field is paired with a bool Specified field: XmlSerializer reads that flag to decide whether to
 * write the element, and sets it when it reads one. Every value setter raises the flag, so a value
 * reaches the XML only after it is set through a property or read from XML. The forwarded-to
 * professional has two routes, the IHealthcareProfessionalParent members and VideresendtTil, and
 * both read and write the one __VideresendtTil field.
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
	[System.Xml.Serialization.XmlRootAttribute("Fraversassistent", IsNullable=false)]
	[System.Serializable()]
    public class Fraversassistent
        : IHealthcareProfessionalParent {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MottakerFravarende", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MottakerFravarende;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MottakerFravarendeSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MeldingVideresendt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MeldingVideresendt;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MeldingVideresendtSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="FravarendeFraDato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __FravarendeFraDato;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __FravarendeFraDatoSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="FravarendeTilDato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __FravarendeTilDato;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __FravarendeTilDatoSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional), ElementName="VideresendtTil", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional __VideresendtTil;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Merknad;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessional HealthcareProfessional {
            get {
                // Returns the stored field as is, so this is null until a professional is assigned
                // or read from XML; unlike VideresendtTil it never creates one.
                return __VideresendtTil;
            }
            set {
                // A null or an instance of the concrete serializable class is stored directly; any
                // other implementation is converted, since the field can only hold the concrete
                // type.
                if (((object)value is Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional) 
                            || (value == null)) {
                    __VideresendtTil = ((Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional)(value));
                }
                else {
                    // The cast throws InvalidCastException when the value is neither the concrete
                    // type nor an IConvertToType.
                    __VideresendtTil = ((Common.Interfaces.IConvertToType)(value)).ConvertToType<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional>();
                }
            }
        }

        /// <remarks/>
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IHealthcareProfessional CreateHealthcareProfessional() {
            // Gives the caller an empty concrete instance to fill in; it is not attached, so it
            // must still be assigned through HealthcareProfessional or VideresendtTil to be kept.
            return new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional();
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool MottakerFravarende {
            get {
                return this.__MottakerFravarende;
            }
            set {
                this.__MottakerFravarende = value;
                // Raising the flag makes XmlSerializer write MottakerFravarende; setting false
                // still writes the element with false, because the flag, not the value, decides.
                __MottakerFravarendeSpecified = true;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool MeldingVideresendt {
            get {
                return this.__MeldingVideresendt;
            }
            set {
                this.__MeldingVideresendt = value;
                // Same rule as MottakerFravarende: the flag is raised even when the value assigned
                // is false.
                __MeldingVideresendtSpecified = true;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime FravarendeFraDato {
            get {
                return this.__FravarendeFraDato;
            }
            set {
                this.__FravarendeFraDato = value;
                __FravarendeFraDatoSpecified = true;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime FravarendeFraDatoUtc {
            get {
				// ToUniversalTime treats a Local or Unspecified value as local time and returns a
				// Utc value unchanged, so the result depends on the Kind the stored date carries.
				return this.__FravarendeFraDato.ToUniversalTime();
            }
            set {
                // The incoming time is stored as local time: on a machine at UTC+1, 23:30 UTC
                // becomes 00:30 on the next day. Because the field is written with DataType date,
                // only the date part reaches the XML, so that shift changes the written day.
                this.__FravarendeFraDato = value.ToLocalTime();
                __FravarendeFraDatoSpecified = true;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime FravarendeTilDato {
            get {
                return this.__FravarendeTilDato;
            }
            set {
                // Assigning here keeps the given Kind, unlike FravarendeTilDatoUtc, which converts
                // first.
                this.__FravarendeTilDato = value;
                __FravarendeTilDatoSpecified = true;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime FravarendeTilDatoUtc {
            get {
				return this.__FravarendeTilDato.ToUniversalTime();
            }
            set {
                // Same local conversion as FravarendeFraDatoUtc, and it also marks the end date as
                // specified.
                this.__FravarendeTilDato = value.ToLocalTime();
                __FravarendeTilDatoSpecified = true;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional VideresendtTil {
            get {
                // Reading this property creates an empty professional when none is set; with no
                // Specified flag guarding this field, that instance is then serialized as a
                // VideresendtTil element.
                if (this.__VideresendtTil == null) {
                    this.__VideresendtTil = new global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional();
                }
                return this.__VideresendtTil;
            }
            set {
                this.__VideresendtTil = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Merknad {
            get {
                return this.__Merknad;
            }
            set {
                // With no Specified flag, only a null value keeps Merknad out of the XML.
                this.__Merknad = value;
            }
        }

		/// <remarks/>
        public Fraversassistent() {
			// Both dates start at the current local time, but their Specified flags stay false, so
			// these defaults are not written unless a date setter runs.
			this.__FravarendeFraDato = System.DateTime.Now;
			this.__FravarendeTilDato = System.DateTime.Now;
        }
    }
}
