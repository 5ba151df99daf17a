/*
 * Maps an element with an Id attribute and a run of SignatureProperty children, and lets callers
 * use the object itself as a list of those properties. Each list-style member reaches the items
 * through the SignaturePropertyCollection property. That property creates an empty collection when
 * the field is null, so none of these calls sees a null collection. XmlSerializer writes only the
 * fields; the wrappers, indexer and Count are kept out of the XML.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    using System.Xml.Serialization;
    using System.Xml;
    using System.Collections;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SignaturePropertiesType")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class SignaturePropertiesType
    {
        
        /// <summary>
        /// Unqualified ID-typed attribute held as a string; null leaves it out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="ID")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Id;
        
        /// <summary>
        /// Each item becomes one sibling SignatureProperty element in collection order; with
        /// IsNullable false, a null field writes no elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SignatureProperty), ElementName="SignatureProperty", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public SignaturePropertyCollection __SignaturePropertyCollection;
        
        /// <summary>
        /// DispId -4 is the COM enumerator id, so COM clients can iterate the properties with For
        /// Each.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.SignaturePropertyCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Delegates to the collection's Add after the getter has ensured the collection exists.
        /// </summary>
        public SignatureProperty Add(SignatureProperty obj)
        {
            return this.SignaturePropertyCollection.Add(obj);
        }

        /// <summary>
        /// Read-only indexer that passes the index straight to the collection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public SignatureProperty this[int index]
        {
            get
            {
                return this.SignaturePropertyCollection[index];
            }
        }

        /// <summary>
        /// Returns 0 for a new object, after creating the empty collection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int Count
        {
            get
            {
                return this.SignaturePropertyCollection.Count;
            }
        }

        /// <summary>
        /// Empties the collection and keeps the same collection object.
        /// </summary>
        public void Clear()
        {
            this.SignaturePropertyCollection.Clear();
        }
        
        /// <summary>
        /// The item is fetched before removal so it can be returned to the caller.
        /// </summary>
        public SignatureProperty Remove(int index)
        {
            SignatureProperty value = this.SignaturePropertyCollection[index];
            this.SignaturePropertyCollection.Remove(value);
            return value;
        }

        /// <summary>
        /// The cast to ArrayList calls its untyped Remove(object), which accepts any object and
        /// does nothing when the object is not found.
        /// </summary>
        public void Remove(object obj)
        {
            ((System.Collections.ArrayList)(this.SignaturePropertyCollection)).Remove(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Id
        {
            get
            {
                return this.__Id;
            }
            set
            {
                this.__Id = value;
            }
        }

        /// <summary>
        /// Lazily creates the collection on first read; every list-style member above relies on
        /// this.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SignaturePropertyCollection SignaturePropertyCollection
        {
            get
            {
                if ((this.__SignaturePropertyCollection == null))
                {
                    this.__SignaturePropertyCollection = new SignaturePropertyCollection();
                }
                return this.__SignaturePropertyCollection;
            }
            set
            {
                this.__SignaturePropertyCollection = value;
            }
        }
    }
}
