/*
 * Maps a ReasonAsText XML element: a Heading serialized as CS, a free TextResultValue and repeated
 * TextCode items serialized as CV. TextCodeCollection exposes the code list as an ArrayList.
 * TextCodeEnumerator walks that list through CollectionHelper and caches its enumerator in
 * _textCodeEnum.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses {
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;

    using System.ComponentModel;
    using System;


    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="ReasonAsText", IsNullable=false)]
    public class ReasonAsText: ITextCodeCollectionParent {

        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Heading", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Heading;
        
        /// <summary>
        /// The field is typed object and the attribute names no type, so XmlSerializer writes an
        /// xsi:type attribute naming the runtime type of whatever is stored.
        /// </summary>
        [XmlElement(ElementName="TextResultValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public object __TextResultValue;
        
        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="TextCode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CVCollection __TextCodeCollection;

        /// <summary>
        /// The getter returns the CVCollection itself, typed as ArrayList. The setter does not
        /// store value directly: it passes value, with the field by reference, to
        /// CollectionHelper.Copy&lt;CVCollection&gt;, which decides what the field ends up holding.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.ArrayList TextCodeCollection {
            get {
                return __TextCodeCollection;
            }
            set {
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
