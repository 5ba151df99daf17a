/*
 * Gives typed access to one cpp-cpa-2_0 element whose children are a protocol element, a list of
 * encryption algorithm elements and a security details reference. Static setup runs once per type:
 * a dictionary from child name to CLR type, then a sequence content model of the same three names.
 * The runtime queries both through the explicit IXMetaData members. Child access goes through the
 * inherited element helpers, and persistence and copying are delegated to XTypedServices.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Diagnostics;
using Xml.Schema.Linq;

namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    public class SenderDigitalEnvelope : XTypedElement, IXMetaData {

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private XTypedList<EncryptionAlgorithm> EncryptionAlgorithmField;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Returns null for a null element, which lets callers convert a missing child without
        /// checking first.
        /// </summary>
        public static explicit operator SenderDigitalEnvelope(XElement xe) {
            return ((xe == null) ? null : XTypedServices.ToXTypedElement<SenderDigitalEnvelope>(xe, LinqToXsdTypeManager.Instance));
        }

        static SenderDigitalEnvelope() {
            // Runs once before the type is first used. The content model fixes the child order as
            // protocol, algorithm, then security details reference.
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("DigitalEnvelopeProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new NamedContentModelEntity(XName.Get("EncryptionAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new NamedContentModelEntity(XName.Get("EncryptionSecurityDetailsRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }


        public SenderDigitalEnvelope() {
        }


        public protocoltype DigitalEnvelopeProtocol {
            get {
                // Finds the child element by name and converts it with the protocoltype
                // conversion.
                XElement xe = Element(XName.Get("DigitalEnvelopeProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((protocoltype)(xe));
            }
            set {
                SetElement(XName.Get("DigitalEnvelopeProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }

        public IList<EncryptionAlgorithm> EncryptionAlgorithm {
            get {
                // The first read creates the list, so callers always get a list back, even if it
                // is empty.
                if ((this.EncryptionAlgorithmField == null)) {
                    this.EncryptionAlgorithmField = new XTypedList<EncryptionAlgorithm>(this, LinqToXsdTypeManager.Instance, XName.Get("EncryptionAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.EncryptionAlgorithmField;
            }
            set {
                // Assigning null only clears the cache. A non-null value initializes a new list
                // when none exists; otherwise SetList overwrites the current one.
                if ((value == null)) {
                    this.EncryptionAlgorithmField = null;
                }
                else {
                    if ((this.EncryptionAlgorithmField == null)) {
                        this.EncryptionAlgorithmField = XTypedList<EncryptionAlgorithm>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("EncryptionAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        XTypedServices.SetList(this.EncryptionAlgorithmField, value);
                    }
                }
            }
        }

        public SecurityDetailsReftype EncryptionSecurityDetailsRef {
            get {
                // Reads the child element and converts it with the SecurityDetailsReftype
                // conversion.
                XElement xe = Element(XName.Get("EncryptionSecurityDetailsRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((SecurityDetailsReftype)(xe));
            }
            set {
                SetElement(XName.Get("EncryptionSecurityDetailsRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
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
                // The runtime uses this as the element's name in the schema namespace.
                return XName.Get("SenderDigitalEnvelope", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // States that this class maps a schema element, not a named type.
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile) {
            // Writes the untyped element; the TextWriter and XmlWriter overloads do the same with
            // other targets.
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static SenderDigitalEnvelope Load(string xmlFile) {
            // Load takes a file path and Parse takes XML text; both yield this typed class.
            return XTypedServices.Load<SenderDigitalEnvelope>(xmlFile);
        }

        public static SenderDigitalEnvelope Parse(string xml) {
            return XTypedServices.Parse<SenderDigitalEnvelope>(xml);
        }

        public override XTypedElement Clone() {
            // Deep copy made through XTypedServices, which keeps the SenderDigitalEnvelope type.
            return XTypedServices.CloneXTypedElement<SenderDigitalEnvelope>(this);
        }

        private static void BuildElementDictionary() {
            // Three entries, keyed by the same names as the content model; Add throws if a name is
            // repeated.
            localElementDictionary.Add(XName.Get("DigitalEnvelopeProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(protocoltype));
            localElementDictionary.Add(XName.Get("EncryptionAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(EncryptionAlgorithm));
            localElementDictionary.Add(XName.Get("EncryptionSecurityDetailsRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(SecurityDetailsReftype));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
