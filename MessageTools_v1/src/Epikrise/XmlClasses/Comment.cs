/*
 * Maps the Comment element: a CS Heading, a TextResultValue of open type and a repeated TextCode
 * list of CV items. For ITextCodeCollectionParent, the list is exposed as an ArrayList-typed
 * property whose setter copies through Tools.CollectionHelper instead of assigning. An enumerator
 * property walks the backing field.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="Comment", IsNullable=false)]
    [System.Serializable()]
    public class Comment : ITextCodeCollectionParent
    {
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Heading", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Heading;
        /// <summary>
        /// Declared as object with no Type given, so the value read back may be of any runtime
        /// type, and callers must check it before casting.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TextResultValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public object __TextResultValue;
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="TextCode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CVCollection __TextCodeCollection;
        private IEnumerator _textCodeEnum;

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.ArrayList TextCodeCollection
        {
            get
            {
                // Returns the CVCollection field through an ArrayList-typed property. This
                // compiles only because CVCollection converts implicitly to ArrayList.
                return this.__TextCodeCollection;
            }
            set
            {
                // The incoming value is not stored directly. It goes to CollectionHelper.Copy
                // together with the field by ref, so the helper decides what ends up in
                // __TextCodeCollection, and later changes to the caller's ArrayList need not
                // appear here.
                Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref __TextCodeCollection);
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator TextCodeEnumerator
        {
            get
            {
                // Reads the backing field directly and lets the helper set _textCodeEnum through
                // the ref parameter.
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__TextCodeCollection, ref _textCodeEnum);
            }
        }
    }
}
