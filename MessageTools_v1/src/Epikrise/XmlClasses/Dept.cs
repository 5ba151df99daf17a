/*
 * Maps the Dept element: a CS Type and TypeId, string Name and Id, and a repeated AdditionalId
 * list. IAdditionalIdCollectionParent is met through AdditionalIdCollection.
 * AdditionalIdEnumerator builds its enumerator itself rather than using Tools.CollectionHelper: it
 * returns null when there is no list, and otherwise creates one enumerator on first use and
 * returns that same object on every later call.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
    using System;
    using System.Collections;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="Dept", IsNullable=false)]
    [System.Serializable()]
    public class Dept : IAdditionalIdCollectionParent
    {
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(string), ElementName="Name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(string), ElementName="Id", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Id;
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="TypeId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __TypeId;
        /// <summary>
        /// Each AdditionalId is written as a separate AdditionalId element, with no wrapper. A null
        /// list writes none and makes the enumerator property return null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(AdditionalId), ElementName="AdditionalId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AdditionalIdCollection __AdditionalIdCollection;
        /// <summary>
        /// Cached by AdditionalIdEnumerator. Nothing in this class clears it.
        /// </summary>
        private IEnumerator _additionalIdEnumerator;

        [System.Xml.Serialization.XmlIgnore()]
        public AdditionalIdCollection AdditionalIdCollection
        {
            get
            {
                return __AdditionalIdCollection;
            }
            // Replaces the list but leaves _additionalIdEnumerator alone. After a swap, the
            // enumerator property keeps returning the one made for the earlier list, if one was
            // already made.
            set
            {
                this.__AdditionalIdCollection = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public IEnumerator AdditionalIdEnumerator
        {
            get
            {
                // A missing list gives null rather than an empty enumerator, so callers must check
                // the result before calling MoveNext.
                if(this.__AdditionalIdCollection == null)
                {
                    return null;
                }
                // initialize the enumerator if we have yet to do so.
                if(_additionalIdEnumerator == null)
                {
                    _additionalIdEnumerator = this.__AdditionalIdCollection.GetEnumerator();
                }

                // Every caller shares this one enumerator, so its position carries over between
                // callers. Once a walk reaches the end, a later call does not start a fresh walk.
                return this._additionalIdEnumerator;
            }
        }
    }
}
