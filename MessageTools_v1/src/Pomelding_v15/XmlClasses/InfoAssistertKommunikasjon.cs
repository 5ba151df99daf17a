/*
 * Wraps one optional AssistertKommunikasjon element for XmlSerializer. The public
 * double-underscore field is what gets serialized, and the same-named property, marked XmlIgnore,
 * gives plain get and set access to that field. A null field leaves the element out of the written
 * XML.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses {
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

    /// <remarks/>
	[System.Xml.Serialization.XmlRootAttribute("InfoAssistertKommunikasjon", IsNullable=false)]
	[System.Serializable()]
    public class InfoAssistertKommunikasjon
        : IAssistertKommunikasjonSingleParent {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(AssistertKommunikasjon), ElementName="AssistertKommunikasjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.AssistertKommunikasjon __AssistertKommunikasjon;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.AssistertKommunikasjon AssistertKommunikasjon {
            // Returns null when absent; no default object is created, so the element is omitted.
            get {
                // Reading never marks or creates anything, so this can be tested for null without
                // changing the output.
                return this.__AssistertKommunikasjon;
            }
            // No conversion or copying happens here; the caller's instance becomes the serialized
            // child.
            set {
                // Assigning null removes the AssistertKommunikasjon element from the output.
                this.__AssistertKommunikasjon = value;
            }
        }
    }
}
