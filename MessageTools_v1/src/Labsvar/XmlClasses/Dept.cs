/*
 * Maps a Dept element to a CS-typed Type, a string Name and Id, a CS-typed TypeId and a repeated
 * AdditionalId list. XmlSerializer works on the public fields. The list is also exposed through a
 * pass-through property and through an enumerator that is created on first use, cached and shared.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses {
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using System.Collections;
    using System.Xml;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Dept", IsNullable=false)]
    public class Dept: IAdditionalIdCollectionParent {
        #region Private Members
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Type", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;

        /// <summary>
        /// Name and Id are stored as free text, with no parsing or format check.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Name", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Id", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Id;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="TypeId", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __TypeId;

        /// <summary>
        /// The list is flattened. Every AdditionalId element on input becomes one AdditionalId
        /// entry, and each entry is written back as a sibling element in list order.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(AdditionalId), ElementName="AdditionalId", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AdditionalIdCollection __AdditionalIdCollection;
        #endregion

        #region Accessors
        [System.Xml.Serialization.XmlIgnore()]
        public AdditionalIdCollection AdditionalIdCollection {
            get {
                return __AdditionalIdCollection;
            }
            set {
                __AdditionalIdCollection = value;
            }
        }
        
        /// <summary>
        /// Cached enumerator reused by every later read of AdditionalIdEnumerator. The
        /// AdditionalIdCollection setter does not clear it, so after a new list is assigned it
        /// still walks the list it was built from.
        /// </summary>
        private System.Collections.IEnumerator _additionalIdEnumerator=null;
        /// <summary>
        /// Returns null if there is no list. Once created, the same enumerator is returned on each
        /// call, so a loop that runs it to the end leaves later callers at the end, where MoveNext
        /// returns false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator AdditionalIdEnumerator {
            get {
                if ((null == __AdditionalIdCollection)) {
                    return null;
                }
                if ((null == _additionalIdEnumerator)) {
                    _additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
                }
                return _additionalIdEnumerator;
            }
        }
        #endregion

        #region Functions
        #endregion
    }
}
