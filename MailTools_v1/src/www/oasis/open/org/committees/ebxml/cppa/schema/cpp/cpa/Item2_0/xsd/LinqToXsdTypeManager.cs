/*
 * Builds lookup tables that link XML qualified names to the CLR classes for the cpp-cpa,
 * msg-header, xmldsig, xlink and SOAP envelope vocabularies, and hands them out through the LINQ
 * to XSD type manager interface. The static constructor fills the global type table, then the
 * global element table, then the element-to-content-type table, and only then creates the object
 * returned by Instance, so anyone reaching that object sees the tables complete. The tables and
 * the schema set are explicit interface members, so callers reach them only through an
 * ILinqToXsdTypeManager reference. The schema set is made lazily and empty, can be replaced
 * through its setter, and is passed into another set by AddSchemas. GetRootType reports which
 * class stands for the document's root element.
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    using System.Xml.Schema;
    
    
    /// <summary>
    /// All state lives in static fields, so every instance reads and writes the same dictionaries
    /// and schema set, including the one published through Instance. The class declares no
    /// constructor, so C# supplies a public parameterless one; any further instances add no
    /// separate state of their own.
    /// </summary>
    public class LinqToXsdTypeManager : Xml.Schema.Linq.ILinqToXsdTypeManager {
        
        /// <summary>
        /// Maps the qualified name of each global schema type to its generated class. XName keys
        /// compare namespace and local name together, so one local name in two namespaces gives two
        /// distinct keys. Only BuildTypeDictionary adds to it here, and GlobalTypeDictionary
        /// returns this same object, so a change made through that reference is seen by every user
        /// of the class.
        /// </summary>
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> typeDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        
        /// <summary>
        /// Maps the qualified name of each global element to its element class. Several local names
        /// occur in more than one namespace, for example PartyId, Service, Reference, Manifest and
        /// Signature, and each occurrence is its own key because the namespace part differs. Shared
        /// through GlobalElementDictionary in the same live way as typeDictionary.
        /// </summary>
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> elementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        
        /// <summary>
        /// Keyed by element class rather than by name; the value is the class of that element's
        /// content type. Values may repeat across keys, while keys must be unique. Only element
        /// classes listed in BuildWrapperDictionary have entries, so looking up, say,
        /// typeof(CollaborationProtocolAgreement) with the indexer would throw KeyNotFoundException
        /// rather than return null.
        /// </summary>
        private static System.Collections.Generic.Dictionary<System.Type, System.Type> wrapperDictionary = new System.Collections.Generic.Dictionary<System.Type, System.Type>();
        
        /// <summary>
        /// Null after type initialisation. The Schemas getter fills it on first read, and the
        /// setter can overwrite it with any value, including null, after which the next read
        /// through Schemas makes a fresh empty set. AddSchemas reads this field directly, without
        /// going through the getter.
        /// </summary>
        private static System.Xml.Schema.XmlSchemaSet schemaSet;
        
        /// <summary>
        /// The attribute only hides this field from debugger variable windows and changes nothing
        /// at run time. It is assigned once, as the last step of the static constructor, and
        /// Instance returns it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static LinqToXsdTypeManager typeManagerSingleton;


        /// <summary>
        /// The runtime runs this once, before the first access to a static member or the first
        /// instance is created. Static field initializers run before this body, so the three
        /// dictionaries already exist, empty, when the Build methods add to them. If any Add
        /// throws, for example on a repeated key, type initialisation fails and every later use of
        /// the class throws TypeInitializationException.
        /// </summary>
        static LinqToXsdTypeManager() {
            // Each Build method calls Add only on its own dictionary, so these three calls do not
            // depend on each other's order; what matters is that all three finish before the
            // singleton is created.
            BuildTypeDictionary();
            BuildElementDictionary();
            BuildWrapperDictionary();
            // Assigned last, so the object that Instance hands out never sees tables that are
            // still being filled.
            typeManagerSingleton = new LinqToXsdTypeManager();
        }
        
        #region ILinqToXsdTypeManager Members
        /// <summary>
        /// Explicit interface implementation: reachable only through an ILinqToXsdTypeManager
        /// reference, never through a variable typed as LinqToXsdTypeManager.
        /// </summary>
        XmlSchemaSet Xml.Schema.Linq.ILinqToXsdTypeManager.Schemas {
            get {
                // Checked without a lock, so several threads can see null at once and each build
                // its own set here.
                if (schemaSet == null) {
                    XmlSchemaSet tempSchemaSet = new XmlSchemaSet();
                    // CompareExchange stores tempSchemaSet only if the field is still null, so the
                    // first thread to get here wins. Example: threads A and B both build a set;
                    // A's exchange succeeds, B's finds A's set already stored and leaves it, and
                    // B's set is simply dropped.
                    System.Threading.Interlocked.CompareExchange<XmlSchemaSet>(ref schemaSet, tempSchemaSet, null);
                }
                // Returns the field, not tempSchemaSet, so a thread that lost the race still
                // returns the winner's set. A set made by this getter holds no schemas; schemas
                // appear only if a caller adds them to it or assigns a filled set through the
                // setter.
                return schemaSet;
            }
            set {
                // Plain assignment with no null check and no synchronisation; the new value
                // replaces the lazily made set for every instance and is what AddSchemas passes on
                // from then on.
                schemaSet = value;
            }
        }
        
        /// <summary>
        /// Returns the live static dictionary rather than a copy, so entries a caller adds or
        /// removes through this property are seen by all users of the class.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.ILinqToXsdTypeManager.GlobalTypeDictionary {
            get {
                return typeDictionary;
            }
        }
        
        /// <summary>
        /// The live static element dictionary. For example, Signature looked up in the xmldsig
        /// namespace yields the xmldsig Signature class, while Signature in the cpp-cpa namespace
        /// yields the cpp-cpa Signature class.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.ILinqToXsdTypeManager.GlobalElementDictionary {
            get {
                return elementDictionary;
            }
        }
        
        /// <summary>
        /// Exposes wrapperDictionary under the interface's name for the element-to-content-type
        /// mapping; again the live object, keyed by CLR type rather than by XName.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Type, System.Type> Xml.Schema.Linq.ILinqToXsdTypeManager.RootContentTypeMapping {
            get {
                return wrapperDictionary;
            }
        }
        
        /// <summary>
        /// Public and static, unlike the interface members, so it is the usual entry point; cast
        /// the result to ILinqToXsdTypeManager to read the tables. It cannot return null once the
        /// type has been used, because the static constructor assigns the field before any static
        /// member access completes.
        /// </summary>
        public static LinqToXsdTypeManager Instance {
            get {
                return typeManagerSingleton;
            }
        }
        #endregion
        
        /// <summary>
        /// Fills typeDictionary with named global types. Names in the cpp-cpa and msg-header
        /// namespaces end in ".type", those in xmldsig end in "Type", and the SOAP entries use bare
        /// names such as Envelope that map to EnvelopeType. Each local name may appear once per
        /// namespace, since Dictionary.Add throws on a duplicate key and would abort type
        /// initialisation.
        /// </summary>
        private static void BuildTypeDictionary() {
            // cpp-cpa types. Only some are later paired with an element class in
            // BuildWrapperDictionary (servicetype, protocoltype and SecurityDetailsReftype);
            // ActionBindingtype, SecurityPolicytype and CertificateReftype appear only in this
            // table.
            typeDictionary.Add(System.Xml.Linq.XName.Get("ActionBinding.type", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.ActionBindingtype));
            typeDictionary.Add(System.Xml.Linq.XName.Get("service.type", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.servicetype));
            typeDictionary.Add(System.Xml.Linq.XName.Get("protocol.type", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.protocoltype));
            typeDictionary.Add(System.Xml.Linq.XName.Get("SecurityPolicy.type", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SecurityPolicytype));
            typeDictionary.Add(System.Xml.Linq.XName.Get("CertificateRef.type", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.CertificateReftype));
            typeDictionary.Add(System.Xml.Linq.XName.Get("SecurityDetailsRef.type", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SecurityDetailsReftype));
            // xmldsig types. Most of them reappear as values in wrapperDictionary, each paired
            // with the element class of the same base name; X509IssuerSerialType is one that does
            // not.
            typeDictionary.Add(System.Xml.Linq.XName.Get("SignatureType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.SignatureType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("SignatureValueType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.SignatureValueType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("SignedInfoType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.SignedInfoType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("CanonicalizationMethodType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.CanonicalizationMethodType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("SignatureMethodType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.SignatureMethodType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("ReferenceType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.ReferenceType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("TransformsType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.TransformsType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("TransformType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.TransformType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("DigestMethodType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.DigestMethodType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("KeyInfoType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.KeyInfoType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("KeyValueType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.KeyValueType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("RetrievalMethodType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.RetrievalMethodType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("X509DataType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.X509DataType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("X509IssuerSerialType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.X509IssuerSerialType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("PGPDataType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.PGPDataType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("SPKIDataType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.SPKIDataType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("ObjectType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.ObjectType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("ManifestType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.ManifestType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("SignaturePropertiesType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.SignaturePropertiesType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("SignaturePropertyType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.SignaturePropertyType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("DSAKeyValueType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.DSAKeyValueType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("RSAKeyValueType", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.RSAKeyValueType));
            // The only msg-header type added here; BuildWrapperDictionary names it as the content
            // type of the SequenceNumber element class.
            typeDictionary.Add(System.Xml.Linq.XName.Get("sequenceNumber.type", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.sequenceNumbertype));
            // SOAP types are keyed by bare local names that match the SOAP element names in
            // elementDictionary; they do not clash because the two sets of entries live in
            // different dictionaries.
            typeDictionary.Add(System.Xml.Linq.XName.Get("Envelope", "http://schemas.xmlsoap.org/soap/envelope/"), typeof(schemas.xmlsoap.org.soap.envelope.EnvelopeType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Header", "http://schemas.xmlsoap.org/soap/envelope/"), typeof(schemas.xmlsoap.org.soap.envelope.HeaderType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Body", "http://schemas.xmlsoap.org/soap/envelope/"), typeof(schemas.xmlsoap.org.soap.envelope.BodyType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Fault", "http://schemas.xmlsoap.org/soap/envelope/"), typeof(schemas.xmlsoap.org.soap.envelope.FaultType));
            // Unlike the other SOAP entries, detail maps to a class of the same name rather than
            // to a class ending in Type, and it has no counterpart in the element or wrapper
            // tables.
            typeDictionary.Add(System.Xml.Linq.XName.Get("detail", "http://schemas.xmlsoap.org/soap/envelope/"), typeof(schemas.xmlsoap.org.soap.envelope.detail));
        }
        
        /// <summary>
        /// Fills elementDictionary with the global elements the type manager can resolve by name.
        /// Entries come from the cpp-cpa, xlink, msg-header, xmldsig and SOAP envelope namespaces
        /// and are not grouped strictly by namespace; cpp-cpa elements appear both before and after
        /// the msg-header block. Insertion order has no effect on lookups, but each namespace and
        /// local name pair may be added once only.
        /// </summary>
        private static void BuildElementDictionary() {
            // The root element entry. GetRootType reads this same key, so renaming it or moving it
            // to another namespace here needs the same change there, or GetRootType throws.
            elementDictionary.Add(System.Xml.Linq.XName.Get("CollaborationProtocolAgreement", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.CollaborationProtocolAgreement));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Signature", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.Signature));
            elementDictionary.Add(System.Xml.Linq.XName.Get("CollaborationProtocolProfile", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.CollaborationProtocolProfile));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ProcessSpecification", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.ProcessSpecification));
            elementDictionary.Add(System.Xml.Linq.XName.Get("OverrideMshActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.OverrideMshActionBinding));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ActionContext", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.ActionContext));
            elementDictionary.Add(System.Xml.Linq.XName.Get("CollaborationActivity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.CollaborationActivity));
            elementDictionary.Add(System.Xml.Linq.XName.Get("CollaborationRole", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.CollaborationRole));
            elementDictionary.Add(System.Xml.Linq.XName.Get("PartyInfo", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.PartyInfo));
            // PartyId in the cpp-cpa namespace; the msg-header PartyId added further down is a
            // different key and a different class.
            elementDictionary.Add(System.Xml.Linq.XName.Get("PartyId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.PartyId));
            elementDictionary.Add(System.Xml.Linq.XName.Get("PartyRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.PartyRef));
            elementDictionary.Add(System.Xml.Linq.XName.Get("DeliveryChannel", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.DeliveryChannel));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Transport", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.Transport));
            elementDictionary.Add(System.Xml.Linq.XName.Get("TransportSender", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.TransportSender));
            elementDictionary.Add(System.Xml.Linq.XName.Get("TransportReceiver", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.TransportReceiver));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Endpoint", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.Endpoint));
            elementDictionary.Add(System.Xml.Linq.XName.Get("TransportClientSecurity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.TransportClientSecurity));
            elementDictionary.Add(System.Xml.Linq.XName.Get("TransportServerSecurity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.TransportServerSecurity));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Certificate", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.Certificate));
            elementDictionary.Add(System.Xml.Linq.XName.Get("DocExchange", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.DocExchange));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ReliableMessaging", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.ReliableMessaging));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SenderNonRepudiation", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SenderNonRepudiation));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ReceiverNonRepudiation", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.ReceiverNonRepudiation));
            elementDictionary.Add(System.Xml.Linq.XName.Get("EncryptionAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.EncryptionAlgorithm));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SignatureAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SignatureAlgorithm));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SenderDigitalEnvelope", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SenderDigitalEnvelope));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ReceiverDigitalEnvelope", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.ReceiverDigitalEnvelope));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ebXMLSenderBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.ebXMLSenderBinding));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ebXMLReceiverBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.ebXMLReceiverBinding));
            elementDictionary.Add(System.Xml.Linq.XName.Get("NamespaceSupported", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.NamespaceSupported));
            elementDictionary.Add(System.Xml.Linq.XName.Get("BusinessTransactionCharacteristics", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.BusinessTransactionCharacteristics));
            elementDictionary.Add(System.Xml.Linq.XName.Get("MessagingCharacteristics", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.MessagingCharacteristics));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ServiceBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.ServiceBinding));
            elementDictionary.Add(System.Xml.Linq.XName.Get("CanSend", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.CanSend));
            elementDictionary.Add(System.Xml.Linq.XName.Get("CanReceive", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.CanReceive));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Status", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.Status));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ConversationConstraints", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.ConversationConstraints));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Role", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.Role));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SignatureTransforms", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SignatureTransforms));
            elementDictionary.Add(System.Xml.Linq.XName.Get("EncryptionTransforms", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.EncryptionTransforms));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Constituent", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.Constituent));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Packaging", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.Packaging));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Comment", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.Comment));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SimplePart", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SimplePart));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SecurityDetails", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SecurityDetails));
            elementDictionary.Add(System.Xml.Linq.XName.Get("TrustAnchors", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.TrustAnchors));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SecurityPolicy", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SecurityPolicy));
            // The one xlink namespace entry, whose local name is root.
            elementDictionary.Add(System.Xml.Linq.XName.Get("root", "http://www.w3.org/1999/xlink"), typeof(www.w3.org.Item1999.xlink.root));
            // Start of the msg-header elements. Manifest and Reference here are separate from the
            // xmldsig Manifest and Reference added later, because the namespace part of the key
            // differs.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Manifest", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Manifest));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Reference", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Reference));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Schema", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Schema));
            elementDictionary.Add(System.Xml.Linq.XName.Get("MessageHeader", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageHeader));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Service", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Service));
            elementDictionary.Add(System.Xml.Linq.XName.Get("MessageData", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageData));
            elementDictionary.Add(System.Xml.Linq.XName.Get("DuplicateElimination", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.DuplicateElimination));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SyncReply", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.SyncReply));
            elementDictionary.Add(System.Xml.Linq.XName.Get("MessageOrder", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageOrder));
            elementDictionary.Add(System.Xml.Linq.XName.Get("AckRequested", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.AckRequested));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Acknowledgment", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Acknowledgment));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ErrorList", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.ErrorList));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Error", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Error));
            elementDictionary.Add(System.Xml.Linq.XName.Get("StatusResponse", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.StatusResponse));
            elementDictionary.Add(System.Xml.Linq.XName.Get("StatusRequest", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.StatusRequest));
            // Second PartyId, this time in the msg-header namespace and mapped to the msg-header
            // class, so the two never collide.
            elementDictionary.Add(System.Xml.Linq.XName.Get("PartyId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.PartyId));
            elementDictionary.Add(System.Xml.Linq.XName.Get("To", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.To));
            elementDictionary.Add(System.Xml.Linq.XName.Get("From", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.From));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Description", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Description));
            // Back in the cpp-cpa namespace. This group includes the cpp-cpa elements that
            // BuildWrapperDictionary maps to content types: Service, Protocol, SendingProtocol,
            // ReceivingProtocol and SecurityDetailsRef.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Service", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.Service));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Protocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.Protocol));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SendingProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SendingProtocol));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ReceivingProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.ReceivingProtocol));
            elementDictionary.Add(System.Xml.Linq.XName.Get("AccessAuthentication", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.AccessAuthentication));
            elementDictionary.Add(System.Xml.Linq.XName.Get("PersistDuration", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.PersistDuration));
            elementDictionary.Add(System.Xml.Linq.XName.Get("HashFunction", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.HashFunction));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Start", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.Start));
            elementDictionary.Add(System.Xml.Linq.XName.Get("End", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.End));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Type", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.Type));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SecurityDetailsRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SecurityDetailsRef));
            // xmldsig elements. Every one from here through RSAKeyValue has a wrapperDictionary
            // entry except DigestValue, which maps only from name to class.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Signature", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.Signature));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SignatureValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.SignatureValue));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SignedInfo", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.SignedInfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("CanonicalizationMethod", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.CanonicalizationMethod));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SignatureMethod", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.SignatureMethod));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.Reference));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Transforms", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.Transforms));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.Transform));
            elementDictionary.Add(System.Xml.Linq.XName.Get("DigestMethod", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.DigestMethod));
            elementDictionary.Add(System.Xml.Linq.XName.Get("DigestValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.DigestValue));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KeyInfo", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.KeyInfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.KeyValue));
            elementDictionary.Add(System.Xml.Linq.XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.RetrievalMethod));
            elementDictionary.Add(System.Xml.Linq.XName.Get("X509Data", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.X509Data));
            elementDictionary.Add(System.Xml.Linq.XName.Get("PGPData", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.PGPData));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SPKIData", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.SPKIData));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Object", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.Object));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Manifest", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.Manifest));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SignatureProperties", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.SignatureProperties));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SignatureProperty", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.SignatureProperty));
            elementDictionary.Add(System.Xml.Linq.XName.Get("DSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.DSAKeyValue));
            elementDictionary.Add(System.Xml.Linq.XName.Get("RSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.RSAKeyValue));
            // More msg-header elements. Of all the msg-header elements in this method, only
            // SequenceNumber is paired with a content type, namely sequenceNumbertype.
            elementDictionary.Add(System.Xml.Linq.XName.Get("CPAId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.CPAId));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ConversationId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.ConversationId));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Action", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Action));
            elementDictionary.Add(System.Xml.Linq.XName.Get("MessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageId));
            elementDictionary.Add(System.Xml.Linq.XName.Get("TimeToLive", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.TimeToLive));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SequenceNumber", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.SequenceNumber));
            elementDictionary.Add(System.Xml.Linq.XName.Get("RefToMessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.RefToMessageId));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Timestamp", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Timestamp));
            // SOAP elements. Each of the four maps to a class without the Type suffix, and
            // BuildWrapperDictionary pairs each with the matching Type class registered in
            // BuildTypeDictionary.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Envelope", "http://schemas.xmlsoap.org/soap/envelope/"), typeof(schemas.xmlsoap.org.soap.envelope.Envelope));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Header", "http://schemas.xmlsoap.org/soap/envelope/"), typeof(schemas.xmlsoap.org.soap.envelope.Header));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Body", "http://schemas.xmlsoap.org/soap/envelope/"), typeof(schemas.xmlsoap.org.soap.envelope.Body));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Fault", "http://schemas.xmlsoap.org/soap/envelope/"), typeof(schemas.xmlsoap.org.soap.envelope.Fault));
        }
        
        /// <summary>
        /// Fills wrapperDictionary, from element class to content-type class. Keys must be unique,
        /// because a second Add for the same element class would throw and fail type
        /// initialisation, but several keys may share one value.
        /// </summary>
        private static void BuildWrapperDictionary() {
            wrapperDictionary.Add(typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.Service), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.servicetype));
            // Protocol, SendingProtocol and ReceivingProtocol all map to protocoltype, so looking
            // up typeof(SendingProtocol) yields protocoltype, the same answer as typeof(Protocol).
            wrapperDictionary.Add(typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.Protocol), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.protocoltype));
            wrapperDictionary.Add(typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SendingProtocol), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.protocoltype));
            wrapperDictionary.Add(typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.ReceivingProtocol), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.protocoltype));
            // SecurityDetailsRef is paired with SecurityDetailsReftype, which BuildTypeDictionary
            // registers under the name SecurityDetailsRef.type.
            wrapperDictionary.Add(typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SecurityDetailsRef), typeof(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SecurityDetailsReftype));
            // xmldsig element classes paired with the Type classes that BuildTypeDictionary
            // registers under matching names; for example typeof(Signature) gives SignatureType.
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.Signature), typeof(www.w3.org.Item2000.Item09.xmldsig.SignatureType));
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.SignatureValue), typeof(www.w3.org.Item2000.Item09.xmldsig.SignatureValueType));
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.SignedInfo), typeof(www.w3.org.Item2000.Item09.xmldsig.SignedInfoType));
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.CanonicalizationMethod), typeof(www.w3.org.Item2000.Item09.xmldsig.CanonicalizationMethodType));
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.SignatureMethod), typeof(www.w3.org.Item2000.Item09.xmldsig.SignatureMethodType));
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.Reference), typeof(www.w3.org.Item2000.Item09.xmldsig.ReferenceType));
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.Transforms), typeof(www.w3.org.Item2000.Item09.xmldsig.TransformsType));
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.Transform), typeof(www.w3.org.Item2000.Item09.xmldsig.TransformType));
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.DigestMethod), typeof(www.w3.org.Item2000.Item09.xmldsig.DigestMethodType));
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.KeyInfo), typeof(www.w3.org.Item2000.Item09.xmldsig.KeyInfoType));
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.KeyValue), typeof(www.w3.org.Item2000.Item09.xmldsig.KeyValueType));
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.RetrievalMethod), typeof(www.w3.org.Item2000.Item09.xmldsig.RetrievalMethodType));
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.X509Data), typeof(www.w3.org.Item2000.Item09.xmldsig.X509DataType));
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.PGPData), typeof(www.w3.org.Item2000.Item09.xmldsig.PGPDataType));
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.SPKIData), typeof(www.w3.org.Item2000.Item09.xmldsig.SPKIDataType));
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.Object), typeof(www.w3.org.Item2000.Item09.xmldsig.ObjectType));
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.Manifest), typeof(www.w3.org.Item2000.Item09.xmldsig.ManifestType));
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.SignatureProperties), typeof(www.w3.org.Item2000.Item09.xmldsig.SignaturePropertiesType));
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.SignatureProperty), typeof(www.w3.org.Item2000.Item09.xmldsig.SignaturePropertyType));
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.DSAKeyValue), typeof(www.w3.org.Item2000.Item09.xmldsig.DSAKeyValueType));
            wrapperDictionary.Add(typeof(www.w3.org.Item2000.Item09.xmldsig.RSAKeyValue), typeof(www.w3.org.Item2000.Item09.xmldsig.RSAKeyValueType));
            // The only msg-header pairing: the SequenceNumber element class and the
            // sequenceNumber.type class.
            wrapperDictionary.Add(typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.SequenceNumber), typeof(www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.sequenceNumbertype));
            // SOAP element classes paired with their content-type classes; for example
            // typeof(Envelope) gives EnvelopeType, which typeDictionary keys under the bare name
            // Envelope.
            wrapperDictionary.Add(typeof(schemas.xmlsoap.org.soap.envelope.Envelope), typeof(schemas.xmlsoap.org.soap.envelope.EnvelopeType));
            wrapperDictionary.Add(typeof(schemas.xmlsoap.org.soap.envelope.Header), typeof(schemas.xmlsoap.org.soap.envelope.HeaderType));
            wrapperDictionary.Add(typeof(schemas.xmlsoap.org.soap.envelope.Body), typeof(schemas.xmlsoap.org.soap.envelope.BodyType));
            wrapperDictionary.Add(typeof(schemas.xmlsoap.org.soap.envelope.Fault), typeof(schemas.xmlsoap.org.soap.envelope.FaultType));
        }
        
        /// <summary>
        /// Adds the schemas held in schemaSet into the caller's set. protected internal lets
        /// derived classes and code in the same assembly call it.
        /// </summary>
        protected internal static void AddSchemas(XmlSchemaSet schemas) {
            // Reads the static field, not the Schemas property, so the lazy creation there does
            // not run from here. Until Schemas has been read or assigned, the value passed to Add
            // is null; after a read it is the shared set, empty unless schemas were added or a set
            // was assigned.
            schemas.Add(schemaSet);
        }
        
        /// <summary>
        /// Returns the class registered for the CollaborationProtocolAgreement element in the
        /// cpp-cpa namespace, which BuildElementDictionary maps to the
        /// CollaborationProtocolAgreement class.
        /// </summary>
        public static System.Type GetRootType() {
            // Uses the indexer, not TryGetValue, so if this key were missing from
            // elementDictionary the call would throw KeyNotFoundException instead of returning
            // null.
            return elementDictionary[System.Xml.Linq.XName.Get("CollaborationProtocolAgreement", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")];
        }
    }
}
