/*
 * Maps the Legemiddelinfo XML element: three metadata attributes in a separate namespace, two
 * unqualified attributes and one ForenkletForskrivning child. setMetaData fills the metadata with
 * fixed values. It assigns the two enum values through their properties, whose setters also raise
 * the matching Specified flags, and XmlSerializer writes those attributes only when the flags are
 * set. Code that assigns the enum fields directly must also set the flags, or those attributes are
 * dropped.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses {
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses;
    using System.ComponentModel;
    using System.Xml.Schema;
    
    
    [System.SerializableAttribute()]
    [XmlRoot(ElementName="Legemiddelinfo", IsNullable = false)]
    public class Legemiddelinfo : IMetaInfoContainer
    {
        #region Meta tagging of elements not defined in the meta namespace

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="basiskomponenttype", Namespace="http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
        public basiskomponenttype __basiskomponenttype;

        /// <summary>
        /// XmlSerializer pairs this flag with __basiskomponenttype by the Specified name suffix.
        /// While the flag is false the attribute is not written, and on reading the flag is set
        /// when the attribute is present.
        /// </summary>
        [XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __basiskomponenttypeSpecified;

        /// <summary>
        /// A string attribute needs no flag: null omits it and any other value is written as given.
        /// </summary>
        [XmlAttribute(DataType="string", AttributeName="komponenttype", Namespace="http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __komponenttype;

        [XmlAttribute(AttributeName="informasjonskategori", Namespace="http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public informasjonskategori __informasjonskategori;

        /// <summary>
        /// Same Specified pairing as above, for __informasjonskategori.
        /// </summary>
        [XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __informasjonskategoriSpecified;

        [XmlAttribute(DataType="string", AttributeName="komponentID", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __komponentID;

        [XmlAttribute(DataType="string", AttributeName="referanseViktigTilleggsinfo", Form=XmlSchemaForm.Unqualified)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __referanseViktigTilleggsinfo;

        [XmlElement(ElementName="ForenkletForskrivning", IsNullable = false, Form=XmlSchemaForm.Qualified, Type=typeof(ForenkletForskrivning))]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public ForenkletForskrivning __ForenkletForskrivning;

        /// <summary>
        /// The three assignments are independent, so their order does not matter, and calling this
        /// again gives the same result. The komponenttype value is a fixed string written as is.
        /// </summary>
        public void setMetaData()
        {
            basiskomponenttype = basiskomponenttype.EPJ_dokument;
            __komponenttype = "2.16.578.1.12.4.1.6.13.10301.0";
            informasjonskategori = informasjonskategori.Legemidler;
        }
        #endregion

        [XmlIgnoreAttribute()]
        public basiskomponenttype basiskomponenttype
        {
            get
            {
                return this.__basiskomponenttype;
            }
            // Setting the value also marks the attribute for output, even when it equals the
            // enum's default.
            set
            {
                this.__basiskomponenttype = value;
                this.__basiskomponenttypeSpecified = true;
            }
        }

        [XmlIgnoreAttribute()]
        public informasjonskategori informasjonskategori
        {
            get
            {
                return this.__informasjonskategori;
            }
            // Marks informasjonskategori for output along with the value, as the
            // basiskomponenttype setter does.
            set
            {
                this.__informasjonskategori = value;
                this.__informasjonskategoriSpecified = true;
            }
        }
    }
}
