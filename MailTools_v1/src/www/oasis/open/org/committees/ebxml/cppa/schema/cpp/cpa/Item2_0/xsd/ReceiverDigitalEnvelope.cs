/*
 * Wraps one element of the cpp-cpa-2_0 schema namespace as a typed object with three children: a
 * protocol element, a list of encryption algorithm elements and a certificate reference. The
 * static constructor fills a shared name-to-type dictionary and a sequence content model once. The
 * Xml.Schema.Linq runtime then reads both through the IXMetaData members. Properties read and
 * write children of the underlying element, and Save, Load, Parse and Clone hand their work to
 * XTypedServices.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Diagnostics;
using Xml.Schema.Linq;

namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    public class ReceiverDigitalEnvelope : XTypedElement, IXMetaData {

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private XTypedList<EncryptionAlgorithm> EncryptionAlgorithmField;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// A null element gives null rather than a wrapper; any other element is wrapped through
        /// the shared type manager.
        /// </summary>
        public static explicit operator ReceiverDigitalEnvelope(XElement xe) {
            return ((xe == null) ? null : XTypedServices.ToXTypedElement<ReceiverDigitalEnvelope>(xe, LinqToXsdTypeManager.Instance));
        }

        static ReceiverDigitalEnvelope() {
            // The dictionary is built first, then the content model, which lists the three
            // children in sequence: protocol, algorithm, certificate reference.
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("DigitalEnvelopeProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new NamedContentModelEntity(XName.Get("EncryptionAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new NamedContentModelEntity(XName.Get("EncryptionCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }


        public ReceiverDigitalEnvelope() {
        }


        public protocoltype DigitalEnvelopeProtocol {
            get {
                // Looks up the child by its namespaced name and converts it through the
                // protocoltype explicit conversion.
                XElement xe = Element(XName.Get("DigitalEnvelopeProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((protocoltype)(xe));
            }
            set {
                SetElement(XName.Get("DigitalEnvelopeProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }

        public IList<EncryptionAlgorithm> EncryptionAlgorithm {
            get {
                // Created on first read, so this getter never returns null; the list is bound to
                // this element and to the EncryptionAlgorithm name.
                if ((this.EncryptionAlgorithmField == null)) {
                    this.EncryptionAlgorithmField = new XTypedList<EncryptionAlgorithm>(this, LinqToXsdTypeManager.Instance, XName.Get("EncryptionAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.EncryptionAlgorithmField;
            }
            set {
                // Null only drops the cached list, so the next read builds a fresh one. A first
                // non-null assignment builds the list from value, and later ones replace the
                // existing list's contents through SetList.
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

        public CertificateReftype EncryptionCertificateRef {
            get {
                // Same lookup-and-convert pattern as DigitalEnvelopeProtocol, here using the
                // CertificateReftype conversion.
                XElement xe = Element(XName.Get("EncryptionCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((CertificateReftype)(xe));
            }
            set {
                SetElement(XName.Get("EncryptionCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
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
                // Name under which the runtime knows this element, qualified with the schema
                // namespace.
                return XName.Get("ReceiverDigitalEnvelope", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Marks the class as coming from a schema element rather than from a named type.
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
            // Each Save overload writes the untyped XElement that sits behind this wrapper.
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static ReceiverDigitalEnvelope Load(string xmlFile) {
            // Load reads a file and Parse reads a string; both return the result typed as this
            // class.
            return XTypedServices.Load<ReceiverDigitalEnvelope>(xmlFile);
        }

        public static ReceiverDigitalEnvelope Parse(string xml) {
            return XTypedServices.Parse<ReceiverDigitalEnvelope>(xml);
        }

        public override XTypedElement Clone() {
            // Copies through XTypedServices so that the clone is again a ReceiverDigitalEnvelope.
            return XTypedServices.CloneXTypedElement<ReceiverDigitalEnvelope>(this);
        }

        private static void BuildElementDictionary() {
            // Maps each child name to the CLR type used for it. These three names match the
            // entries of the content model.
            localElementDictionary.Add(XName.Get("DigitalEnvelopeProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(protocoltype));
            localElementDictionary.Add(XName.Get("EncryptionAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(EncryptionAlgorithm));
            localElementDictionary.Add(XName.Get("EncryptionCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(CertificateReftype));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
