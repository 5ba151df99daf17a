/*
 * Holds a list of MedisinskDiagnose elements in the public __MedisinskDiagnoseCollection field
 * that XmlSerializer reads and writes. The typed MedisinskDiagnoseCollection property returns that
 * field and assigns it through CollectionHelper.Copy. MedisinskDiagnoseEnum hands the same
 * collection, with the cached _medisinskDiagnoseEnum field, to CollectionHelper.GetEnumerator. No
 * member creates the list, so a fresh object has a null collection.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses {
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.ComponentModel;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

    /// <remarks/>
	[System.Xml.Serialization.XmlRootAttribute("InfoMedisinskDiagnose", IsNullable=false)]
	[System.Serializable()]
    public class InfoMedisinskDiagnose
        : IMedisinskDiagnoseCollectionParent {
        /// <summary>
        /// Cached enumerator state for MedisinskDiagnoseEnum.
        /// </summary>
        private System.Collections.IEnumerator _medisinskDiagnoseEnum;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(MedisinskDiagnose), ElementName="MedisinskDiagnose", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.MedisinskDiagnoseCollection __MedisinskDiagnoseCollection;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator MedisinskDiagnoseEnum {
            // The enumerator field goes by reference, so state set by the helper is kept between
            // reads.
            get {
                // The property returns the raw field, so null reaches the helper.
                return global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.MedisinskDiagnoseCollection, ref _medisinskDiagnoseEnum);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.MedisinskDiagnoseCollection MedisinskDiagnoseCollection {
            // Returning the field without creating it means reading has no side effect, and a null
            // result shows that no diagnoses were set or read.
            get {
                // Null until assigned or deserialized; no lazy creation.
                return this.__MedisinskDiagnoseCollection;
            }
            // Passing the field by reference lets Copy create or refill it, so reassign after
            // editing the source list rather than relying on a shared reference.
            set {
                // The value is copied into the backing collection by CollectionHelper.Copy.
                global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.MedisinskDiagnoseCollection>(value, ref this.__MedisinskDiagnoseCollection);
            }
        }
    }
}
