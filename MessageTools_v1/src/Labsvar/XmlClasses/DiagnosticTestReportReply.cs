/*
 * Defines XmlSerializer classes for comment and structured-information parts of a report reply.
 * DiagComment pairs a concept with modifiers, each Modifier has a name and values, and
 * StructuredInfo has a type plus any mix of text, integer, physical, coded and boolean entries.
 * Each member is a public field written as a namespace-qualified child element. Because Type names
 * the item class, collection fields become repeated elements with no wrapper. IsNullable=false
 * leaves null fields out instead of writing xsi:nil, and EditorBrowsable Advanced hides the
 * double-underscore fields from normal IntelliSense lists.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    [Serializable()]
    [XmlRoot(ElementName="DiagComment", IsNullable=false)]
    public class DiagComment
    {
        [XmlElement(Type=typeof(Kith.XmlClasses.CV), ElementName="Concept", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Kith.XmlClasses.CV __Concept;
        [XmlElement(Type=typeof(Modifier), ElementName="Modifier", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ModifierCollection __ModifierCollection;
    }
    [Serializable()]
    [XmlRoot(ElementName="Modifier", IsNullable=false)]
    public class Modifier
    {
        [XmlElement(Type=typeof(Kith.XmlClasses.CS), ElementName="Name", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Kith.XmlClasses.CS __Name;
        /// <summary>
        /// Type names the item class CV while the field is a CVCollection, so each value is written
        /// as its own Value element.
        /// </summary>
        [XmlElement(Type=typeof(Kith.XmlClasses.CV), ElementName="Value", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CVCollection __ValueCollection;
    }
    [Serializable()]
    [XmlRoot(ElementName="StructuredInfo", IsNullable=false)]
    public class StructuredInfo
    {
        [XmlElement(Type=typeof(Kith.XmlClasses.CS), ElementName="Type", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Kith.XmlClasses.CS __Type;
        /// <summary>
        /// Each collection is written as its own run of repeated elements, in declaration order:
        /// every TextInfo first, then IntegerInfo, PhysicalInfo, CodedInfo and BooleanInfo.
        /// </summary>
        [XmlElement(Type=typeof(TextInfo), ElementName="TextInfo", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public TextInfoCollection __TextInfoCollection;
        [XmlElement(Type=typeof(IntegerInfo), ElementName="IntegerInfo", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IntegerInfoCollection __IntegerInfoCollection;
        [XmlElement(Type=typeof(PhysicalInfo), ElementName="PhysicalInfo", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public PhysicalInfoCollection __PhysicalInfoCollection;
        [XmlElement(Type=typeof(CodedInfo), ElementName="CodedInfo", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CodedInfoCollection __CodedInfoCollection;
        [XmlElement(Type=typeof(BooleanInfo), ElementName="BooleanInfo", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public BooleanInfoCollection __BooleanInfoCollection;
    }
    [Serializable()]
    [XmlRoot(ElementName="TextInfo", IsNullable=false)]
    public class TextInfo
    {
        [XmlElement(Type=typeof(string), ElementName="Text", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.String __Text;
    }
    [Serializable()]
    [XmlRoot(ElementName="IntegerInfo", IsNullable=false)]
    public class IntegerInfo
    {
        /// <summary>
        /// Mapped as a string with DataType integer, so the value is not limited to the range of
        /// int or long, and callers parse it themselves.
        /// </summary>
        [XmlElement(Type=typeof(string), ElementName="Integer", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.String __Integer;
    }
    [Serializable()]
    [XmlRoot(ElementName="PhysicalInfo", IsNullable=false)]
    public class PhysicalInfo
    {
        [XmlElement(Type=typeof(Kith.XmlClasses.PQ), ElementName="Quantity", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Kith.XmlClasses.PQ __Quantity;
    }
    [Serializable()]
    [XmlRoot(ElementName="CodedInfo", IsNullable=false)]
    public class CodedInfo
    {
        [XmlElement(Type=typeof(Kith.XmlClasses.CS), ElementName="Code", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Kith.XmlClasses.CS __Code;
    }
    [Serializable()]
    [XmlRoot(ElementName="BooleanInfo", IsNullable=false)]
    public class BooleanInfo
    {
        [XmlElement(Type=typeof(Kith.XmlClasses.BL), ElementName="Flag", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Kith.XmlClasses.BL __Flag;
    }
}
