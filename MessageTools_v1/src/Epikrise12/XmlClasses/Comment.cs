/*
 * Comment carries a CS heading, a free-form result value and a list of CV text codes for
 * XmlSerializer. Code reaches the text codes through TextCodeCollection, typed as a plain
 * ArrayList, and walks them through TextCodeEnumerator. Both of those are XmlIgnore, so only the
 * public fields shape the XML.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses {
    using System.Xml.Serialization;
    using System.Xml;
    using System.Collections;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Comment", IsNullable=false)]
    public class Comment : ITextCodeCollectionParent {
        
        private System.Collections.IEnumerator _textCodeEnum;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Heading", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Heading;

        /// <summary>
        /// Typed as object and given no Type in the attribute, so what the serializer can write
        /// here depends on the runtime type stored in it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TextResultValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public object __TextResultValue;

        /// <summary>
        /// Each CV is written as its own TextCode element under Comment, with no wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="TextCode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CVCollection __TextCodeCollection;
        
        /// <summary>
        /// The getter hands back the serialized CVCollection itself as an ArrayList, so changes
        /// made through it show in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.ArrayList TextCodeCollection {
            get {
                return this.__TextCodeCollection;
            }
            set {
                // Does not assign value directly. It passes value, together with the backing field
                // by ref, to CollectionHelper.Copy with CVCollection as the type argument, so the
                // field may end up holding a different object than the one passed in.
                Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<CVCollection>(value, ref this.__TextCodeCollection);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.IEnumerator TextCodeEnumerator {
            get {
                // Uses the field rather than the property, with _textCodeEnum as the helper's ref
                // slot.
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.__TextCodeCollection, ref this._textCodeEnum);
            }
        }
    }
}
