/*
 * Maps an element that holds a run of Transform children, and lets callers use the object itself
 * as a list of those transforms. Each list-style member reaches the items through the
 * TransformCollection property. That property creates an empty collection when the field is null.
 * XmlSerializer reads and writes only the field, so collection order is the order of the Transform
 * elements in the XML.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    using System.Xml.Serialization;
    using System.Xml;
    using System.Collections;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TransformsType")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class TransformsType
    {
        
        /// <summary>
        /// Each Transform item becomes one sibling Transform element directly inside this element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Transform), ElementName="Transform", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public TransformCollection __TransformCollection;
        
        /// <summary>
        /// DispId -4 is the COM enumerator id, so COM clients can loop over the transforms with For
        /// Each.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.TransformCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Delegates to the collection after the getter has ensured the collection exists.
        /// </summary>
        public Transform Add(Transform obj)
        {
            return this.TransformCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Transform this[int index]
        {
            get
            {
                return this.TransformCollection[index];
            }
        }

        /// <summary>
        /// Returns 0 on a fresh object, having just created the empty collection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int Count
        {
            get
            {
                return this.TransformCollection.Count;
            }
        }

        public void Clear()
        {
            this.TransformCollection.Clear();
        }
        
        /// <summary>
        /// Reads the item first so it can be returned after the collection removes it by value.
        /// </summary>
        public Transform Remove(int index)
        {
            Transform value = this.TransformCollection[index];
            this.TransformCollection.Remove(value);
            return value;
        }

        /// <summary>
        /// The cast to ArrayList calls its untyped Remove(object), which accepts any object and
        /// does nothing when the object is not present.
        /// </summary>
        public void Remove(object obj)
        {
            ((System.Collections.ArrayList)(this.TransformCollection)).Remove(obj);
        }

        /// <summary>
        /// Lazily created on first read; every list-style member above depends on this to avoid a
        /// null collection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TransformCollection TransformCollection
        {
            get
            {
                if ((this.__TransformCollection == null))
                {
                    this.__TransformCollection = new TransformCollection();
                }
                return this.__TransformCollection;
            }
            set
            {
                this.__TransformCollection = value;
            }
        }
    }
}
