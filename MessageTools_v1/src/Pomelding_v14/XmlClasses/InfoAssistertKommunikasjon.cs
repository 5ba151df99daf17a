/*
 * Wraps a single optional AssistertKommunikasjon element for the
 * IAssistertKommunikasjonSingleParent interface. The property stores and returns the instance as
 * given, with no conversion, and a null value leaves the child element out of the XML.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [XmlRoot(ElementName = "InfoAssistertKommunikasjon", IsNullable = false)]
    [global::System.Serializable()]
    public class InfoAssistertKommunikasjon : IAssistertKommunikasjonSingleParent
    {
        #region Fields
        [XmlElement(Type = typeof(AssistertKommunikasjon), ElementName = "AssistertKommunikasjon", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public AssistertKommunikasjon __AssistertKommunikasjon;
        #endregion

        #region IAssistertKommunikasjonSingleParent members
        [XmlIgnore()]
        public AssistertKommunikasjon AssistertKommunikasjon
        {
            get
            {
                return this.__AssistertKommunikasjon;
            }
            set
            {
                // Only the reference is stored, so later changes to the caller's instance show up
                // here.
                this.__AssistertKommunikasjon = value;
            }
        }
        #endregion
    }

}
