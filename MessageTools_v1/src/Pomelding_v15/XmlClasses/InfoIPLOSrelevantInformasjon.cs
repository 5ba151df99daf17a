/*
 * Maps two XML children: a repeated TidsperiodeDiagnose list and an optional single
 * TidsfestetHendelse, both held in public fields that XmlSerializer fills and writes. Code can
 * reach the list only through the raw field and TidsperiodeDiagnoseEnum, which passes it with the
 * cached _tidsperiodeDiagnoseEnum to CollectionHelper.GetEnumerator. TidsfestetHendelse has a
 * plain pass-through property that never creates a default.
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
	[System.Xml.Serialization.XmlRootAttribute("InfoIPLOSrelevantInformasjon", IsNullable=false)]
	[System.Serializable()]
    public class InfoIPLOSrelevantInformasjon
        : ITidsfestetHendelseParent {
        /// <summary>
        /// Cached enumerator state for TidsperiodeDiagnoseEnum; this class exposes no collection
        /// property, only the raw field.
        /// </summary>
        private System.Collections.IEnumerator _tidsperiodeDiagnoseEnum;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(TidsperiodeDiagnose), ElementName="TidsperiodeDiagnose", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.TidsperiodeDiagnoseCollection __TidsperiodeDiagnoseCollection;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(TidsfestetHendelse), ElementName="TidsfestetHendelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.TidsfestetHendelse __TidsfestetHendelse;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator TidsperiodeDiagnoseEnum {
            // The enumerator field is passed by reference, so any state the helper stores there is
            // reused on the next read of this property.
            get {
                // Reads the raw field, which stays null unless set directly or filled by
                // deserialization.
                return global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.__TidsperiodeDiagnoseCollection, ref _tidsperiodeDiagnoseEnum);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.TidsfestetHendelse TidsfestetHendelse {
            // Reading never adds an element, so this works as a presence check.
            get {
                // Null when absent; no default is created.
                return this.__TidsfestetHendelse;
            }
            // The caller's instance is stored as given, with no copy or type conversion.
            set {
                // Assigning null drops the TidsfestetHendelse element.
                this.__TidsfestetHendelse = value;
            }
        }
    }
}
