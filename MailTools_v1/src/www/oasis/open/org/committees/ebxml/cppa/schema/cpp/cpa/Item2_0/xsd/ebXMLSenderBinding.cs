/*
 * Wraps a cpp-cpa-2_0 element that holds, in order, reliable messaging, persist duration, sender
 * non-repudiation, a sender digital envelope and a list of supported namespaces, plus a version
 * attribute. The static constructor builds the child name-to-type dictionary and then the
 * five-name sequence content model. The IXMetaData members expose both to the Xml.Schema.Linq
 * runtime. Single children are read through explicit conversions and written with SetElement, the
 * list is cached lazily, and the version attribute is parsed and set as xs:string.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Diagnostics;
using Xml.Schema.Linq;

namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    public class ebXMLSenderBinding : XTypedElement, IXMetaData {

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private XTypedList<NamespaceSupported> NamespaceSupportedField;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Null in gives null out; otherwise the element is wrapped through the type manager.
        /// </summary>
        public static explicit operator ebXMLSenderBinding(XElement xe) {
            return ((xe == null) ? null : XTypedServices.ToXTypedElement<ebXMLSenderBinding>(xe, LinqToXsdTypeManager.Instance));
        }

        static ebXMLSenderBinding() {
            // Builds the dictionary before the content model. The model gives the child order:
            // ReliableMessaging, PersistDuration, SenderNonRepudiation, SenderDigitalEnvelope,
            // NamespaceSupported.
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("ReliableMessaging", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new NamedContentModelEntity(XName.Get("PersistDuration", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new NamedContentModelEntity(XName.Get("SenderNonRepudiation", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new NamedContentModelEntity(XName.Get("SenderDigitalEnvelope", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new NamedContentModelEntity(XName.Get("NamespaceSupported", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }


        public ebXMLSenderBinding() {
        }


        public ReliableMessaging ReliableMessaging {
            get {
                // Finds the ReliableMessaging child and converts it with that type's explicit
                // conversion.
                XElement xe = Element(XName.Get("ReliableMessaging", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((ReliableMessaging)(xe));
            }
            set {
                SetElement(XName.Get("ReliableMessaging", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }

        public PersistDuration PersistDuration {
            get {
                XElement xe = Element(XName.Get("PersistDuration", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // Checks for a missing child itself, so a missing element yields null before any
                // conversion is attempted.
                return ((xe == null) ? null : ((PersistDuration)(xe)));
            }
            set {
                SetElement(XName.Get("PersistDuration", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }

        public SenderNonRepudiation SenderNonRepudiation {
            get {
                // Same lookup-and-convert pattern, here using the SenderNonRepudiation conversion.
                XElement xe = Element(XName.Get("SenderNonRepudiation", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((SenderNonRepudiation)(xe));
            }
            set {
                SetElement(XName.Get("SenderNonRepudiation", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }

        public SenderDigitalEnvelope SenderDigitalEnvelope {
            get {
                // When the child is missing, Element returns null and the SenderDigitalEnvelope
                // conversion turns that into null.
                XElement xe = Element(XName.Get("SenderDigitalEnvelope", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((SenderDigitalEnvelope)(xe));
            }
            set {
                SetElement(XName.Get("SenderDigitalEnvelope", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }

        public IList<NamespaceSupported> NamespaceSupported {
            get {
                // Built on first access, so the getter never returns null; the list is bound to
                // this element and to the NamespaceSupported name.
                if ((this.NamespaceSupportedField == null)) {
                    this.NamespaceSupportedField = new XTypedList<NamespaceSupported>(this, LinqToXsdTypeManager.Instance, XName.Get("NamespaceSupported", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.NamespaceSupportedField;
            }
            set {
                // Null clears only the cached field, and the next read rebuilds it. Otherwise the
                // list is initialized from value, or the existing list is refilled through
                // SetList.
                if ((value == null)) {
                    this.NamespaceSupportedField = null;
                }
                else {
                    if ((this.NamespaceSupportedField == null)) {
                        this.NamespaceSupportedField = XTypedList<NamespaceSupported>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("NamespaceSupported", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        XTypedServices.SetList(this.NamespaceSupportedField, value);
                    }
                }
            }
        }

        public string version {
            get {
                // The attribute name is qualified with the schema namespace, so an attribute
                // called version with no namespace is a different name and is not found here.
                XAttribute attr = Attribute(XName.Get("version", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // Converts the attribute text using the built-in xs:string datatype.
                return XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes the value with the same xs:string datatype that the getter reads with.
                SetAttribute(XName.Get("version", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Element name reported to the runtime, qualified with the schema namespace.
                return XName.Get("ebXMLSenderBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Reports that this class comes from a schema element.
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // Returns the same type manager singleton that the conversions and lists use.
                return LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile) {
            // Saves the untyped element; the other two overloads differ only in the output target.
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static ebXMLSenderBinding Load(string xmlFile) {
            // Load reads from a file and Parse reads from a string, each returning an
            // ebXMLSenderBinding.
            return XTypedServices.Load<ebXMLSenderBinding>(xmlFile);
        }

        public static ebXMLSenderBinding Parse(string xml) {
            return XTypedServices.Parse<ebXMLSenderBinding>(xml);
        }

        public override XTypedElement Clone() {
            // Copies through XTypedServices so the clone keeps this class.
            return XTypedServices.CloneXTypedElement<ebXMLSenderBinding>(this);
        }

        private static void BuildElementDictionary() {
            // One entry per child name in the content model, mapped to the CLR type that wraps it.
            localElementDictionary.Add(XName.Get("ReliableMessaging", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(ReliableMessaging));
            localElementDictionary.Add(XName.Get("PersistDuration", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(PersistDuration));
            localElementDictionary.Add(XName.Get("SenderNonRepudiation", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(SenderNonRepudiation));
            localElementDictionary.Add(XName.Get("SenderDigitalEnvelope", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(SenderDigitalEnvelope));
            localElementDictionary.Add(XName.Get("NamespaceSupported", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(NamespaceSupported));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the sequence model that the static constructor built.
            return contentModel;
        }
    }
}
