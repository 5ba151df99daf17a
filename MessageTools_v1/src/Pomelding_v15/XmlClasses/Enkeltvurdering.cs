/*
 * Holds one assessment for XML: two coded values and a free-text field. XmlSerializer reads and
 * writes the public double-underscore fields, while the XmlIgnore properties wrap the same fields
 * for callers. Because IsNullable is false, a null field is left out of the output, so an element
 * appears only once its field holds a value.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses {
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Enkeltvurdering", IsNullable=false)]
    [System.Serializable()]
    public class Enkeltvurdering {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(
            typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV),
            ElementName="Funksjonsområde", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV
            __Funksjonsområde;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(
            typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV),
            ElementName="KodetVurdering", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __KodetVurdering;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="VurderingTekst", IsNullable=false,
            Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __VurderingTekst;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV Funksjonsområde {
            get {
                // Reading Funksjonsområde while the field is null stores a new empty CV, so a
                // later serialization writes a Funksjonsområde element even if nothing was filled
                // in.
                if ((this.__Funksjonsområde == null)) {
                    this.__Funksjonsområde = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
                }
                return this.__Funksjonsområde;
            }
            // Assigning null clears the field so the element is left out, until the next read of
            // the getter puts an empty CV back.
            set {
                this.__Funksjonsområde = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV KodetVurdering {
            get {
                // Same lazy creation as Funksjonsområde: the first read of KodetVurdering makes
                // the field non-null and so part of the output.
                if ((this.__KodetVurdering == null)) {
                    this.__KodetVurdering = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
                }
                return this.__KodetVurdering;
            }
            set {
                this.__KodetVurdering = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string VurderingTekst {
            get {
                // No default is created here: a null text is omitted from the XML, while an empty
                // string is still written as an empty element.
                return this.__VurderingTekst;
            }
            set {
                this.__VurderingTekst = value;
            }
        }
    }
}
