/*
 * Serializes a comment as a heading of type CS, a free-text value and a list of coded comments of
 * type CV. The list can be reached through the raw field or through an ArrayList-typed property
 * whose setter goes through CollectionHelper.Copy. The enumerator property keeps its state in a
 * private field between reads.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using System.ComponentModel;

    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Comment", IsNullable = false)]
    [System.SerializableAttribute()]
    public class Comment
    {

        private System.Collections.IEnumerator _codedCommentEnum;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "Heading", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public CS __Heading;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "TextResultValue", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
        public string __TextResultValue;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName = "CodedComment", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public CVCollection __CodedCommentCollection;

        /// <summary>
        /// Declared as ArrayList while the field is CVCollection, so the getter depends on
        /// CVCollection converting implicitly to ArrayList. Callers see only ArrayList members.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.ArrayList CodedCommentCollection
        {
            get { return __CodedCommentCollection; }
            // Any ArrayList can be passed in. It goes to CollectionHelper.Copy with the field by
            // ref, which lets the helper assign a new CVCollection to the field.
            set { CollectionHelper.Copy<CVCollection>(value, ref __CodedCommentCollection); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator CodedCommentEnumerator
        {
            // Reads the field directly rather than the ArrayList property. Both refer to the same
            // object.
            get { return CollectionHelper.GetEnumerator(__CodedCommentCollection, ref _codedCommentEnum); }
        }
    }
}
