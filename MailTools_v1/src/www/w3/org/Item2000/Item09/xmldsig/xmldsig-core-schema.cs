/*
 * Typed classes for the XML Signature namespace. CryptoBinary cannot be instantiated and only
 * exposes a validator for the built-in base64Binary type. SignatureType maps the child elements
 * SignedInfo, SignatureValue and KeyInfo, a repeatable Object list, and the Id attribute onto
 * properties. Its static constructor builds an element-name-to-class map and a sequence content
 * model once; every instance shares both through IXMetaData.
 */
namespace www.w3.org.Item2000.Item09.xmldsig {
    using System.Diagnostics;
    using System.Xml.Linq;
    using Xml.Schema.Linq;
    
    
    /// <remarks/>
    public sealed class CryptoBinary {
        
        /// <summary>
        /// Validator built on the built-in base64Binary simple type. It is a public static field,
        /// so any code can replace it for all users.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary), null);
        
        /// <summary>
        /// Private constructor: the class exists only to carry TypeDefinition.
        /// </summary>
        private CryptoBinary() {
        }
    }
    
    /// <remarks/>
    public class SignatureType : XTypedElement, IXMetaData {
        
        private const string DsigNamespace = "http://www.w3.org/2000/09/xmldsig#";
        
        /// <summary>
        /// Backing list for the Object property. It is created on first read or on the first
        /// non-null assignment.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Object> ObjectField;
        
        /// <summary>
        /// Shared by all instances; maps each child element name to the class it is typed as.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator SignatureType(XElement xe) {
            if (xe == null) {
                return null;
            }
            return XTypedServices.ToXTypedElement<SignatureType>(xe, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary adds to it, or the first Add
        /// would throw a NullReferenceException. The content model lists the children in the order
        /// SignedInfo, SignatureValue, KeyInfo, Object.
        /// </summary>
        static SignatureType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("SignedInfo", DsigNamespace)),
                new NamedContentModelEntity(XName.Get("SignatureValue", DsigNamespace)),
                new NamedContentModelEntity(XName.Get("KeyInfo", DsigNamespace)),
                new NamedContentModelEntity(XName.Get("Object", DsigNamespace)));
        }
        
        public SignatureType() {
        }
        
        public SignedInfo SignedInfo {
            get {
                // Reads the child with this name. The explicit conversion yields null when the
                // child is absent, so a missing SignedInfo reads as null.
                XElement element = Element(XName.Get("SignedInfo", DsigNamespace));
                return (SignedInfo)element;
            }
            set {
                SetElement(XName.Get("SignedInfo", DsigNamespace), value);
            }
        }
        
        public SignatureValue SignatureValue {
            get {
                XElement element = Element(XName.Get("SignatureValue", DsigNamespace));
                return (SignatureValue)element;
            }
            set {
                SetElement(XName.Get("SignatureValue", DsigNamespace), value);
            }
        }
        
        public KeyInfo KeyInfo {
            get {
                XElement element = Element(XName.Get("KeyInfo", DsigNamespace));
                return (KeyInfo)element;
            }
            set {
                SetElement(XName.Get("KeyInfo", DsigNamespace), value);
            }
        }
        
        /// <summary>
        /// Repeatable Object children, exposed as a list tied to this element and the Object name.
        /// </summary>
        public System.Collections.Generic.IList<Object> Object {
            get {
                if (ObjectField == null) {
                    ObjectField = new XTypedList<Object>(this, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance, XName.Get("Object", DsigNamespace));
                }
                return ObjectField;
            }
            set {
                // A null assignment only clears the cached list, so the next get builds a new list
                // for this element.
                if (value == null) {
                    ObjectField = null;
                    return;
                }
                // With no cached list yet, one is created from the given items. Otherwise the
                // existing list's contents are replaced through SetList.
                if (ObjectField == null) {
                    ObjectField = XTypedList<Object>.Initialize(this, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance, value, XName.Get("Object", DsigNamespace));
                    return;
                }
                XTypedServices.SetList<Object>(ObjectField, value);
            }
        }
        
        /// <summary>
        /// Unqualified Id attribute. It is read and written with the built-in xs:ID datatype.
        /// </summary>
        public string Id {
            get {
                XAttribute attribute = Attribute(XName.Get("Id", ""));
                return XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                SetAttribute(XName.Get("Id", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("SignatureType", DsigNamespace);
            }
        }
        
        /// <summary>
        /// Reported as Fragment rather than Element, unlike Fault and root, which report Element.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<SignatureType>(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run only once; the static
        /// constructor is its only caller.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("SignedInfo", DsigNamespace), typeof(SignedInfo));
            localElementDictionary.Add(XName.Get("SignatureValue", DsigNamespace), typeof(SignatureValue));
            localElementDictionary.Add(XName.Get("KeyInfo", DsigNamespace), typeof(KeyInfo));
            localElementDictionary.Add(XName.Get("Object", DsigNamespace), typeof(Object));
        }
        
        /// <summary>
        /// Returns the shared sequence model built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
