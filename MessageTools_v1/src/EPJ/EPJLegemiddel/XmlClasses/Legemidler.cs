/*
 * Maps the Legemidler XML element: the same metadata attributes as Legemiddelinfo plus two
 * repeated child lists, Legemiddelinfo entries and LegemidlerAdministrertVedOverforing entries.
 * XmlSerializer uses only the public double-underscore fields. The XmlIgnore properties expose
 * each list as an ArrayList, pass assigned lists to CollectionHelper.Copy, and get enumerators
 * from CollectionHelper.GetEnumerator, keeping one per list in a private field. setMetaData stamps
 * fixed metadata through the enum properties so that their Specified flags are set. Neither list
 * is created lazily, so the getters and enumerators see null until a setter or deserialization
 * fills it.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses {
    using System.Xml.Serialization;
    using System.Collections;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using System.ComponentModel;
    using System.Xml.Schema;

    [System.SerializableAttribute()]
    [XmlRoot(ElementName="Legemidler", IsNullable = false)]
    public class Legemidler : ConvertToTypeBase, IMetaInfoContainer, ILegemiddelinfoCollectionParent, ILegemidlerAdministrertVedOverforingCollectionParent
    {
        #region Meta tagging of elements not defined in the meta namespace
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="basiskomponenttype", Namespace="http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
        public basiskomponenttype __basiskomponenttype;
        
        /// <summary>
        /// Paired by name with __basiskomponenttype; while false the attribute is not written.
        /// </summary>
        [XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __basiskomponenttypeSpecified;
        
        [XmlAttribute(DataType="string", AttributeName="komponenttype", Namespace="http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __komponenttype;

        [XmlAttribute(AttributeName="informasjonskategori", Namespace="http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public informasjonskategori __informasjonskategori;

        /// <summary>
        /// Same pairing for __informasjonskategori; set through the informasjonskategori property
        /// or directly.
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

        #endregion
        #region Collection info
        /// <summary>
        /// XmlElement on a list writes each item as its own Legemiddelinfo element with no wrapper
        /// element. The typed collection lets the serializer read those items back into this field.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="Legemiddelinfo", IsNullable = false, Form=XmlSchemaForm.Qualified, Type=typeof(Legemiddelinfo))]
        public LegemiddelinfoCollection __LegemiddelinfoCollection;


        /// <summary>
        /// Same handling as the Legemiddelinfo list, with LegemidlerAdministrertVedOverforing as
        /// both element name and item type.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="LegemidlerAdministrertVedOverforing", IsNullable = false, Form=XmlSchemaForm.Qualified, Type=typeof(LegemidlerAdministrertVedOverforing))]
        public LegemidlerAdministrertVedOverforingCollection __LegemidlerAdministrertVedOverforingCollection;
        #endregion

        /// <summary>
        /// Follows the same pattern as Legemiddelinfo.setMetaData but uses EPJ_sak and a different
        /// fixed komponenttype string. The informasjonskategori value is the same.
        /// </summary>
        public void setMetaData()
        {
            basiskomponenttype = basiskomponenttype.EPJ_sak;
            __komponenttype = "2.16.578.1.12.4.1.6.14.50302.0";
            informasjonskategori = informasjonskategori.Legemidler;
        }

        /// <summary>
        /// Passed by ref to CollectionHelper.GetEnumerator so that the helper can keep an
        /// enumerator here between calls.
        /// </summary>
        private IEnumerator _legemiddelinfoEnum;
        [XmlIgnoreAttribute()]
        public IEnumerator LegemiddelinfoEnum
        {
            // Reads the list through the property, so it sees whatever the field holds, including
            // null; no list is created here, unlike in Egenadministrering.
            get { return CollectionHelper.GetEnumerator(this.LegemiddelinfoCollection, ref _legemiddelinfoEnum); }
        }

        [XmlIgnoreAttribute()]
        public ArrayList LegemiddelinfoCollection
        {
            get { return this.__LegemiddelinfoCollection; }
            // The assigned ArrayList is not stored directly. The field is passed by ref to
            // CollectionHelper.Copy, which decides what ends up in it, so do not assume the getter
            // returns the instance that was assigned.
            set { CollectionHelper.Copy<LegemiddelinfoCollection>(value, ref this.__LegemiddelinfoCollection); }
        }

        /// <summary>
        /// Enumerator kept for the second list, in the same way as _legemiddelinfoEnum.
        /// </summary>
        private IEnumerator _LegemidlerAdministrertVedOverforingEnum;
        [XmlIgnoreAttribute()]
        public IEnumerator LegemidlerAdministrertVedOverforingEnum
        {
            // Works like LegemiddelinfoEnum, against the LegemidlerAdministrertVedOverforing list.
            get { return CollectionHelper.GetEnumerator(this.LegemidlerAdministrertVedOverforingCollection, ref _LegemidlerAdministrertVedOverforingEnum); }
        }

        [XmlIgnoreAttribute()]
        public ArrayList LegemidlerAdministrertVedOverforingCollection
        {
            get { return this.__LegemidlerAdministrertVedOverforingCollection; }
            // As with LegemiddelinfoCollection, what gets stored is decided by
            // CollectionHelper.Copy through the ref field.
            set { CollectionHelper.Copy<LegemidlerAdministrertVedOverforingCollection>(value, ref this.__LegemidlerAdministrertVedOverforingCollection); }
        }

        #region Meta Data Access Helper Methods

        [XmlIgnoreAttribute()]
        public basiskomponenttype basiskomponenttype
        {
            get{ return this.__basiskomponenttype; }
            set
            {
                // Setting also raises the Specified flag, so the attribute is written even for the
                // enum's default value.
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
            set
            {
                // Raises the Specified flag along with the value, the same as the
                // basiskomponenttype setter.
                this.__informasjonskategori = value;
                this.__informasjonskategoriSpecified = true;
            }
        }
        #endregion
    }
}
