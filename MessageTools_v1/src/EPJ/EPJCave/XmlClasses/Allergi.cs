/*
 * Holds one allergy entry as public fields that XmlSerializer maps to qualified child elements.
 * The reference-typed entries (the AllergiskMot text and the coded CV and CS values) are left out
 * of the output when null. The four bool elements cannot be null, so each has a companion
 * XxxSpecified flag: the serializer reads the flag to decide whether to write the element, and
 * sets it when it reads one. The public bool properties write the value and raise the flag
 * together.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("Allergi", IsNullable=false)]
    public class Allergi {
		/// <remarks/>
		[XmlElement(ElementName="HensynVedForskrivning", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __HensynVedForskrivning;

        /// <summary>
        /// Named by XmlSerializer's Specified convention for __HensynVedForskrivning. While it is
        /// false the element is not written, so a new Allergi produces no HensynVedForskrivning
        /// element even though the field holds false. XmlIgnore keeps the flag itself out of the
        /// XML.
        /// </summary>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __HensynVedForskrivningSpecified;

		/// <remarks/>
		[XmlElement(ElementName="HensynMatDrikke", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __HensynMatDrikke;

        /// <summary>
        /// Same Specified pairing as above, here for __HensynMatDrikke; it is set to true on
        /// deserialization when the element is present.
        /// </summary>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __HensynMatDrikkeSpecified;

		/// <remarks/>
		[XmlElement(ElementName="Kontaktallergi", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __Kontaktallergi;

        /// <summary>
        /// Specified flag for __Kontaktallergi, raised by the Kontaktallergi setter.
        /// </summary>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __KontaktallergiSpecified;

		/// <remarks/>
		[XmlElement(ElementName="PollenInnsektstikk", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __PollenInnsektstikk;

        /// <summary>
        /// Specified flag for __PollenInnsektstikk, raised by the PollenInnsektstikk setter.
        /// </summary>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __PollenInnsektstikkSpecified;
        /// <remarks/>
		[XmlElement(ElementName = "AllergiskMot", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __AllergiskMot;
        /// <remarks/>
		[XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="VirkestoffLegemiddel", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __VirkestoffLegemiddel;

		/// <remarks/>
		[XmlElement(Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName = "KodeAnnetStoff", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __KodeAnnetStoff;
        /// <remarks/>
		[XmlElement(Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "AnafylaktiskeReaksjoner", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __AnafylaktiskeReaksjoner;

        /// <summary>
        /// Ignored by the serializer because the backing field already carries the element.
        /// Assigning through this property, even the value false, makes the element appear in the
        /// output. Writing the field directly does not, unless the flag is set as well.
        /// </summary>
        [XmlIgnore()]
        public bool HensynVedForskrivning {
            get {
                return this.__HensynVedForskrivning;
            }
            set {
                this.__HensynVedForskrivning = value;
                // Raising the flag here is what turns the assignment into output; to drop the
                // element again, set __HensynVedForskrivningSpecified back to false.
                this.__HensynVedForskrivningSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool HensynMatDrikke {
            get {
                return this.__HensynMatDrikke;
            }
            set {
                this.__HensynMatDrikke = value;
                this.__HensynMatDrikkeSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool Kontaktallergi {
            get {
                return this.__Kontaktallergi;
            }
            set {
                this.__Kontaktallergi = value;
                this.__KontaktallergiSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool PollenInnsektstikk {
            get {
                return this.__PollenInnsektstikk;
            }
            set {
                this.__PollenInnsektstikk = value;
                this.__PollenInnsektstikkSpecified = true;
            }
        }
    }
}
