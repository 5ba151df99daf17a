/*
 * These classes map the elements of one XML message to and from objects via XmlSerializer. In each
 * class, the public double-underscore fields carry the XmlElement attributes and are the only
 * members the serializer reads or writes; the matching XmlIgnore properties are the code-facing
 * view over those fields. Each bool, DateTime or decimal field has a companion field whose name
 * ends in Specified, which decides whether that element is written; the property setters set this
 * flag. The getters of the nested-object properties create an empty object on first read, so a
 * read can add an element to the output.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses {
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="InformasjonOmTime", IsNullable=false)]
    public class InformasjonOmTime
    {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BestiltKontrolltime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __BestiltKontrolltime;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __BestiltKontrolltimeSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TidspunktTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __TidspunktTime;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __TidspunktTimeSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Varighet", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Varighet;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StedTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __StedTime;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InformertOm", typeof(InformertOm), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public InformertOm __InformertOm;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BestiltKontrolltime {
            // Returns the stored value even when the element was absent. A false here can mean
            // "not in the XML" or "explicitly false"; only __BestiltKontrolltimeSpecified tells
            // the two apart.
            get {
                return this.__BestiltKontrolltime;
            }
            // Going through this setter, rather than writing the field, is what makes the value
            // appear in serialized output.
            set {
                this.__BestiltKontrolltime = value;
                // XmlSerializer pairs __BestiltKontrolltimeSpecified with __BestiltKontrolltime by
                // name, writes the element only when the flag is true, and sets it true when the
                // element is read. Assigning __BestiltKontrolltime directly leaves the flag false,
                // so the element is dropped on output.
                this.__BestiltKontrolltimeSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime TidspunktTime {
            // Until a setter runs or deserialization fills the field, this returns the moment the
            // object was constructed, because the constructor seeds the field with DateTime.Now.
            // That seeded value is not written out while __TidspunktTimeSpecified is still false.
            get {
                return this.__TidspunktTime;
            }
            // Stores the value as given, with whatever DateTimeKind it has. The serializer writes
            // it as an xs:dateTime, including time of day.
            set {
                this.__TidspunktTime = value;
                // Marks TidspunktTime for output. Without this, the value just stored would be
                // lost when the object is serialized.
                this.__TidspunktTimeSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime TidspunktTimeUtc {
            // Converts the stored value to UTC on each read and does not change the field. A value
            // whose Kind is Unspecified is treated as local time by ToUniversalTime.
            get {
                return this.__TidspunktTime.ToUniversalTime();
            }
            // This writes the same field as TidspunktTime, so the two properties are views of one
            // value and not separate data.
            set {
                // Stores the local equivalent. For example, with a local offset of +01:00, setting
                // 12:00 UTC stores 13:00 local. TidspunktTime then reads 13:00, and
                // TidspunktTimeUtc reads 12:00 again.
                this.__TidspunktTime = value.ToLocalTime();
                this.__TidspunktTimeSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Varighet {
            // The value is text, because the element is typed xs:integer and XmlSerializer maps
            // that schema type to string. Callers must parse it themselves; nothing here checks
            // that it holds digits.
            get {
                return this.__Varighet;
            }
            // Unlike the value-type members, there is no Specified flag. Assigning null is how the
            // element is left out, since IsNullable=false makes the serializer skip a null field
            // instead of writing an empty or nil element.
            set {
                this.__Varighet = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string StedTime {
            // Plain pass-through to __StedTime; a null result means the element was absent or
            // never set.
            get {
                return this.__StedTime;
            }
            // Null removes the StedTime element from the output; an empty string still writes an
            // empty element.
            set {
                this.__StedTime = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public InformertOm InformertOm {
            // Lazily creates an empty InformertOm, so this getter never returns null. The side
            // effect matters: merely reading this property on a fresh object makes a non-null
            // field, and an InformertOm element will then be serialized.
            get {
                if ((this.__InformertOm == null)) {
                    this.__InformertOm = new InformertOm();
                }
                return this.__InformertOm;
            }
            // Assigning null is the only way to drop InformertOm from the output again. A later
            // read of the getter recreates an empty instance.
            set {
                this.__InformertOm = value;
            }
        }
        
        /// <remarks/>
        public InformasjonOmTime() {
            // Seeds the time with the current local clock but leaves __TidspunktTimeSpecified
            // false, so a new object serializes without TidspunktTime unless the property setter
            // is used. __BestiltKontrolltime stays false and unspecified.
            this.__TidspunktTime = System.DateTime.Now;
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="KontrolltimeBestill", IsNullable=false)]
    public class KontrolltimeBestill
    {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PasientParorendeBestiller", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __PasientParorendeBestiller;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __PasientParorendeBestillerSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InformertOm", typeof(InformertOm), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public InformertOm __InformertOm;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PasientParorendeBestiller {
            // Returns the bool as stored. Read __PasientParorendeBestillerSpecified to know
            // whether it came from the XML or was set in code.
            get {
                return this.__PasientParorendeBestiller;
            }
            set {
                // Stores the flag; the next line is what makes it serializable.
                this.__PasientParorendeBestiller = value;
                // Needed because the serializer omits PasientParorendeBestiller whenever this
                // companion flag is false. That also covers an explicit false set by assigning the
                // field directly.
                this.__PasientParorendeBestillerSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public InformertOm InformertOm {
            // Same lazy creation as in InformasjonOmTime: the first read turns a missing
            // InformertOm into an empty one, which will then be written out.
            get {
                if ((this.__InformertOm == null)) {
                    this.__InformertOm = new InformertOm();
                }
                return this.__InformertOm;
            }
            // Accepts null to clear the element; the getter will recreate an empty object on the
            // next read.
            set {
                this.__InformertOm = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="InfoAvtaleOmLegemiddeladm", IsNullable=false)]
    public class InfoAvtaleOmLegemiddeladm
    {
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("AvtaleOmAdmLegemidler", typeof(AvtaleOmAdmLegemidler), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AvtaleOmAdmLegemidler __AvtaleOmAdmLegemidler;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AvtaleOmAdmLegemidler AvtaleOmAdmLegemidler {
            // Creates an empty AvtaleOmAdmLegemidler on first read and keeps it in the field, so
            // repeated reads return the same instance. Changes made through it are therefore
            // serialized.
            get {
                if ((this.__AvtaleOmAdmLegemidler == null)) {
                    this.__AvtaleOmAdmLegemidler = new AvtaleOmAdmLegemidler();
                }
                return this.__AvtaleOmAdmLegemidler;
            }
            // Replaces the nested object; null removes the AvtaleOmAdmLegemidler element, since
            // the field is not nullable in XML.
            set {
                this.__AvtaleOmAdmLegemidler = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="InnholdKonsultasjon", IsNullable=false)]
    public class InnholdKonsultasjon
    {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TypeInnholdKonsultasjon", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __TypeInnholdKonsultasjon;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Merknad;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS TypeInnholdKonsultasjon {
            // Creates an empty CS on first access, so callers can set its members without a null
            // check. The element then appears in output even if nothing is filled in.
            get {
                if ((this.__TypeInnholdKonsultasjon == null)) {
                    this.__TypeInnholdKonsultasjon = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
                }
                return this.__TypeInnholdKonsultasjon;
            }
            // Setting null is the way to leave TypeInnholdKonsultasjon out.
            set {
                this.__TypeInnholdKonsultasjon = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Merknad {
            // Returns null when Merknad was absent from the XML or never set.
            get {
                return this.__Merknad;
            }
            // Null omits the Merknad element; no length or content check is done.
            set {
                this.__Merknad = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="TypeInnholdIMelding", IsNullable=false)]
    public class TypeInnholdIMelding
    {
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("TypeInnhold", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __TypeInnhold;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Merknad;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV TypeInnhold {
            // Lazily creates a CV for TypeInnhold. Reading this property while inspecting a
            // received message also mutates it, which matters if the object is later serialized
            // again.
            get {
                if ((this.__TypeInnhold == null)) {
                    this.__TypeInnhold = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
                }
                return this.__TypeInnhold;
            }
            // Null clears TypeInnhold so the serializer skips it.
            set {
                this.__TypeInnhold = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Merknad {
            // Pass-through; absent Merknad gives null.
            get {
                return this.__Merknad;
            }
            set {
                this.__Merknad = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="FellesinfoKontaktepisode", IsNullable=false)]
    public class FellesinfoKontaktepisode
    {
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("Kontakttype", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Kontakttype;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("Konsultasjonsform", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Konsultasjonsform;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("KontaktStartet", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __KontaktStartet;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KontaktAvsluttet", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __KontaktAvsluttet;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Merknad;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV Kontakttype {
            // Returns the existing CV or creates and keeps an empty one. After any read,
            // Kontakttype is non-null and will be serialized.
            get {
                if ((this.__Kontakttype == null)) {
                    this.__Kontakttype = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
                }
                return this.__Kontakttype;
            }
            // Stores the reference given, without copying it, so later changes to the caller's CV
            // show up here too.
            set {
                this.__Kontakttype = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV Konsultasjonsform {
            // Same lazy pattern for Konsultasjonsform: a read on a fresh object adds an empty
            // element to the output.
            get {
                if ((this.__Konsultasjonsform == null)) {
                    this.__Konsultasjonsform = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
                }
                return this.__Konsultasjonsform;
            }
            // Null removes Konsultasjonsform from the output until the getter recreates it.
            set {
                this.__Konsultasjonsform = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS KontaktStartet {
            // Creates an empty TS for KontaktStartet on first read; no start time is filled in
            // here.
            get {
                if ((this.__KontaktStartet == null)) {
                    this.__KontaktStartet = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS();
                }
                return this.__KontaktStartet;
            }
            // Replaces the stored TS reference; the KontaktStartet element is omitted on output
            // when null.
            set {
                this.__KontaktStartet = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS KontaktAvsluttet {
            // Lazy creation of KontaktAvsluttet. The getter cannot tell an absent end time from an
            // empty one once it has run.
            get {
                if ((this.__KontaktAvsluttet == null)) {
                    this.__KontaktAvsluttet = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS();
                }
                return this.__KontaktAvsluttet;
            }
            // Null keeps KontaktAvsluttet out of the serialized message.
            set {
                this.__KontaktAvsluttet = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Merknad {
            // Plain string pass-through for Merknad; null means absent.
            get {
                return this.__Merknad;
            }
            // Null omits the element; an empty string writes an empty element.
            set {
                this.__Merknad = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="FasteHjelpemidler", IsNullable=false)]
    public class FasteHjelpemidler
    {
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("Briller", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Briller;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HjelpemiddelHorsel", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __HjelpemiddelHorsel;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Pacemaker", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __Pacemaker;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __PacemakerSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Merknad;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Briller {
            // Creates an empty CS for Briller on first read, so the element is written from then
            // on.
            get {
                if ((this.__Briller == null)) {
                    this.__Briller = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
                }
                return this.__Briller;
            }
            // Assigning null drops Briller from the output.
            set {
                this.__Briller = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS HjelpemiddelHorsel {
            // Same lazy creation for HjelpemiddelHorsel; this getter never returns null.
            get {
                if ((this.__HjelpemiddelHorsel == null)) {
                    this.__HjelpemiddelHorsel = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
                }
                return this.__HjelpemiddelHorsel;
            }
            // Null removes HjelpemiddelHorsel until the next read recreates it.
            set {
                this.__HjelpemiddelHorsel = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Pacemaker {
            // A false result is ambiguous on its own; __PacemakerSpecified shows whether the
            // element was present.
            get {
                return this.__Pacemaker;
            }
            // Setting false through this setter still emits Pacemaker as false, because the flag
            // below is set regardless of the value.
            set {
                this.__Pacemaker = value;
                // Without this, the serializer would omit Pacemaker entirely.
                this.__PacemakerSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Merknad {
            // Null when Merknad was not provided.
            get {
                return this.__Merknad;
            }
            set {
                this.__Merknad = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="SamletVurderingFunksjonsniva", IsNullable=false)]
    public class SamletVurderingFunksjonsniva
    {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Pleietyngde", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public decimal __Pleietyngde;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __PleietyngdeSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VurderingPleietyngde", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __VurderingPleietyngde;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Merknad;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal Pleietyngde {
            // Returns 0 when the element was absent, since that is the default for decimal. Use
            // __PleietyngdeSpecified to tell absent from an explicit 0.
            get {
                return this.__Pleietyngde;
            }
            // Example: on a new object, Pleietyngde is 0 and not written. After Pleietyngde = 0
            // through this setter, the element is written as 0.
            set {
                this.__Pleietyngde = value;
                // The serializer writes Pleietyngde only when this companion flag is true.
                this.__PleietyngdeSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VurderingPleietyngde {
            // Free text with no Specified flag; null means absent.
            get {
                return this.__VurderingPleietyngde;
            }
            // Null omits VurderingPleietyngde from the output.
            set {
                this.__VurderingPleietyngde = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Merknad {
            // Pass-through for Merknad.
            get {
                return this.__Merknad;
            }
            set {
                this.__Merknad = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="TidsperiodeDiagnose", IsNullable=false)]
    public class TidsperiodeDiagnose
    {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StartdatoDiagnose", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __StartdatoDiagnose;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __StartdatoDiagnoseSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SluttdatoDiagnose", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __SluttdatoDiagnose;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __SluttdatoDiagnoseSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MedisinskDiagnose", typeof(MedisinskDiagnose), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public MedisinskDiagnose __MedisinskDiagnose;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime StartdatoDiagnose {
            // Returns the constructor's DateTime.Now until set or deserialized. Check
            // __StartdatoDiagnoseSpecified before trusting it.
            get {
                return this.__StartdatoDiagnose;
            }
            // Stores the full DateTime, but the element is typed xs:date, so the serializer writes
            // only the date. The time of day is lost on a round trip.
            set {
                this.__StartdatoDiagnose = value;
                // Makes StartdatoDiagnose appear in the output; without it the date is silently
                // dropped.
                this.__StartdatoDiagnoseSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime StartdatoDiagnoseUtc {
            // Converts on every read without touching the field. Because the xs:date round trip
            // leaves midnight, a deserialized date can shift to the previous or next day once
            // converted to UTC.
            get {
                return this.__StartdatoDiagnose.ToUniversalTime();
            }
            // This writes the same field as StartdatoDiagnose; the two properties are two views of
            // one value.
            set {
                // The UTC value is turned into local time before storing. For example, 23:30 UTC
                // on one day becomes 00:30 the next day at +01:00, and that later date is what is
                // serialized.
                this.__StartdatoDiagnose = value.ToLocalTime();
                this.__StartdatoDiagnoseSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime SluttdatoDiagnose {
            // Same seeding and ambiguity as the start date. The value is DateTime.Now from the
            // constructor until set or read from XML.
            get {
                return this.__SluttdatoDiagnose;
            }
            // Only the date part survives serialization, since the element is typed xs:date.
            set {
                this.__SluttdatoDiagnose = value;
                // Required for SluttdatoDiagnose to be written at all.
                this.__SluttdatoDiagnoseSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime SluttdatoDiagnoseUtc {
            // Converts the stored local value to UTC on each read.
            get {
                return this.__SluttdatoDiagnose.ToUniversalTime();
            }
            // Shares the field with SluttdatoDiagnose, so setting either one replaces the other.
            set {
                // Converts to local time before storing, so the serialized date is the local
                // calendar date.
                this.__SluttdatoDiagnose = value.ToLocalTime();
                this.__SluttdatoDiagnoseSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MedisinskDiagnose MedisinskDiagnose {
            // Creates an empty MedisinskDiagnose on first read, so the element is then serialized
            // with whatever it holds.
            get {
                if ((this.__MedisinskDiagnose == null)) {
                    this.__MedisinskDiagnose = new MedisinskDiagnose();
                }
                return this.__MedisinskDiagnose;
            }
            // Null removes the nested diagnosis element.
            set {
                this.__MedisinskDiagnose = value;
            }
        }
        
        /// <remarks/>
        public TidsperiodeDiagnose() {
            // Seeds both dates with the current time but leaves both Specified flags false. A
            // fresh object therefore serializes with neither date.
            this.__StartdatoDiagnose = System.DateTime.Now;
            // The end date gets its own DateTime.Now call, so it can differ from the start date by
            // the few ticks between the calls.
            this.__SluttdatoDiagnose = System.DateTime.Now;
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="TilleggsinfoKontaktepisode", IsNullable=false)]
    public class TilleggsinfoKontaktepisode
    {
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("StedForKontaktepisode", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __StedForKontaktepisode;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StedForKontakt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __StedForKontakt;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV StedForKontaktepisode {
            // Lazy creation of StedForKontaktepisode: after a read the field is non-null and the
            // element is emitted.
            get {
                if ((this.__StedForKontaktepisode == null)) {
                    this.__StedForKontaktepisode = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
                }
                return this.__StedForKontaktepisode;
            }
            // Null removes StedForKontaktepisode from the output.
            set {
                this.__StedForKontaktepisode = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string StedForKontakt {
            // Plain text pass-through, separate from the coded StedForKontaktepisode; both can be
            // set at once.
            get {
                return this.__StedForKontakt;
            }
            // Null omits StedForKontakt.
            set {
                this.__StedForKontakt = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="OpplysningerRelevantOppfolging", IsNullable=false)]
    public class OpplysningerRelevantOppfolging
    {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BandasjemateriellEngangsutstyr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __BandasjemateriellEngangsutstyr;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __BandasjemateriellEngangsutstyrSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HjelpLegemiddeladm", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __HjelpLegemiddeladm;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __HjelpLegemiddeladmSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EndringFunksjonsnivaa", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __EndringFunksjonsnivaa;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BandasjemateriellEngangsutstyr {
            // Returns false both when the element was absent and when it was explicitly false; the
            // Specified field decides which.
            get {
                return this.__BandasjemateriellEngangsutstyr;
            }
            // Stores the value; an explicit false set here is still serialized.
            set {
                this.__BandasjemateriellEngangsutstyr = value;
                // The serializer writes BandasjemateriellEngangsutstyr only when this is true.
                this.__BandasjemateriellEngangsutstyrSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HjelpLegemiddeladm {
            // Same ambiguity: read __HjelpLegemiddeladmSpecified to know whether the XML carried
            // the element.
            get {
                return this.__HjelpLegemiddeladm;
            }
            // Any value set here, true or false, is emitted.
            set {
                this.__HjelpLegemiddeladm = value;
                // Without this line HjelpLegemiddeladm would never reach the output when set
                // through the property.
                this.__HjelpLegemiddeladmSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string EndringFunksjonsnivaa {
            // Free text with no flag; null means absent.
            get {
                return this.__EndringFunksjonsnivaa;
            }
            // Null omits EndringFunksjonsnivaa.
            set {
                this.__EndringFunksjonsnivaa = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="MedisinskDiagnose", IsNullable=false)]
    public class MedisinskDiagnose
    {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Hoveddiagnose", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __Hoveddiagnose;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __HoveddiagnoseSpecified;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("Diagnosekode", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Diagnosekode;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DiagnoseBeskrivelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __DiagnoseBeskrivelse;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Hoveddiagnose {
            // A false result does not show whether this is a main diagnosis or whether the element
            // was simply missing; check __HoveddiagnoseSpecified.
            get {
                return this.__Hoveddiagnose;
            }
            // Setting false through the property still writes Hoveddiagnose as false.
            set {
                this.__Hoveddiagnose = value;
                // Needed so the serializer emits Hoveddiagnose.
                this.__HoveddiagnoseSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV Diagnosekode {
            // Creates an empty CV for Diagnosekode on first read. Reading a missing code therefore
            // adds an empty element when the object is serialized again.
            get {
                if ((this.__Diagnosekode == null)) {
                    this.__Diagnosekode = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
                }
                return this.__Diagnosekode;
            }
            // Null clears Diagnosekode from the output.
            set {
                this.__Diagnosekode = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string DiagnoseBeskrivelse {
            // Pass-through text; null when the description was absent.
            get {
                return this.__DiagnoseBeskrivelse;
            }
            // Null omits DiagnoseBeskrivelse, since the element is not nullable in XML.
            set {
                this.__DiagnoseBeskrivelse = value;
            }
        }
    }
}
