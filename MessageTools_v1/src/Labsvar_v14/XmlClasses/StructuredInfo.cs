/*
 * StructuredInfo element: a CV-typed Type plus five collections, each written as repeated
 * TextInfo, IntegerInfo, PhysicalInfo, CodedInfo or BooleanInfo children. Nothing here limits how
 * many of these kinds are filled at once, so one instance can mix several. A null or empty
 * collection writes nothing.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="StructuredInfo", IsNullable=false)]
    [System.SerializableAttribute()]
    public class StructuredInfo {
    
        /// <summary>
        /// Single CV Type; a null value leaves it out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CV), ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CV __Type;
        
        /// <summary>
        /// Each item becomes a separate TextInfo element directly under StructuredInfo. Using
        /// XmlElement rather than XmlArray means there is no wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(TextInfo), ElementName="TextInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TextInfoCollection __TextInfoCollection;
        
        /// <summary>
        /// IntegerInfo items follow the same flat mapping, and each carries its number as text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(IntegerInfo), ElementName="IntegerInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public IntegerInfoCollection __IntegerInfoCollection;
        
        /// <summary>
        /// PhysicalInfo items, each holding a PQ quantity, mapped the same flat way.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(PhysicalInfo), ElementName="PhysicalInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PhysicalInfoCollection __PhysicalInfoCollection;
        
        /// <summary>
        /// CodedInfo items, each wrapping one CV code.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CodedInfo), ElementName="CodedInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CodedInfoCollection __CodedInfoCollection;
        
        /// <summary>
        /// BooleanInfo items, each with a BL Flag whose value still depends on BL's Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BooleanInfo), ElementName="BooleanInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public BooleanInfoCollection __BooleanInfoCollection;
    }
}
