/*
 * Serializes a department: its Type and TypeId as values of type CS, a name, an Id string and a
 * flat list of AdditionalId entries. AdditionalIdEnumerator builds an enumerator over that list on
 * demand and keeps it in a private field. Code that wants the cached enumerator to follow a new
 * list must assign the list through the property, not the public field.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Dept", IsNullable = false)]
    [System.SerializableAttribute()]
    public class Dept : IAdditionalIdCollectionParent
    {
        /// <summary>
        /// Private, so XmlSerializer skips it. Null means no enumerator has been made yet for the
        /// current list.
        /// </summary>
        private System.Collections.IEnumerator _additionalIdEnumerator;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "Type", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public CS __Type;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Name", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
        public string __Name;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Id", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
        public string __Id;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "TypeId", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public CS __TypeId;

        /// <summary>
        /// XmlElement with the item type writes each entry as a separate AdditionalId element
        /// directly under Dept.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(AdditionalId), ElementName = "AdditionalId", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public AdditionalIdCollection __AdditionalIdCollection;

        /// <summary>
        /// The setter replaces the list and starts a new _additionalIdEnumerator.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public AdditionalIdCollection AdditionalIdCollection
        {
            get { return __AdditionalIdCollection; }
            set { __AdditionalIdCollection = value; _additionalIdEnumerator = null; }
        }


        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator AdditionalIdEnumerator
        {
            get
            {
                // A missing list gives a null enumerator and leaves the cache untouched. A list
                // set later therefore gets its own enumerator on the first read after that.
                if (__AdditionalIdCollection == null)
                    return null;

                if (_additionalIdEnumerator == null)
                {
                    _additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
                }

                // Every read returns the same instance, so a caller that moved it to the end finds
                // it exhausted on the next read. A fresh pass needs the list reassigned through
                // the property.
                return _additionalIdEnumerator;
            }
        }
    }
}
