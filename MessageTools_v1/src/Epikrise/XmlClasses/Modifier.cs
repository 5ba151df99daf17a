/*
 * Maps a Modifier XML element with one Name element and any number of repeated Value elements,
 * each item serialized as CV. ValueCollection is an XmlIgnore view over the same __ValueCollection
 * field. ValueEnum walks that collection through CollectionHelper and keeps its enumerator in
 * _valueEnum between reads.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses {
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;

    using System.ComponentModel;
    using System;
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Modifier", IsNullable=false)]
    public class Modifier {
        
        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Name;
        
        /// <summary>
        /// There is no wrapper element: each item in the collection becomes its own Value element,
        /// and a null collection writes none.
        /// </summary>
        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="Value", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CVCollection __ValueCollection;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IEnumerator ValueEnum {
			get {
				// Reads through the ValueCollection property instead of the field, but both yield
				// the same object, so the helper sees the same collection either way.
				return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(ValueCollection, ref _valueEnum); 
			}
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CVCollection ValueCollection {
            get {
                return __ValueCollection;
            }
            set {
                __ValueCollection = value;
            }
        }

        private IEnumerator _valueEnum;
    }
}
