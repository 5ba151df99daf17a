/*
 * Holds data classes that XmlSerializer maps to and from message elements, plus three typed list
 * wrappers over ArrayList for repeated items. Every element is backed by a public field whose name
 * starts with a double underscore and whose attribute gives the element name and schema type. Each
 * string, bool, decimal and DateTime field also has a public property marked XmlIgnore for code to
 * use. Bool, decimal and DateTime fields have a companion Specified flag: the serializer reads it
 * to decide whether to write the element, and sets it when reading one. The property setters raise
 * this flag, but writing the field directly does not. Element names come from the attributes
 * rather than the field names, so renaming a field leaves the XML unchanged.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
    
    
    /// <remarks/>
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlRootAttribute(ElementName="FasteHjelpemidler", IsNullable=false)]
    public class FasteHjelpemidler {

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Briller", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Briller;

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="HjelpemiddelHorsel", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __HjelpemiddelHorsel;

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Pacemaker {
            // Returns __Pacemaker whether or not anything ever set it, so an untouched instance
            // reads false exactly like an explicit false; only __PacemakerSpecified tells the two
            // apart.
            get {
                return this.__Pacemaker;
            }
            set {
                this.__Pacemaker = value;
                // This flag is what lets a false value reach the XML. After Pacemaker = false the
                // serializer writes a Pacemaker element holding false, while an instance whose
                // property was never set writes no Pacemaker element at all. Assigning __Pacemaker
                // directly does not raise the flag.
                this.__PacemakerSpecified = true;
            }
        }

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="Pacemaker", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        public bool __Pacemaker;

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PacemakerSpecified;

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Merknad {
            // Strings carry no Specified flag, so the serializer goes by null instead: a null
            // Merknad writes no element, and an empty string writes an empty Merknad element.
            get {
                return this.__Merknad;
            }
            set {
                // Setting null is the only way to drop this element from the next serialization.
                this.__Merknad = value;
            }
        }

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="Merknad", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Merknad;
    }

	/// <remarks/>
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlRootAttribute(ElementName="SamletVurderingFunksjonsniva", IsNullable=false)]
    public class SamletVurderingFunksjonsniva {

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal Pleietyngde {
            // An unset decimal reads 0, the same as an explicit 0; __PleietyngdeSpecified is the
            // only record of whether a value was given.
            get {
                return this.__Pleietyngde;
            }
            set {
                this.__Pleietyngde = value;
                // The setter can only raise the flag, never lower it. Pleietyngde = 0 still writes
                // a Pleietyngde element holding 0, and dropping the element afterwards means
                // setting __PleietyngdeSpecified back to false by hand.
                this.__PleietyngdeSpecified = true;
            }
        }

		/// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="Pleietyngde", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public decimal __Pleietyngde;

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PleietyngdeSpecified;

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VurderingPleietyngde {
            // A pass-through with no link to Pleietyngde or its flag, so setting either one has no
            // effect on whether the other is written.
            get {
                return this.__VurderingPleietyngde;
            }
            set {
                this.__VurderingPleietyngde = value;
            }
        }

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="VurderingPleietyngde", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __VurderingPleietyngde;

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Merknad {
            get {
                return this.__Merknad;
            }
            set {
                // Shares its element name with the Merknad in FasteHjelpemidler but is a separate
                // field on this class; a value set on one never shows in the other.
                this.__Merknad = value;
            }
        }

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="Merknad", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Merknad;
    }

	/// <remarks/>
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlRootAttribute(ElementName="TidsperiodeDiagnose", IsNullable=false)]
    public class TidsperiodeDiagnose {
        /// <summary>
        /// Both dates are preset to the current local time, yet neither Specified flag is raised. A
        /// newly built instance therefore writes no date elements until a setter runs, and the
        /// preset shows only through the getters.
        /// </summary>
        public TidsperiodeDiagnose() {
            // DateTime.Now has Kind Local, so StartdatoDiagnoseUtc converts this preset by the
            // machine's current offset.
            this.__StartdatoDiagnose = System.DateTime.Now;
            // Each call reads the clock separately, so the two presets may differ by a few ticks;
            // nothing in this class keeps the end date at or after the start date.
            this.__SluttdatoDiagnose = System.DateTime.Now;
        }

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime StartdatoDiagnose {
            // Returns the stored value with whatever Kind it was given. After reading XML it holds
            // a date with a zero time of day, because the element carries no time.
            get {
                return this.__StartdatoDiagnose;
            }
            set {
                this.__StartdatoDiagnose = value;
                // The full time stays in memory, but DataType date writes only the calendar day,
                // so 00:01 and 23:59 on the same day produce identical XML.
                this.__StartdatoDiagnoseSpecified = true;
            }
        }

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime StartdatoDiagnoseUtc {
            get {
                // ToUniversalTime treats Local and Unspecified values as local time and returns
                // Utc values unchanged. With a local offset of plus two hours, a stored 01:30
                // reads here as 23:30 on the day before.
                return this.__StartdatoDiagnose.ToUniversalTime();
            }
            set {
                // ToLocalTime treats Utc and Unspecified input as UTC. At plus two hours, 23:30
                // UTC is stored as 01:30 the next day, and because only the date is written, the
                // XML carries that later day.
                this.__StartdatoDiagnose = value.ToLocalTime();
                // Raised on this path as well, so assigning through either the local or the UTC
                // property marks the element for output.
                this.__StartdatoDiagnoseSpecified = true;
            }
        }

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="StartdatoDiagnose", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
        public System.DateTime __StartdatoDiagnose;

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __StartdatoDiagnoseSpecified;

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime SluttdatoDiagnose {
            // Its flag is independent of the start date's, so an instance can write a start
            // element with no end element, or the reverse.
            get {
                return this.__SluttdatoDiagnose;
            }
            set {
                this.__SluttdatoDiagnose = value;
                // As with the start date, only the day survives serialization, so a time set here
                // is lost after a round trip through XML.
                this.__SluttdatoDiagnoseSpecified = true;
            }
        }

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime SluttdatoDiagnoseUtc {
            get {
                // Conversion uses the host's time zone at the moment of the call, so the same
                // stored value can read as different UTC times on hosts with different offsets.
                return this.__SluttdatoDiagnose.ToUniversalTime();
            }
            set {
                // ToLocalTime returns a value whose Kind is already Local unchanged, so a Local
                // value passed to this UTC setter is stored as is rather than shifted.
                this.__SluttdatoDiagnose = value.ToLocalTime();
                this.__SluttdatoDiagnoseSpecified = true;
            }
        }

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="SluttdatoDiagnose", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
        public System.DateTime __SluttdatoDiagnose;

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __SluttdatoDiagnoseSpecified;

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(Type=typeof(MedisinskDiagnose), ElementName="MedisinskDiagnose", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MedisinskDiagnose __MedisinskDiagnose;
    }

	/// <remarks/>
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlRootAttribute(ElementName="TilleggsinfoKontaktepisode", IsNullable=false)]
    public class TilleggsinfoKontaktepisode {

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="StedForKontaktepisode", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __StedForKontaktepisode;

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public string StedForKontakt {
            // Plain text counterpart to the __StedForKontaktepisode field. The two are stored and
            // written independently, so either element, both or neither may appear.
            get {
                return this.__StedForKontakt;
            }
            set {
                this.__StedForKontakt = value;
            }
        }

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="StedForKontakt", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __StedForKontakt;
    }

	/// <remarks/>
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlRootAttribute(ElementName="OpplysningerRelevantOppfolging", IsNullable=false)]
    public class OpplysningerRelevantOppfolging {

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BandasjemateriellEngangsutstyr {
            // Reads false until set, whatever the flag says;
            // __BandasjemateriellEngangsutstyrSpecified alone decides whether the element is
            // written.
            get {
                return this.__BandasjemateriellEngangsutstyr;
            }
            set {
                this.__BandasjemateriellEngangsutstyr = value;
                // Once raised, the element is written on every later serialization of this
                // instance, whether true or false, unless the flag is cleared directly.
                this.__BandasjemateriellEngangsutstyrSpecified = true;
            }
        }

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="BandasjemateriellEngangsutstyr", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        public bool __BandasjemateriellEngangsutstyr;

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __BandasjemateriellEngangsutstyrSpecified;

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HjelpLegemiddeladm {
            // Independent of the other flag on this class: setting BandasjemateriellEngangsutstyr
            // leaves HjelpLegemiddeladm unwritten, and the reverse.
            get {
                return this.__HjelpLegemiddeladm;
            }
            set {
                this.__HjelpLegemiddeladm = value;
                // When reading XML, the serializer sets both __HjelpLegemiddeladm and this flag if
                // the element is present, so a deserialized instance reports exactly which
                // elements it carried.
                this.__HjelpLegemiddeladmSpecified = true;
            }
        }

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="HjelpLegemiddeladm", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        public bool __HjelpLegemiddeladm;

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __HjelpLegemiddeladmSpecified;

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public string EndringFunksjonsnivaa {
            // Stored as free text with no length or content check in this class.
            get {
                return this.__EndringFunksjonsnivaa;
            }
            set {
                this.__EndringFunksjonsnivaa = value;
            }
        }

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="EndringFunksjonsnivaa", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __EndringFunksjonsnivaa;
    }

	/// <remarks/>
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlRootAttribute(ElementName="MedisinskDiagnose", IsNullable=false)]
    public class MedisinskDiagnose {
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Hoveddiagnose {
            get {
                return this.__Hoveddiagnose;
            }
            set {
                this.__Hoveddiagnose = value;
                // A diagnosis built without touching Hoveddiagnose writes no Hoveddiagnose
                // element, rather than one holding false.
                this.__HoveddiagnoseSpecified = true;
            }
        }

		/// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="Hoveddiagnose", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __Hoveddiagnose;

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __HoveddiagnoseSpecified;

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="Diagnosekode", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Diagnosekode;

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public string DiagnoseBeskrivelse {
            // Free text stored next to the __Diagnosekode field. Neither is derived from the
            // other, so keeping them consistent is up to the caller.
            get {
                return this.__DiagnoseBeskrivelse;
            }
            set {
                this.__DiagnoseBeskrivelse = value;
            }
        }

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="DiagnoseBeskrivelse", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __DiagnoseBeskrivelse;
    }

	/// <remarks/>
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlRootAttribute(ElementName="StatusHjelpemiddel", IsNullable=false)]
    public class StatusHjelpemiddel {

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Status", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Status;

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(Type=typeof(Hjelpemiddelbeskrivelse), ElementName="Hjelpemiddelbeskrivelse", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Hjelpemiddelbeskrivelse __Hjelpemiddelbeskrivelse;
    }

	/// <remarks/>
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlRootAttribute(ElementName="StedForHendelse", IsNullable=false)]
    public class StedForHendelse {
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public string StedHendelse {
            // The only member of this class, so an instance with StedHendelse left null serializes
            // as an element with no children.
            get {
                return this.__StedHendelse;
            }
            set {
                this.__StedHendelse = value;
            }
        }

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="StedHendelse", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __StedHendelse;
    }

	/// <remarks/>
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlRootAttribute(ElementName="InformertOm", IsNullable=false)]
    public class InformertOm {
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PasientInformert {
            // The two flags on this class are tracked separately, so an instance can record a
            // value for one and leave the other out of the XML.
            get {
                return this.__PasientInformert;
            }
            set {
                this.__PasientInformert = value;
                // Raised even when assigning false, because false is then a recorded answer that
                // must be written.
                this.__PasientInformertSpecified = true;
            }
        }

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="PasientInformert", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        public bool __PasientInformert;

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __PasientInformertSpecified;

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParorendeInformert {
            get {
                return this.__ParorendeInformert;
            }
            set {
                this.__ParorendeInformert = value;
                // Leaving ParorendeInformert untouched writes nothing for it, while assigning it
                // writes its value, true or false.
                this.__ParorendeInformertSpecified = true;
            }
        }

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="ParorendeInformert", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        public bool __ParorendeInformert;

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __ParorendeInformertSpecified;
    }

	/// <remarks/>
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlRootAttribute(ElementName="TidligereSykdomFragment", IsNullable=false)]
    public class TidligereSykdomFragment {
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FunksjonshemmingKroniskSykdom {
            // Reads false until assigned; the Specified flag below separates an explicit false
            // from no answer.
            get {
                return this.__FunksjonshemmingKroniskSykdom;
            }
            set {
                this.__FunksjonshemmingKroniskSykdom = value;
                // After this, the element appears in the XML even when the value is false.
                this.__FunksjonshemmingKroniskSykdomSpecified = true;
            }
        }

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="FunksjonshemmingKroniskSykdom", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        public bool __FunksjonshemmingKroniskSykdom;

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __FunksjonshemmingKroniskSykdomSpecified;

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public string TidligereSykdom {
            // Free text beside the __Diagnosekode field declared after it; the two are set and
            // written independently.
            get {
                return this.__TidligereSykdom;
            }
            set {
                this.__TidligereSykdom = value;
            }
        }

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="TidligereSykdom", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __TidligereSykdom;

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="Diagnosekode", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Diagnosekode;
    }

	/// <remarks/>
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlRootAttribute(ElementName="GjennomforingAvTiltak", IsNullable=false)]
    public class GjennomforingAvTiltak {
        /// <summary>
        /// Presets the time to now without raising __UtfortTidspunktSpecified, so the element stays
        /// out of the XML until UtfortTidspunkt or UtfortTidspunktUtc is assigned.
        /// </summary>
        public GjennomforingAvTiltak() {
            this.__UtfortTidspunkt = System.DateTime.Now;
        }

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime UtfortTidspunkt {
            // Although the field holds a full DateTime, only the date part is written, because it
            // is mapped with DataType date.
            get {
                return this.__UtfortTidspunkt;
            }
            set {
                this.__UtfortTidspunkt = value;
                // Setting the same value that the constructor preset still matters: it is the
                // flag, not the value, that puts the element in the output.
                this.__UtfortTidspunktSpecified = true;
            }
        }

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime UtfortTidspunktUtc {
            // At a local offset of minus five hours, a stored local 21:00 reads here as 02:00 UTC
            // on the following day.
            get {
                return this.__UtfortTidspunkt.ToUniversalTime();
            }
            set {
                // Converts to local time before storing, so UtfortTidspunkt and this property
                // describe the same instant. The written date is the local day, not the UTC day.
                this.__UtfortTidspunkt = value.ToLocalTime();
                this.__UtfortTidspunktSpecified = true;
            }
        }

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="UtfortTidspunkt", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
        public System.DateTime __UtfortTidspunkt;

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __UtfortTidspunktSpecified;

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TiltakKanTermineres {
            // Untouched, this reads false and writes nothing; once assigned, it is written with
            // its value.
            get {
                return this.__TiltakKanTermineres;
            }
            set {
                this.__TiltakKanTermineres = value;
                this.__TiltakKanTermineresSpecified = true;
            }
        }

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="TiltakKanTermineres", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        public bool __TiltakKanTermineres;

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __TiltakKanTermineresSpecified;

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Merknad {
            // A null value omits this element, and unlike the bool members there is no flag to
            // consult.
            get {
                return this.__Merknad;
            }
            set {
                this.__Merknad = value;
            }
        }

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="Merknad", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Merknad;
    }

	/// <remarks/>
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlRootAttribute(ElementName="Enkeltvurdering", IsNullable=false)]
    public class Enkeltvurdering {
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="Funksjonsområde", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Funksjonsomraade;

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="KodetVurdering", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __KodetVurdering;

		/// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VurderingTekst {
            // Free text beside the __Funksjonsomraade and __KodetVurdering fields. The first of
            // those maps to an element whose name is spelled with å, not aa, so the field name
            // cannot be used to find it in the XML.
            get {
                return this.__VurderingTekst;
            }
            set {
                this.__VurderingTekst = value;
            }
        }

		/// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="VurderingTekst", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __VurderingTekst;
    }

	/// <remarks/>
    [global::System.Serializable()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public class OpplysningerAndreFaggrupperCollection : System.Collections.ArrayList {
        /// <remarks/>
        public OpplysningerAndreFaggrupper Add(OpplysningerAndreFaggrupper obj) {
            // Appends to the underlying ArrayList and hands the same reference back, so a caller
            // can build and fill an item in one expression. Null is accepted and stored as a null
            // entry.
            base.Add(obj);
			return obj;
        }

		/// <remarks/>
        public OpplysningerAndreFaggrupper Add() {
            // Creates an item with its parameterless constructor, appends it and returns it for
            // the caller to fill in; the result is never null.
            return this.Add(new OpplysningerAndreFaggrupper());
        }

		/// <remarks/>
        public void Insert(int index, OpplysningerAndreFaggrupper obj) {
            // ArrayList.Insert throws ArgumentOutOfRangeException unless index is between 0 and
            // Count inclusive; an index equal to Count appends.
            base.Insert(index, obj);
        }

		/// <remarks/>
        public void Remove(OpplysningerAndreFaggrupper obj) {
            // Removes only the first entry equal to obj by Equals, and does nothing if obj is
            // absent.
            base.Remove(obj);
        }

		/// <remarks/>
        public new OpplysningerAndreFaggrupper this[int index] {
            // Hides the object-typed ArrayList indexer behind a typed one. Code that holds the
            // list as ArrayList or IList still reaches the untyped base indexer.
            get {
                // The cast assumes every entry is an OpplysningerAndreFaggrupper or null, so an
                // entry of another type added through the base API throws InvalidCastException
                // here. Indexes outside 0 to Count minus 1 throw ArgumentOutOfRangeException.
                return ((OpplysningerAndreFaggrupper)(base[index]));
            }
            set {
                // Replaces the entry in place, leaving Count unchanged; an index equal to Count is
                // rejected rather than appended.
                base[index] = value;
            }
        }
    }

	/// <remarks/>
    [global::System.Serializable()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public class InfoKontrolltimeCollection : System.Collections.ArrayList {
        /// <remarks/>
        public InfoKontrolltime Add(InfoKontrolltime obj) {
            // The method signatures restrict this list to InfoKontrolltime. ArrayList grows its
            // capacity as needed, so Add does not fail on size.
            base.Add(obj);
			return obj;
        }

		/// <remarks/>
        public InfoKontrolltime Add() {
            // Requires InfoKontrolltime to have an accessible parameterless constructor, and each
            // call adds a distinct new instance.
            return this.Add(new InfoKontrolltime());
        }

		/// <remarks/>
        public void Insert(int index, InfoKontrolltime obj) {
            // Shifts the entry at index and every later one up by one place.
            base.Insert(index, obj);
        }

		/// <remarks/>
        public void Remove(InfoKontrolltime obj) {
            // Matching uses the item's Equals, so unless InfoKontrolltime overrides it, only the
            // same reference is removed.
            base.Remove(obj);
        }

		/// <remarks/>
        public new InfoKontrolltime this[int index] {
            get {
                // After Add() has been called twice, this[1] returns the second item and this[2]
                // throws ArgumentOutOfRangeException.
                return ((InfoKontrolltime)(base[index]));
            }
            set {
                // Accepts null, so a later read of this index returns null rather than an item.
                base[index] = value;
            }
        }
    }

	/// <remarks/>
    [global::System.Serializable()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public class OpplysningOppholdCollection : System.Collections.ArrayList {
        /// <remarks/>
        public OpplysningOpphold Add(OpplysningOpphold obj) {
            // Returns its argument unchanged, including null, after appending it. Duplicates are
            // allowed, so the same OpplysningOpphold can appear twice.
            base.Add(obj);
			return obj;
        }

		/// <remarks/>
        public OpplysningOpphold Add() {
            // Each call grows Count by one and returns the new item, which starts with every
            // Specified-style default its constructor sets.
            return this.Add(new OpplysningOpphold());
        }

		/// <remarks/>
        public void Insert(int index, OpplysningOpphold obj) {
            // Inserting at 0 into a list of three makes the old first item index 1 and raises
            // Count to four.
            base.Insert(index, obj);
        }

		/// <remarks/>
        public void Remove(OpplysningOpphold obj) {
            // If the same reference was added twice, one call removes only the earlier occurrence.
            base.Remove(obj);
        }

		/// <remarks/>
        public new OpplysningOpphold this[int index] {
            get {
                // Returns the stored reference, not a copy, so changes made through it show in the
                // list.
                return ((OpplysningOpphold)(base[index]));
            }
            set {
                // The setter takes only OpplysningOpphold through this typed indexer, which keeps
                // the getter's cast valid for entries written here.
                base[index] = value;
            }
        }
    }
}
