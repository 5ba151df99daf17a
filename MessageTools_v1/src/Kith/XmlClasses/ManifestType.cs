/*
 * Maps an element with an Id attribute and a run of Reference children, and also lets callers
 * treat the object itself as a list of those references. Every list-style member goes through the
 * ReferenceCollection property. Each call therefore creates the collection if the field is still
 * null, then delegates to it. XmlSerializer reads and writes only the fields, while the
 * properties, indexer and Count are kept out of the XML.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    using System.Xml.Serialization;
    using System.Xml;
    using System.Collections;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ManifestType")]
    public class ManifestType
    {
        
        /// <summary>
        /// An unqualified ID-typed attribute held as a string; null leaves it out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="ID")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Id;
        
        /// <summary>
        /// Each Reference item is written as one sibling Reference element directly inside this
        /// element, in collection order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Reference), ElementName="Reference", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public ReferenceCollection __ReferenceCollection;
        
        /// <summary>
        /// DispId -4 is the COM enumerator id, which lets COM clients loop over the references with
        /// For Each; the enumerator comes straight from the collection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.ReferenceCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Returns whatever the collection's Add returns, and creates the collection first if
        /// needed.
        /// </summary>
        public Reference Add(Reference obj)
        {
            return this.ReferenceCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Reference this[int index]
        {
            get
            {
                return this.ReferenceCollection[index];
            }
        }

        /// <summary>
        /// On a fresh object, reading Count creates the empty collection and returns 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int Count
        {
            get
            {
                return this.ReferenceCollection.Count;
            }
        }

        /// <summary>
        /// Clear empties the collection but keeps the same collection object in the field.
        /// </summary>
        public void Clear()
        {
            this.ReferenceCollection.Clear();
        }
        
        /// <summary>
        /// The item is read first so it can still be returned after the collection removes it by
        /// value.
        /// </summary>
        public Reference Remove(int index)
        {
            Reference value = this.ReferenceCollection[index];
            this.ReferenceCollection.Remove(value);
            return value;
        }

        /// <summary>
        /// The cast to ArrayList calls its Remove(object) overload, which accepts any object rather
        /// than only a Reference; ArrayList.Remove does nothing when the object is not in the list.
        /// </summary>
        public void Remove(object obj)
        {
            ((System.Collections.ArrayList)(this.ReferenceCollection)).Remove(obj);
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
        /// Creates and stores an empty collection on first read; every list-style member above
        /// relies on this to avoid a null collection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ReferenceCollection ReferenceCollection
        {
            get
            {
                if ((this.__ReferenceCollection == null))
                {
                    this.__ReferenceCollection = new ReferenceCollection();
                }
                return this.__ReferenceCollection;
            }
            set
            {
                this.__ReferenceCollection = value;
            }
        }
    }
}
