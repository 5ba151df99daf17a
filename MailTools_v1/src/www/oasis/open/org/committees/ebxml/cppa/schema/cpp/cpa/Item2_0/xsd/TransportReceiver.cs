namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using System;
    using System.Diagnostics;
    using System.Xml;
    using System.IO;
    
    
    /// <summary>
    ///Row of transport data necessary to send messages to an endpoint
    ///</summary>
    public class TransportReceiver :XTypedElement, IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<AccessAuthentication> AccessAuthenticationField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Endpoint> EndpointField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// A null element maps to a null wrapper instead of throwing, so optional child elements
        /// can be read without a prior check.
        /// </summary>
        public static explicit operator TransportReceiver(XElement xe) {
            if (xe == null) {
                return default(TransportReceiver);
            }
            return XTypedServices.ToXTypedElement<TransportReceiver>(xe, LinqToXsdTypeManager.Instance as ILinqToXsdTypeManager);
        }
        
        /// <summary>
        /// The dictionary is created before BuildElementDictionary runs, since that method adds to
        /// it and would fail on a null field.
        /// </summary>
        static TransportReceiver() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The sequence fixes the schema order of the child elements: TransportProtocol,
            // AccessAuthentication, Endpoint, TransportServerSecurity. Reordering these entries
            // changes where SetElement inserts new children.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                    new NamedContentModelEntity(XName.Get("TransportProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                    new NamedContentModelEntity(XName.Get("AccessAuthentication", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                    new NamedContentModelEntity(XName.Get("Endpoint", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                    new NamedContentModelEntity(XName.Get("TransportServerSecurity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }
        
        public TransportReceiver() {
        }
        
        public protocoltype TransportProtocol {
            get {
                // Element returns null when no TransportProtocol child exists, and the explicit
                // conversion then yields null rather than an empty protocol.
                XElement xe = (XElement)Element(XName.Get("TransportProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((protocoltype)(xe));
            }
            set {
                // The element is written at the slot the content model gives it, not appended at
                // the end.
                SetElement(XName.Get("TransportProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        ///Values assigned by the sender to "sign" the packaging of the message transport
        ///on the wire. E.g. in an X.509 dialect the authentication might contain the
        ///X.509 chain that the receiver is to use to verify the HTTP packaging
        ///Used when BusinessMessageStandard directly supports transport independence.
        ///Otherwise use the wrapper MSH
        ///Contains a token value separated by a delimiter of whitespace.
        ///Meaning is defined separately for each dialect
        ///
        ///Possible values might not be known, in which case AccessAuthenticationField will be empty
        ///</summary>
        public System.Collections.Generic.IList<AccessAuthentication> AccessAuthentication {
            get {
                // The list is built lazily on first read and stays bound to this element, so later
                // edits to it change the XML directly.
                if ((AccessAuthenticationField == null)) {
                    // Each item is checked and written as an NMTOKEN, so a value with inner
                    // whitespace does not fit this list.
                    AccessAuthenticationField = new XSimpleList<AccessAuthentication>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype, XName.Get("AccessAuthentication", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return AccessAuthenticationField;
            }
            set {
                // Setting null only drops the cached wrapper; a later read builds a fresh list
                // over the same XML.
                if ((value == null)) {
                    AccessAuthenticationField = null;
                }
                else if ((AccessAuthenticationField == null)) {
                    AccessAuthenticationField = XSimpleList<AccessAuthentication>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype, value, XName.Get("AccessAuthentication", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                else {
                    XTypedServices.SetList(AccessAuthenticationField, value);
                }
            }
        }
        
        /// <summary>
        ///Default return address of where to send whatever is inside the packaging.
        ///Used when BusinessMessageStandard directly supports transport independence.
        ///Otherwise use the wrapper MSH
        ///
        ///One or more logical or physical endpoint(s) where messages can be
        ///sent. Physical endpoints in the form of URLs, IP addresses or email
        ///addresses. See the Notes column for each transport in the attached transport
        ///spreadsheet for examples of the endpoint addressing.
        ///</summary>
        public System.Collections.Generic.IList<Endpoint> Endpoint {
            get {
                // The wrapper is created on first use and reads the Endpoint children already
                // present, so an empty element gives an empty list, not null.
                if ((EndpointField == null)) {
                    EndpointField = new XTypedList<Endpoint>(this, LinqToXsdTypeManager.Instance, XName.Get("Endpoint", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return EndpointField;
            }
            set {
                // Assigning null clears only the cached field, the same way as for
                // AccessAuthentication.
                if ((value == null)) {
                    EndpointField = null;
                }
                else if ((EndpointField == null)) {
                    EndpointField = XTypedList<Endpoint>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Endpoint", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                else {
                    XTypedServices.SetList(EndpointField, value);
                }
            }
        }
        
        /// <summary>
        ///Transport layer Server Authentication
        ///</summary>
        public TransportServerSecurity TransportServerSecurity {
            get {
                // Returns null when the TransportServerSecurity child is absent.
                XElement xe = (XElement)Element(XName.Get("TransportServerSecurity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((TransportServerSecurity)(xe));
            }
            set {
                SetElement(XName.Get("TransportServerSecurity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("TransportReceiver", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static TransportReceiver Load(string xmlFile) {
            return XTypedServices.Load<TransportReceiver>(xmlFile);
        }
        
        public static TransportReceiver Parse(string xml) {
            return XTypedServices.Parse<TransportReceiver>(xml);
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Each name maps to the wrapper type used when that child element is read as a typed
        /// object; a duplicate name would throw at type initialization.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("TransportProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(protocoltype));
            localElementDictionary.Add(XName.Get("AccessAuthentication", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(AccessAuthentication));
            localElementDictionary.Add(XName.Get("Endpoint", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(Endpoint));
            localElementDictionary.Add(XName.Get("TransportServerSecurity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(TransportServerSecurity));
        }
        
        /// <summary>
        /// The same static sequence is shared by every instance.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
