/*
 * Maps a Result XML element shaped like ReasonAsText: a Heading, an untyped TextResultValue and
 * repeated TextCode items. The items are read through an ArrayList-typed TextCodeCollection and
 * through a TextCodeEnumerator that keeps its enumerator in _textCodeEnum by way of
 * CollectionHelper.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses {
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;

    using System.ComponentModel;


    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Result", IsNullable=false)]
    public class Result: ITextCodeCollectionParent {

        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Heading", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Heading;
        
        /// <summary>
        /// Any object may be stored here; XmlSerializer tags the element with xsi:type for the
        /// runtime type, so the output carries the type as well as the value.
        /// </summary>
        [XmlElement(ElementName="TextResultValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public object __TextResultValue;
        
        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="TextCode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CVCollection __TextCodeCollection;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.ArrayList TextCodeCollection {
            get {
                return __TextCodeCollection;
            }
            set {
                // Assignment goes through CollectionHelper.Copy<CVCollection>, with the field
                // passed by reference, instead of a plain store. That helper decides what the
                // field holds afterwards, so read TextCodeCollection back instead of relying on
                // the list that was passed in.
                Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<CVCollection>(value, ref __TextCodeCollection);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IEnumerator TextCodeEnumerator {
			get {
				return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__TextCodeCollection, ref _textCodeEnum);
			}
        }
	
		private IEnumerator _textCodeEnum;
	}
}
