using System.Xml.Linq;
using Xml.Schema.Linq;

namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    
    /// <summary>
    ///Identifes which types of certificates can be provided by the server for use on
    ///the transport layer security channel.&#xD;
    /// </summary>
    public class TransportServerSecurity : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<EncryptionAlgorithm> EncryptionAlgorithmField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>Casting an XElement to an XTypedElement.
        ///</summary>
        public static explicit operator TransportServerSecurity(System.Xml.Linq.XElement xe) {
            // A null element maps to a null typed object instead of throwing, so casting the
            // result of Element() for an absent child is allowed.
            if ((xe == null)) {
                return null;
            }
            else {
                return Xml.Schema.Linq.XTypedServices.ToXTypedElement<TransportServerSecurity>(xe, LinqToXsdTypeManager.Instance);
            }
        }
        
        static TransportServerSecurity() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // adds to it directly; reversing the two calls would throw a NullReferenceException
            // inside the static constructor and make the type unusable.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();;
            BuildElementDictionary();
            // The order of entries is the schema sequence order that elements are expected in:
            // TransportSecurityProtocol, ServerCertificateRef, ClientSecurityDetailsRef, then
            // EncryptionAlgorithm. Reordering these changes where SetElement places new children
            // relative to existing ones.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("TransportSecurityProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ServerCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ClientSecurityDetailsRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("EncryptionAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }
        
        public TransportServerSecurity() : 
                base() {
        }
        
        /// <summary>
        ///Encapsulates a schema enumeration list of the transport layer security protocol
        ///supported by the server.
        ///    Allowed values are:
        ///      TLS1.0
        ///      SSL3
        ///    TLS1.0 must include support for ciphersuite TLS_RSA_WITH_3DES_EDE_CBC_SHA.
        ///
        ///    SSL3 must include support for ciphersuite SSL_RSA_WITH_3DES_EDE_CBC_SHA.
        ///&#xD;
        /// </summary>
        public protocoltype TransportSecurityProtocol {
            get {
                System.Xml.Linq.XElement e = Element(XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "TransportSecurityProtocol");
                return ((protocoltype)(e));
            }
            set {
                SetElement((XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "TransportSecurityProtocol"), value);
            }
        }
        
        /// <summary>
        ///Identifies a certificate that is used in the security channel negotiation
        ///process. This certificate must be one of the valid certificates that the server
        ///can support.
        ///
        ///
        ///See section 6.2.2 for a cross-reference discussion on transport layer
        ///security.&#xD;
        /// </summary>
        public CertificateReftype ServerCertificateRef {
            get {
                System.Xml.Linq.XElement e = Element(XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "ServerCertificateRef");
                return ((CertificateReftype)(e));
            }
            set {
                SetElement((XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "ServerCertificateRef"), value);
            }
        }
        
        /// <summary>
        ///Identifies a SecurityDetails element which defines the acceptable Trust Anchors
        ///or CA for a client certificate.  This is used to indicate the CA(s) that the
        ///servers trusts for certificates issued to clients.
        ///
        ///
        ///The server uses this information to instruct the client on which CA&apos;s
        ///certificates to use on the security channel 
        ///
        ///
        ///See section 6.2.2 for a cross-reference discussion on transport layer
        ///security.&#xD;
        /// </summary>
        public SecurityDetailsReftype ClientSecurityDetailsRef {
            get {
                System.Xml.Linq.XElement e = Element(XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "ClientSecurityDetailsRef");
                return ((SecurityDetailsReftype)(e));
            }
            set {
                SetElement((XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "ClientSecurityDetailsRef"), value);
            }
        }
        
        /// <summary>
        ///Encapsulates two set enumerations for encryption algorithms used by the
        ///transport channel security protocol. 
        ///
        ///&quot;rsa-md&quot; if client and server acceptable RSA algorithms to negotiate
        ///a ciphersuite. If any of the ciphersuites needed to negotiate use of this
        ///algorithm are supported this value must be used.
        ///
        ///&quot;dsa&quot; if client and server acceptable DSA signature algorithms to
        ///negotiate a ciphersuite. If any of the ciphersuites needed to negotiate use of
        ///this algorithm are supported, this value must be used.
        ///
        ///See section 6.2.2 for a cross-reference discussion on transport layer
        ///security.&#xD;
        /// </summary>
        public System.Collections.Generic.IList<EncryptionAlgorithm> EncryptionAlgorithm {
            get {
                // The list wrapper is created lazily on first read, so a getter call on an
                // instance with no EncryptionAlgorithm children returns an empty live list rather
                // than null.
                if ((EncryptionAlgorithmField == null)) {
                    EncryptionAlgorithmField = new Xml.Schema.Linq.XTypedList<EncryptionAlgorithm>(this, LinqToXsdTypeManager.Instance, XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "EncryptionAlgorithm");
                }
                return EncryptionAlgorithmField;
            }
            set {
                // Assigning null only drops the cached wrapper; it does not remove existing
                // EncryptionAlgorithm elements from the XML, and the next read builds a fresh
                // wrapper over whatever children remain.
                if ((value == null)) {
                    EncryptionAlgorithmField = null;
                }
                else {
                    if ((EncryptionAlgorithmField == null)) {
                        // With no wrapper yet, Initialize builds one from the supplied items;
                        // otherwise SetList replaces the contents of the existing wrapper so that
                        // references already handed out keep seeing the current children.
                        EncryptionAlgorithmField = Xml.Schema.Linq.XTypedList<EncryptionAlgorithm>.Initialize(this, LinqToXsdTypeManager.Instance, value, (XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "EncryptionAlgorithm"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(EncryptionAlgorithmField, value);
                    }
                }
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("TransportServerSecurity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>Serializes the current instance to the specified file.
        ///</summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>Serializes the current instance to the specified System.IO.TextWriter.
        ///</summary>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>Serializes the current instance to the specified Xml.XmlWriter.
        ///</summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>Deserializes the supplied instance of a file to an instance of TransportServerSecurity.
        ///</summary>
        public static TransportServerSecurity Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<TransportServerSecurity>(xmlFile);
        }
        
        /// <summary>Deserializes the supplied XML document to an instance of TransportServerSecurity.
        ///</summary>
        public static TransportServerSecurity Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<TransportServerSecurity>(xml);
        }
        
        /// <summary>Returns an XML version of this object.
        ///</summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            // Every child name in the content model must have an entry here, with the CLR type
            // used to wrap that child; a name missing from this map is not typed when accessed
            // through the metadata.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("TransportSecurityProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(protocoltype));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ServerCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(CertificateReftype));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ClientSecurityDetailsRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(SecurityDetailsReftype));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("EncryptionAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(EncryptionAlgorithm));
        }
        
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    ///Contains a public key certificate of a client for usage during a transport layer 
    ///secure channel (SSL). &#xD;
    /// </summary>
    public class Certificate : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>Casting an XElement to an XTypedElement.
        ///</summary>
        public static explicit operator Certificate(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            else {
                return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Certificate>(xe, LinqToXsdTypeManager.Instance);
            }
        }
        
        static Certificate() {
            // Created before BuildElementDictionary for the same reason as in the other types:
            // that method writes into this field.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();;
            BuildElementDictionary();
            // The sequence holds one child, KeyInfo, in the XML Digital Signature namespace rather
            // than the CPPA namespace, so lookups for it must use that namespace.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("KeyInfo", "http://www.w3.org/2000/09/xmldsig#"))});
        }
        
        public Certificate() : 
                base() {
        }
        
        /// <summary>
        ///Contains the KeyInfo element (defined in XML Digital Signatures specification)
        ///that contains the client&apos;s public key certificate.
        ///
        ///
        ///The certID attribute is optional. When exchanging this CPA for the purposes of
        ///certificate distribution such that a receiver of the CPA can reference this
        ///certificate by its Certificate reference, the certID is to be specified. It
        ///serves as a unique identifier in the form of an ID for the certificate within
        ///this CPA.&#xD;
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.KeyInfo KeyInfo {
            get {
                System.Xml.Linq.XElement e = Element(XNamespace.Get("http://www.w3.org/2000/09/xmldsig#") + "KeyInfo");
                return ((www.w3.org.Item2000.Item09.xmldsig.KeyInfo)(e));
            }
            set {
                SetElement((XNamespace.Get("http://www.w3.org/2000/09/xmldsig#") + "KeyInfo"), value);
            }
        }
        
        public string certId {
            get {
                // The attribute is looked up in the CPPA namespace, so an unqualified certId
                // attribute in the XML is not found and the getter returns what ParseValue gives
                // for a missing attribute.
                System.Xml.Linq.XAttribute a = Attribute(XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "certId");
                // The value is parsed as an xs:ID, so it must be a valid NCName and is expected to
                // be unique within the document.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                SetAttribute((XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "certId"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Certificate", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>Serializes the current instance to the specified file.
        ///</summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>Serializes the current instance to the specified System.IO.TextWriter.
        ///</summary>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>Serializes the current instance to the specified Xml.XmlWriter.
        ///</summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>Deserializes the supplied instance of a file to an instance of Certificate.
        ///</summary>
        public static Certificate Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Certificate>(xmlFile);
        }
        
        /// <summary>Deserializes the supplied XML document to an instance of Certificate.
        ///</summary>
        public static Certificate Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Certificate>(xml);
        }
        
        /// <summary>Returns an XML version of this object.
        ///</summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            // The mapped type lives in the xmldsig namespace classes, matching the KeyInfo entry
            // in the content model.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("KeyInfo", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.KeyInfo));
        }
        
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    ///The document exchange encapsulates the elements that specifies the properties
    ///related to exchanging business documents. &#xD;
    /// </summary>
    public class DocExchange : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>Casting an XElement to an XTypedElement.
        ///</summary>
        public static explicit operator DocExchange(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            else {
                return Xml.Schema.Linq.XTypedServices.ToXTypedElement<DocExchange>(xe, LinqToXsdTypeManager.Instance);
            }
        }
        
        static DocExchange() {
            // Must be created before BuildElementDictionary fills it.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();;
            BuildElementDictionary();
            // Sender binding precedes receiver binding in the schema sequence; keep this order in
            // step with BuildElementDictionary.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ebXMLSenderBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ebXMLReceiverBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }
        
        public DocExchange() : 
                base() {
        }
        
        public ebXMLSenderBinding ebXMLSenderBinding {
            get {
                System.Xml.Linq.XElement e = Element(XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "ebXMLSenderBinding");
                return ((ebXMLSenderBinding)(e));
            }
            set {
                SetElement((XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "ebXMLSenderBinding"), value);
            }
        }
        
        public ebXMLReceiverBinding ebXMLReceiverBinding {
            get {
                System.Xml.Linq.XElement e = Element(XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "ebXMLReceiverBinding");
                return ((ebXMLReceiverBinding)(e));
            }
            set {
                SetElement((XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "ebXMLReceiverBinding"), value);
            }
        }
        
        public string docExchangeId {
            get {
                // Like certId, docExchangeId is read from a CPPA-namespace attribute and parsed as
                // an xs:ID.
                System.Xml.Linq.XAttribute a = Attribute(XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "docExchangeId");
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                SetAttribute((XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "docExchangeId"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("DocExchange", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>Serializes the current instance to the specified file.
        ///</summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>Serializes the current instance to the specified System.IO.TextWriter.
        ///</summary>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>Serializes the current instance to the specified Xml.XmlWriter.
        ///</summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>Deserializes the supplied instance of a file to an instance of DocExchange.
        ///</summary>
        public static DocExchange Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<DocExchange>(xmlFile);
        }
        
        /// <summary>Deserializes the supplied XML document to an instance of DocExchange.
        ///</summary>
        public static DocExchange Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<DocExchange>(xml);
        }
        
        /// <summary>Returns an XML version of this object.
        ///</summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ebXMLSenderBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(ebXMLSenderBinding));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ebXMLReceiverBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(ebXMLReceiverBinding));
        }
        
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    ///Encapsulates a set of enumeration properties for reliable messaging which must
    ///be adhered to by both parties.  This basically describes how reliable messaging
    ///is to be used (between two parties).
    ///A time value (see dateTime datatype conventions) that indicates a period of
    ///time after which the receiver of CPA can assume the message has failed because
    ///its acknowledgment did not arrive. Each re-send must be done with the same
    ///message id. The value of this variable is the property value of the same name
    ///defined in the ebXML message service specification.
    ///Defines whether ordered delivery of messages is required; if Ture, messages
    ///within a conversation have to be delivered in the exact order as they were sent. 
    /// </summary>
    public class ReliableMessaging : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>Casting an XElement to an XTypedElement.
        ///</summary>
        public static explicit operator ReliableMessaging(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            else {
                return Xml.Schema.Linq.XTypedServices.ToXTypedElement<ReliableMessaging>(xe, LinqToXsdTypeManager.Instance);
            }
        }
        
        static ReliableMessaging() {
            // Must be created before BuildElementDictionary fills it.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();;
            BuildElementDictionary();
            // The sequence is Retries, RetryInterval, MessageOrderSemantics; values set through
            // the properties are placed according to this order.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Retries", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RetryInterval", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("MessageOrderSemantics", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }
        
        public ReliableMessaging() : 
                base() {
        }
        
        /// <summary>
        ///An integer N. This is the maximum number of times a message is re-sent. If
        ///there is no return message (e.g. an acknowledgment) after the receiving
        ///application has waited a certain time value (ref. time-to-acknowledge-
        ///receipt), then the receiving application is allowed to assume message has not
        ///been code delivered.  The value of this property is the same as defined in the
        ///ebXML message service specification. The setting of this parameter reflects the
        ///reliable messaging capabilities of the system somewhat and are used by the
        ///parties during the CPA agreement process. N = 0 represents ‘best effort
        ///delivery’ and is equivalent to turing off reliable messaging.
        ///
        ///A value greater than 0 indicates the number of retries that a sender can send a
        ///message with the same Message ID. Therefore, a value of 1 cause the sender to
        /// retry the message once with the same Message ID.
        ///&#xD;
        /// </summary>
        public System.Nullable<decimal> Retries {
            get {
                System.Xml.Linq.XElement e = Element(XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "Retries");
                // An absent Retries element yields null, which is distinct from 0; per the
                // summary, 0 means best-effort delivery, so callers must not treat a missing value
                // as 0.
                if ((e == null)) {
                    return new System.Nullable<decimal>();
                }
                else {
                    // The text is parsed as xs:integer but returned as decimal, because xs:integer
                    // is unbounded and does not fit in a long in general. A fractional value is
                    // not a valid xs:integer.
                    return new System.Nullable<decimal>(Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Integer).Datatype));
                }
            }
            set {
                // Setting null removes or omits the element, which reads back as null rather than
                // 0.
                SetElement((XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "Retries"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Integer).Datatype);
            }
        }
        
        /// <summary>
        ///The maximum amount of time (eg. One minute) between retry attempts. If the
        ///message cannot be sent and a transient failure occurs the message will be
        ///retried.  This is same as the value of the property in the ebXML messaging
        ///specification.
        ///A time value (see dateTime datatype conventions) that indicates a period of
        ///time after which the receiver can assume the message has not been delivered
        ///because its acknowledgement did not arrive. Each re-sent must be done with the
        ///same message id. The value of this variable is the property value of the same
        ///name defined in the ebXML message handling specification.&#xD;
        /// </summary>
        public System.Nullable<System.TimeSpan> RetryInterval {
            get {
                System.Xml.Linq.XElement e = Element(XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "RetryInterval");
                // An absent RetryInterval element yields null rather than TimeSpan.Zero.
                if ((e == null)) {
                    return new System.Nullable<System.TimeSpan>();
                }
                else {
                    // The text is an xs:duration, for example "PT1M" reads as a TimeSpan of one
                    // minute. Durations with years or months are converted to a fixed-length
                    // TimeSpan, so they lose calendar meaning.
                    return new System.Nullable<System.TimeSpan>(Xml.Schema.Linq.XTypedServices.ParseValue<System.TimeSpan>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Duration).Datatype));
                }
            }
            set {
                SetElement((XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "RetryInterval"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Duration).Datatype);
            }
        }
        
        public string MessageOrderSemantics {
            get {
                System.Xml.Linq.XElement e = Element(XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "MessageOrderSemantics");
                // Parsed as an xs:Name; an absent element is passed to ParseValue as null, so the
                // result for a missing element depends on that method rather than on a check here.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Name).Datatype);
            }
            set {
                // Unlike the other setters, this one validates the value against
                // messageOrderSemanticstype before writing, so a value outside that type is
                // rejected rather than stored.
                SetElementWithValidation((XNamespace.Get("http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd") + "MessageOrderSemantics"), value, "MessageOrderSemantics", www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.messageOrderSemanticstype.TypeDefinition);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("ReliableMessaging", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>Serializes the current instance to the specified file.
        ///</summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>Serializes the current instance to the specified System.IO.TextWriter.
        ///</summary>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>Serializes the current instance to the specified Xml.XmlWriter.
        ///</summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>Deserializes the supplied instance of a file to an instance of ReliableMessaging.
        ///</summary>
        public static ReliableMessaging Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<ReliableMessaging>(xmlFile);
        }
        
        /// <summary>Deserializes the supplied XML document to an instance of ReliableMessaging.
        ///</summary>
        public static ReliableMessaging Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<ReliableMessaging>(xml);
        }
        
        /// <summary>Returns an XML version of this object.
        ///</summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            // Retries maps to decimal and RetryInterval to TimeSpan to match the types their
            // getters return; MessageOrderSemantics maps to string although its setter validates
            // against a narrower type.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Retries", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(decimal));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RetryInterval", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(System.TimeSpan));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("MessageOrderSemantics", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(string));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
