/*
 * Root element of a Cave case component, holding metadata attributes (most in the EPJ meta
 * namespace), a SakshodeCave header element, and repeated Allerginotat elements serialized
 * straight from an AllerginotatCollection. setMetaData fills the fixed metadata. The enum-typed
 * attributes are written only once their Specified flags are true, which the enum properties set.
 * The AllerginotatCollection property exposes the list as a plain ArrayList and copies assigned
 * lists in through CollectionHelper. AllerginotatEnum hands out an enumerator held in a field
 * between calls.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses {
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("Cave", IsNullable=false)]
    public class Cave : ConvertToTypeBase, IMetaInfoContainer, IAllerginotatCollectionParent {

		/// <summary>
		/// Enumerator state kept across reads of AllerginotatEnum; it is passed by reference so
		/// CollectionHelper.GetEnumerator can create or replace it.
		/// </summary>
		IEnumerator _AllerginotatEnum;

		[XmlAttribute(AttributeName = "basiskomponenttype",  Namespace = "http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public basiskomponenttype __basiskomponenttype;
        /// <summary>
        /// XmlSerializer omits the basiskomponenttype attribute while this flag is false, because
        /// the enum field always holds some value; the basiskomponenttype property setter raises
        /// it.
        /// </summary>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __basiskomponenttypeSpecified;
        [XmlAttribute(AttributeName = "komponenttype", DataType = "string", Namespace = "http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __komponenttype;
        [XmlAttribute(AttributeName = "informasjonskategori",  Namespace = "http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public informasjonskategori __informasjonskategori;
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __informasjonskategoriSpecified;
        /// <summary>
        /// Unqualified, unlike the meta-namespace attributes. Left null, the komponentID attribute
        /// is not written, and setMetaData does not fill it.
        /// </summary>
        [XmlAttribute(AttributeName = "komponentID", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __komponentID;
        [XmlAttribute(AttributeName = "referanseViktigTilleggsinfo", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __referanseViktigTilleggsinfo;
        /// <remarks/>
        [XmlElement(Type=typeof(SakshodeCave), ElementName="SakshodeCave", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SakshodeCave __SakshodeCave;
        /// <remarks/>
        [XmlElement(ElementName="Allerginotat", Type=typeof(Allerginotat), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public AllerginotatCollection __AllerginotatCollection;

		/// <summary>
		/// Call before serializing a new Cave. It goes through the enum properties so both
		/// Specified flags become true, and assigns komponenttype directly because a non-null
		/// string is written without a flag.
		/// </summary>
		public void setMetaData	() {
			this.basiskomponenttype = basiskomponenttype.EPJ_sak;
			this.__komponenttype = "2.16.578.1.12.4.1.6.14.50001.0";
			this.informasjonskategori = informasjonskategori.Cave_allergier;
		}
	/// <remarks/>
	[XmlIgnore]
	public System.Collections.ArrayList AllerginotatCollection {
		get {
			return __AllerginotatCollection;
		}
		set {
			// The assigned list is copied into the typed backing field rather than stored as
			// given; the field is passed by reference so the helper can assign it.
			CollectionHelper.Copy<AllerginotatCollection>(value, ref __AllerginotatCollection);
		}
	}

		public IEnumerator AllerginotatEnum {
			get {
				return CollectionHelper.GetEnumerator(__AllerginotatCollection, ref _AllerginotatEnum);
			}
		}

        /// <remarks/>
        [XmlIgnore]
        public basiskomponenttype basiskomponenttype {
            get {
                return this.__basiskomponenttype;
            }
            set {
                this.__basiskomponenttype = value;
                this.__basiskomponenttypeSpecified = true;
            }
        }
        /// <remarks/>
        [XmlIgnore()]
        public informasjonskategori informasjonskategori
        {
            get
            {
                return this.__informasjonskategori;
            }
            set
            {
                this.__informasjonskategori = value;
                this.__informasjonskategoriSpecified = true;
            }
        }
    }
}
