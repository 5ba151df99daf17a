/*
 * Holds seven byte arrays for XML serialization, each written as a namespace-qualified element
 * whose text is the base64 form of the bytes. XmlSerializer reads and writes the public
 * double-underscore fields directly, following their XmlElement attributes. The properties with
 * the same names are marked XmlIgnore and only pass values through to those fields, so each value
 * appears once in the XML. A null field is left out of the output, and an element missing on input
 * leaves its field null. Nothing here checks sizes, presence or how the values relate; that is
 * left to callers.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.Xml;
    
    
    /// <summary>
    /// Serializable permits runtime serialization of instances, and XmlType fixes the schema type
    /// name to DSAKeyValueType whatever the C# class is called.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="DSAKeyValueType")]
    public class DSAKeyValueType {
        #region Private Members
        /// <summary>
        /// EditorBrowsable Advanced hides these raw fields from code completion in editors set to
        /// hide advanced members. The fields must stay public, because XmlSerializer ignores
        /// non-public fields.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="P", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        public byte[] __P;

        /// <summary>
        /// Element names are case-sensitive, so changing ElementName, even only to lower case,
        /// would stop existing XML with a Q element from filling this field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Q", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] __Q;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="G", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        public byte[] __G;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Y", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        public byte[] __Y;

        /// <summary>
        /// J, Seed and PgenCounter use the same mapping. With IsNullable=false no xsi:nil
        /// placeholder is written when one of them is null; the element is simply left out.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="J", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        public byte[] __J;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Seed", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        public byte[] __Seed;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PgenCounter", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        public byte[] __PgenCounter;
        #endregion

        #region Accessors
        /// <summary>
        /// XmlIgnore keeps the serializer from writing this property as a second P element next to
        /// the field it wraps. The getter returns the stored array itself, not a copy, so changes
        /// to its bytes show in the next serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public byte[] P {
            get {
                return __P;
            }
            set {
                __P = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public byte[] Q {
            get {
                return __Q;
            }
            set {
                __Q = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public byte[] G {
            get {
                return __G;
            }
            set {
                __G = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public byte[] Y {
            get {
                return __Y;
            }
            set {
                __Y = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public byte[] J {
            get {
                return __J;
            }
            set {
                __J = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public byte[] Seed {
            get {
                return __Seed;
            }
            set {
                __Seed = value;
            }
        }

        /// <summary>
        /// Setting any of these properties to null removes that element from the next serialized
        /// output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public byte[] PgenCounter {
            get {
                return __PgenCounter;
            }
            set {
                __PgenCounter = value;
            }
        }
        #endregion

        #region Functions
        #endregion
    }
}
