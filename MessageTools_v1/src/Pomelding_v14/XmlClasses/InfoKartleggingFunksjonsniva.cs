/*
 * Maps the InfoKartleggingFunksjonsniva element: a SamletVurderingFunksjonsniva child, a repeated
 * KartlagtFunksjon list and an Ansvarlig child. Only Ansvarlig has a property, which
 * IAnsvarligParent requires, and it stores the instance as given. The other child and the list are
 * reached through their public fields, and KartlagtFunksjonEnum enumerates the list via
 * CollectionHelper.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

    [XmlRoot(ElementName = "InfoKartleggingFunksjonsniva", IsNullable = false)]
    [global::System.Serializable()]
    public class InfoKartleggingFunksjonsniva : IAnsvarligParent
    {
        /// <summary>
        /// Enumerator state that CollectionHelper.GetEnumerator keeps between reads of
        /// KartlagtFunksjonEnum.
        /// </summary>
        private System.Collections.IEnumerator _kartlagtFunksjonEnum;

        #region Fields
        /// <summary>
        /// No property wraps this field; a null value leaves the child out of the XML.
        /// </summary>
        [XmlElement(Type = typeof(SamletVurderingFunksjonsniva), ElementName = "SamletVurderingFunksjonsniva", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SamletVurderingFunksjonsniva __SamletVurderingFunksjonsniva;

        [XmlElement(Type = typeof(KartlagtFunksjon), ElementName = "KartlagtFunksjon", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public KartlagtFunksjonCollection __KartlagtFunksjonCollection;

        [XmlElement(Type = typeof(Ansvarlig), ElementName = "Ansvarlig", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Ansvarlig __Ansvarlig;
        #endregion

        #region IAnsvarligParent members

        [XmlIgnore()]
        public Ansvarlig Ansvarlig
        {
            get
            {
                return this.__Ansvarlig;
            }
            set
            {
                this.__Ansvarlig = value;
            }
        }
        #endregion

        #region Properties

        [XmlIgnore()]
        public IEnumerator KartlagtFunksjonEnum
        {
            get
            {
                // Reads the field directly. Nothing in the class creates the list, so it is null
                // until assigned or deserialized.
                return CollectionHelper.GetEnumerator(__KartlagtFunksjonCollection, ref _kartlagtFunksjonEnum);
            }
        }
        #endregion
    }
}
