/*
 * Serializes a health-care person: a name, an Id string, a TypeId of type CS and a flat list of
 * AdditionalId entries. AdditionalIdCollection wraps the list for IAdditionalIdCollectionParent.
 * AdditionalIdEnumerator creates an enumerator on the first read that finds a list and keeps it in
 * a private field for later reads.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlRootAttribute(ElementName = "HCPerson", IsNullable = false)]
    [System.SerializableAttribute()]
    public class HCPerson : IAdditionalIdCollectionParent
    {

        /// <summary>
        /// Private, so it is not serialized. It holds the one enumerator handed out by
        /// AdditionalIdEnumerator.
        /// </summary>
        private System.Collections.IEnumerator _additionalIdEnumerator;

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
        /// Each entry becomes its own AdditionalId element directly under HCPerson.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(AdditionalId), ElementName = "AdditionalId", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public AdditionalIdCollection __AdditionalIdCollection;

        [System.Xml.Serialization.XmlIgnore()]
        public AdditionalIdCollection AdditionalIdCollection
        {
            get { return __AdditionalIdCollection; }
            // Assigns the serialized field directly, so the XML written next reflects the new
            // list.
            set { __AdditionalIdCollection = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator AdditionalIdEnumerator
        {
            get
            {
                // A null list returns null before the cache is checked, so nothing is created or
                // stored.
                if (__AdditionalIdCollection == null)
                    return null;

                if (_additionalIdEnumerator == null)
                {
                    _additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
                }

                // Successive reads share this instance and its position. Two loops over it in a
                // row therefore see the second one start where the first stopped.
                return _additionalIdEnumerator;
            }
        }
    }
}
