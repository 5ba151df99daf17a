/*
 * Holds at most one assisted-communication element and exposes it through the single-parent
 * interface as a plain get and set of the field, with no conversion or flag.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "InfoAssistertKommunikasjon", IsNullable=false)]
    public class InfoAssistertKommunikasjon : IAssistertKommunikasjonSingleParent {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(AssistertKommunikasjon), ElementName="AssistertKommunikasjon", IsNullable = false)]
        public AssistertKommunikasjon __AssistertKommunikasjon;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.AssistertKommunikasjon AssistertKommunikasjon {
            get {
                return this.__AssistertKommunikasjon;
            }
            set {
                // Stores the reference itself, so later changes to the passed object show in the
                // output. A null value leaves the element out.
                this.__AssistertKommunikasjon = value;
            }
        }
    }
}
