/*
 * Carries previous-illness data for XML: a yes/no flag for disability or chronic illness, free
 * text, and a coded diagnosis. XmlSerializer maps the public double-underscore fields and ignores
 * the properties, so the three fields follow different output rules. The bool is written only when
 * its Specified flag is true, and the text and the diagnosis only when their fields are non-null.
 * The properties keep these rules in step by raising the flag on set and creating an empty
 * diagnosis on read.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses {
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="TidligereSykdomFragment", IsNullable=false)]
    [System.Serializable()]
    public class TidligereSykdomFragment {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="FunksjonshemmingKroniskSykdom", IsNullable=false,
            Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __FunksjonshemmingKroniskSykdom;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __FunksjonshemmingKroniskSykdomSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TidligereSykdom", IsNullable=false,
            Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __TidligereSykdom;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(
            typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV),
            ElementName="Diagnosekode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV
            __Diagnosekode;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool FunksjonshemmingKroniskSykdom {
            get {
                return this.__FunksjonshemmingKroniskSykdom;
            }
            set {
                this.__FunksjonshemmingKroniskSykdom = value;
                // Sets the flag for any value, so false is also written. A fragment built without
                // calling this setter omits the element.
                this.__FunksjonshemmingKroniskSykdomSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string TidligereSykdom {
            get {
                // Returns the stored text unchanged; null here means the element is absent from
                // the output.
                return this.__TidligereSykdom;
            }
            set {
                this.__TidligereSykdom = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV Diagnosekode {
            get {
                // Reading Diagnosekode just to inspect it stores a new empty CV, after which an
                // empty Diagnosekode element is serialized.
                if ((this.__Diagnosekode == null)) {
                    this.__Diagnosekode = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
                }
                return this.__Diagnosekode;
            }
            set {
                this.__Diagnosekode = value;
            }
        }
    }
}
