/*
 * Maps the Allerginotat element for XmlSerializer. Its metadata attributes sit in the meta
 * namespace, komponentID and referanseViktigTilleggsinfo are unqualified, Journaltekst children
 * are in the epj2 namespace, and there is one Allergi child. The public __ fields are what gets
 * serialized, and the XmlIgnore'd properties wrap them. Enum setters raise the matching
 * __*Specified flag, which XmlSerializer uses by the field-name-plus-"Specified" rule to decide
 * whether to write the attribute. The enumerator properties keep their position in private fields,
 * so the handler's GetNext calls can step through Journaltekst items across calls.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses {
    [System.Xml.Serialization.XmlRootAttribute("Allerginotat", IsNullable=false)]
    [System.SerializableAttribute()]
    public class Allerginotat : IMetaInfoContainer, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.IJournaltekstCollectionParent {
        
        /// <summary>
        /// Holds the position used by JournaltekstEnumerator. It is passed by ref to
        /// CollectionHelper.GetEnumerator so the state stays on this note between calls.
        /// </summary>
        private System.Collections.IEnumerator _journaltekstEnumerator;
        /// <summary>
        /// Kept apart from _journaltekstEnumerator, so JournalTekstEnum and JournaltekstEnumerator
        /// each keep their own position.
        /// </summary>
        private System.Collections.IEnumerator _journalTekstEnum;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="basiskomponenttype", Namespace="http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.basiskomponenttype __basiskomponenttype;
        /// <summary>
        /// When false, XmlSerializer omits __basiskomponenttype. The basiskomponenttype setter
        /// raises it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __basiskomponenttypeSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="komponenttype", DataType="string", Namespace="http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
        public string __komponenttype;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="informasjonskategori", Namespace="http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.informasjonskategori __informasjonskategori;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __informasjonskategoriSpecified;
        
        /// <summary>
        /// Unqualified, so unlike the metadata attributes it is written without a namespace prefix.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="komponentID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __komponentID;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="referanseViktigTilleggsinfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string __referanseViktigTilleggsinfo;
        
        /// <summary>
        /// The items are written as repeated Journaltekst elements directly under Allerginotat,
        /// with no wrapper element. A null collection writes none.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Journaltekst", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj2/2008-02-20")]
        public JournaltekstCollection __JournaltekstCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Allergi", Type=typeof(Allergi), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Allergi __Allergi;
        
        /// <summary>
        /// Sets the metadata through the properties, so both Specified flags become true and the
        /// attributes are written. komponentID is not set here, and the handler assigns it
        /// separately after this call.
        /// </summary>
        public void setMetaData() {
            this.basiskomponenttype = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.basiskomponenttype.EPJ_dokument;
            this.__komponenttype = "2.16.578.1.12.4.1.6.13.11036.1";
            this.informasjonskategori = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.informasjonskategori.Cave_allergier;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.IEnumerator JournaltekstEnumerator {
            get {
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.__JournaltekstCollection, ref _journaltekstEnumerator);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.IEnumerator JournalTekstEnum {
            get {
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.JournaltekstCollection, ref _journalTekstEnum);
            }
        }
        
        /// <summary>
        /// Untyped view of the same list. The setter hands the value to CollectionHelper.Copy with
        /// the typed field passed by ref, instead of assigning it directly.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.ArrayList JournaltekstCollection {
            get {
                return this.__JournaltekstCollection;
            }
            set {
                Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<JournaltekstCollection>(value, ref this.__JournaltekstCollection);
            }
        }

        /// <summary>
        /// The setter raises the Specified flag, so an assigned value is written even if it equals
        /// the enum's default member.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.basiskomponenttype basiskomponenttype {
            get {
                return this.__basiskomponenttype;
            }
            set {
                this.__basiskomponenttype = value;
                this.__basiskomponenttypeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.informasjonskategori informasjonskategori {
            get {
                return this.__informasjonskategori;
            }
            set {
                this.__informasjonskategori = value;
                this.__informasjonskategoriSpecified = true;
            }
        }
    }
}
