/*
 * Maps the functional-level survey section for XmlSerializer: one overall assessment, a repeated
 * list of surveyed functions and one responsible person. Code reaches the responsible person
 * through IAnsvarligParent and the functions through an enumerator built by the shared collection
 * helper.
 */
using System;
using System.Collections;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    [SerializableAttribute()]
    [XmlRootAttribute(ElementName = "InfoKartleggingFunksjonsniva", IsNullable = false)]
    public class InfoKartleggingFunksjonsniva : IAnsvarligParent
    {
        /// <summary>
        /// Enumerator slot handed by ref to the helper in KartlagtFunksjonEnum, so its value can
        /// change whenever that getter runs.
        /// </summary>
        private IEnumerator _kartlagtFunksjonEnum;

        #region Xml Properties

        [XmlElement(Type = typeof(SamletVurderingFunksjonsniva), ElementName = "SamletVurderingFunksjonsniva", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        public SamletVurderingFunksjonsniva __SamletVurderingFunksjonsniva;

        /// <summary>
        /// Each KartlagtFunksjon item is serialized as a separate repeated element directly under
        /// this element.
        /// </summary>
        [XmlElement(Type = typeof(KartlagtFunksjon), ElementName = "KartlagtFunksjon", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        public KartlagtFunksjonCollection __KartlagtFunksjonCollection;

        [XmlElement(Type = typeof(Ansvarlig), ElementName = "Ansvarlig", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        public Ansvarlig __Ansvarlig;

        #endregion

        [XmlIgnore]
        public Ansvarlig Ansvarlig
        {
            get { return __Ansvarlig; }
            set { __Ansvarlig = value; }
        }

        [XmlIgnore]
        public IEnumerator KartlagtFunksjonEnum
        {
            // There is no collection property or setter here, so the list can only be filled
            // through the public field or by deserialization.
            get { return Tools.CollectionHelper.GetEnumerator(__KartlagtFunksjonCollection, ref _kartlagtFunksjonEnum); }
        }
    }
}
