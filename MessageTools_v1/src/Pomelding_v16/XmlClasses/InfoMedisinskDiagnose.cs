/*
 * Wraps a repeated list of medical diagnoses for XML serialization. It exposes the list as a typed
 * collection and as an enumerator for IMedisinskDiagnoseCollectionParent. Both routes read the
 * same backing field.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    [SerializableAttribute()]
    [XmlRootAttribute(ElementName = "InfoMedisinskDiagnose", IsNullable = false)]
    public class InfoMedisinskDiagnose : IMedisinskDiagnoseCollectionParent
    {
        private IEnumerator _medisinskDiagnoseEnum;

        #region Xml Properties

        /// <summary>
        /// Each diagnosis appears as a repeated MedisinskDiagnose element, with no wrapping list
        /// element.
        /// </summary>
        [XmlElement(ElementName = "MedisinskDiagnose", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(MedisinskDiagnose))]
        public MedisinskDiagnoseCollection __MedisinskDiagnoseCollection;
        
        #endregion
        [XmlIgnore]
        public IEnumerator MedisinskDiagnoseEnum
        {
            // The enumerator is obtained through the property, whose getter returns the field
            // unchanged.
            get { return Tools.CollectionHelper.GetEnumerator(MedisinskDiagnoseCollection, ref _medisinskDiagnoseEnum); }
        }

        [XmlIgnore]
        public MedisinskDiagnoseCollection MedisinskDiagnoseCollection
        {
            get { return __MedisinskDiagnoseCollection; }
            // Assignment does not store the value directly. It hands the value and the field by
            // ref to the helper, which decides the result.
            set { Tools.CollectionHelper.Copy<MedisinskDiagnoseCollection>(value, ref __MedisinskDiagnoseCollection); }
        }
    }
}
