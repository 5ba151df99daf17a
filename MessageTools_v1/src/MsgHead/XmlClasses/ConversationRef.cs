/*
 * Holds the two reference strings of a ConversationRef element, RefToParent and RefToConversation,
 * as public fields that XmlSerializer maps to child elements of those names.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses
{
    using System;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Each element mapping sets IsNullable false, so a field left null is left out of the output
    /// rather than written as a nil element.
    /// </summary>
    [XmlRoot(ElementName = "ConversationRef", IsNullable = false), Serializable]
    public class ConversationRef
    {
        #region Fields

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElement(ElementName = "RefToParent", IsNullable = false, Form = XmlSchemaForm.None, DataType = "string")]
        public string __RefToParent;

        /// <remarks/>
        [XmlElement(ElementName = "RefToConversation", IsNullable = false, Form = XmlSchemaForm.None, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __RefToConversation;
        #endregion
    }
}
