/*
 * Dept models a department for XmlSerializer: a CS Type, a Name and an Id as strings, a CS TypeId
 * and repeated AdditionalId entries. Unlike the other classes here, its AdditionalIdEnumerator
 * does the enumerator caching inline instead of calling CollectionHelper. The first read that
 * finds a list creates one enumerator, and every later read returns that same object.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses {
    using System.Xml.Serialization;
    using System.Xml;
    using System.Collections;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Dept", IsNullable=false)]
    public class Dept : IAdditionalIdCollectionParent {
        
        /// <summary>
        /// Cache for AdditionalIdEnumerator. Once set, nothing in this class clears it.
        /// </summary>
        private System.Collections.IEnumerator _additionalIdEnumerator;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="Name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;

        /// <summary>
        /// Id is a plain string here, while TypeId below is a CS code.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Id", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Id;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="TypeId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __TypeId;

        /// <summary>
        /// Each AdditionalId is written as its own element directly under Dept.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(AdditionalId), ElementName="AdditionalId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AdditionalIdCollection __AdditionalIdCollection;
        
        /// <summary>
        /// Swapping the list here leaves _additionalIdEnumerator untouched, so an enumerator
        /// created earlier still walks the old list.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AdditionalIdCollection AdditionalIdCollection {
            get {
                return this.__AdditionalIdCollection;
            }
            set {
                this.__AdditionalIdCollection = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.IEnumerator AdditionalIdEnumerator {
            get {
                // No list means no enumerator: the property returns null rather than an empty one,
                // and nothing is cached.
                if ((this.__AdditionalIdCollection == null)) {
                    return null;
                }
                // Created only on the first read that finds a list. For example, reading the
                // property twice and calling MoveNext once after each read advances the same
                // enumerator to the second item, rather than visiting the first item twice.
                if ((this._additionalIdEnumerator == null)) {
                    this._additionalIdEnumerator = this.__AdditionalIdCollection.GetEnumerator();
                }
                // Every caller shares this one object, including where it currently stands in the
                // list.
                return this._additionalIdEnumerator;
            }
        }
    }
}
