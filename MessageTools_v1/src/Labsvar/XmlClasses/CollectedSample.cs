/*
 * Maps a CollectedSample element to public fields: a TS-typed CollectedDate, two free-text strings
 * and a repeated list of CV items under CollectorCommentCoded. XmlSerializer reads and writes the
 * fields. The list has a wrapper property and a cached enumerator, while the other values are used
 * through their fields directly.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses {
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using System.Collections;
    using System.Xml;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CollectedSample", IsNullable=false)]
    public class CollectedSample {
        #region Private Members
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="CollectedDate", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __CollectedDate;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="CollectorComment", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __CollectorComment;

        /// <summary>
        /// The field type is CVCollection, but the attribute names CV as the item type. Each
        /// CollectorCommentCoded element therefore maps to one CV entry, and the list is written
        /// flat, one element per entry, without a wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="CollectorCommentCoded", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CVCollection __CollectorCommentCodedCollection;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="Logistics", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Logistics;
        #endregion

        #region Accessors
        [System.Xml.Serialization.XmlIgnore()]
        public CVCollection CollectorCommentCodedCollection {
            get {
                return __CollectorCommentCodedCollection;
            }
            set {
                __CollectorCommentCodedCollection = value;
            }
        }
        
        /// <summary>
        /// Holds the enumerator handed out by CollectorCommentCodedEnumerator; once set, it stays
        /// set for the life of the object.
        /// </summary>
        private System.Collections.IEnumerator _collectorCommentCodedEnumerator=null;
        /// <summary>
        /// Returns null when the list is null. Otherwise it is built on the first call and then
        /// returned unchanged, so all callers share one cursor. Because the null case caches
        /// nothing, a list assigned after an earlier null result gets its enumerator on the next
        /// call.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator CollectorCommentCodedEnumerator {
            get {
                if ((null == __CollectorCommentCodedCollection)) {
                    return null;
                }
                if ((null == _collectorCommentCodedEnumerator)) {
                    _collectorCommentCodedEnumerator = __CollectorCommentCodedCollection.GetEnumerator();
                }
                return _collectorCommentCodedEnumerator;
            }
        }
        #endregion

        #region Functions
        #endregion
    }
}
