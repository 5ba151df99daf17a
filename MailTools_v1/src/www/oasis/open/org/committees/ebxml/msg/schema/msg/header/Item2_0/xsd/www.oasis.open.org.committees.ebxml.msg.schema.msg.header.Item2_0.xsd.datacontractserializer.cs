/*
 * Maps XML qualified names from the ebXML message header schema, and from the XML Signature, SOAP
 * envelope and XLink schemas it uses, to the CLR classes that model them. It hands those maps to
 * the LINQ to XSD runtime through the ILinqToXsdTypeManager interface. The static constructor
 * fills three static dictionaries once: schema type names to classes, global element names to
 * classes, and element classes to their content type classes. The schema set is created lazily on
 * first read. Because the interface members are implemented explicitly, callers reach them by
 * casting the shared Instance to ILinqToXsdTypeManager.
 */
namespace www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd
{
    /// <summary>
    /// Holds only static state, so every instance, including the one exposed by Instance, reads and
    /// writes the same dictionaries and schema set.
    /// </summary>
    public class LinqToXsdTypeManager : Xml.Schema.Linq.ILinqToXsdTypeManager
    {
        /// <summary>
        /// Keyed by the XName (namespace plus local name) of a global schema type, for example
        /// sequenceNumber.type in the ebXML namespace, and valued with the generated class for that
        /// type. It is filled once by BuildTypeDictionary and not changed anywhere in this class
        /// after that.
        /// </summary>
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> typeDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName,System.Type>();

        /// <summary>
        /// Keyed by the XName of a global element, for example MessageHeader in the ebXML
        /// namespace, and valued with the element's generated class. Keys combine namespace and
        /// local name, so the same local name in two namespaces is two distinct entries.
        /// </summary>
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> elementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName,System.Type>();

        /// <summary>
        /// Keyed by an element class and valued with the class of that element's content type, for
        /// example SequenceNumber to sequenceNumbertype. Only elements listed in
        /// BuildWrapperDictionary have an entry here.
        /// </summary>
        private static System.Collections.Generic.Dictionary<System.Type, System.Type> wrapperDictionary = new System.Collections.Generic.Dictionary<System.Type,System.Type>();

        /// <summary>
        /// Stays null until the Schemas getter first runs or the setter assigns it. AddSchemas
        /// reads this field directly, so it does not trigger the lazy creation.
        /// </summary>
        private static System.Xml.Schema.XmlSchemaSet schemaSet;

        /// <summary>
        /// Created by a static field initializer, which runs before the static constructor body.
        /// The constructor is the default one and reads none of the dictionaries, so creating it
        /// before they are filled is harmless.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static LinqToXsdTypeManager typeManagerSingleton = new LinqToXsdTypeManager();

        /// <summary>
        /// Runs once, before the first access to any static member. If any Add call throws, for
        /// example on a duplicate key, the type fails to initialize and every later use of the
        /// class fails.
        /// </summary>
        static LinqToXsdTypeManager()
        {
            // The three Build methods do not read each other's dictionaries, so their order here
            // does not matter. Each one must run only once, because Dictionary.Add throws on a key
            // that is already present.
            BuildTypeDictionary();
            BuildElementDictionary();
            BuildWrapperDictionary();
        }

        /// <summary>
        /// Explicit interface implementation, reachable only through an ILinqToXsdTypeManager
        /// reference. Reads never return null: a missing set is created first, even if the setter
        /// earlier stored null.
        /// </summary>
        System.Xml.Schema.XmlSchemaSet Xml.Schema.Linq.ILinqToXsdTypeManager.Schemas
        {
            get
            {
                // The null test alone is not atomic. Two threads can both see null here and both
                // build a set, which is why the exchange below decides which set is kept.
                if ((schemaSet == null))
                {
                    // If thread A and thread B both reach this line, both create a set.
                    // CompareExchange stores A's set only while the field is still null, so B's
                    // exchange finds A's set in place and leaves it. B's set is then discarded.
                    System.Xml.Schema.XmlSchemaSet s = new System.Xml.Schema.XmlSchemaSet();
                    // Use an interlocked opp to ensure atomicity.
                    System.Threading.Interlocked.CompareExchange(ref schemaSet, s, null);
                }
                // Returns the field rather than the local s, so a thread whose set lost the
                // exchange still returns the set that won.
                return schemaSet;
            }
            // Assigns with no synchronization and no null check. It replaces the set for every
            // user of the class, because the field is static.
            set
            {
                schemaSet = value;
            }
        }

        /// <summary>
        /// Returns the live static dictionary rather than a copy, so any entry a caller adds or
        /// removes changes type lookups for all users of this manager.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.ILinqToXsdTypeManager.GlobalTypeDictionary
        {
            get
            {
                return typeDictionary;
            }
        }

        /// <summary>
        /// Like GlobalTypeDictionary, this hands out the shared static instance itself. Changes
        /// made through it are seen by GetRootType as well.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.ILinqToXsdTypeManager.GlobalElementDictionary
        {
            get
            {
                return elementDictionary;
            }
        }

        /// <summary>
        /// Exposes the element-to-content-type map as the interface's RootContentTypeMapping. It
        /// returns the same shared instance on every call.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Type, System.Type> Xml.Schema.Linq.ILinqToXsdTypeManager.RootContentTypeMapping
        {
            get
            {
                return wrapperDictionary;
            }
        }

        /// <summary>
        /// Gives the single shared object that callers cast to ILinqToXsdTypeManager to reach the
        /// explicitly implemented members.
        /// </summary>
        public static LinqToXsdTypeManager Instance
        {
            get
            {
                return typeManagerSingleton;
            }
        }

        /// <summary>
        /// Registers named schema types. Each XName.Get pairs a local name with its namespace URI,
        /// so sequenceNumber.type is stored with the ebXML namespace and SignatureType with the XML
        /// Signature namespace.
        /// </summary>
        private static void BuildTypeDictionary()
        {
            // The local name keeps its dot (sequenceNumber.type) while the class name drops it
            // (sequenceNumbertype). Lookups must therefore use the schema spelling, not the class
            // name.
            typeDictionary.Add(System.Xml.Linq.XName.Get("sequenceNumber.type", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(sequenceNumbertype));
            typeDictionary.Add(System.Xml.Linq.XName.Get("SignatureType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignatureType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("SignatureValueType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignatureValueType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("SignedInfoType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignedInfoType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("CanonicalizationMethodType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.CanonicalizationMethodType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("SignatureMethodType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignatureMethodType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("ReferenceType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.ReferenceType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("TransformsType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.TransformsType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("TransformType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.TransformType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("DigestMethodType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.DigestMethodType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("KeyInfoType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.KeyInfoType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("KeyValueType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.KeyValueType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("RetrievalMethodType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.RetrievalMethodType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("X509DataType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.X509DataType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("X509IssuerSerialType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.X509IssuerSerialType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("PGPDataType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.PGPDataType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("SPKIDataType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.SPKIDataType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("ObjectType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.ObjectType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("ManifestType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.ManifestType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("SignaturePropertiesType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignaturePropertiesType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("SignaturePropertyType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignaturePropertyType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("DSAKeyValueType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.DSAKeyValueType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("RSAKeyValueType", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.RSAKeyValueType));
            // The SOAP envelope type entries use the bare names Envelope, Header, Body and Fault
            // as keys, but map to the classes ending in Type. The same names also appear in
            // elementDictionary, mapped to the element classes; the two uses do not clash because
            // they are separate dictionaries.
            typeDictionary.Add(System.Xml.Linq.XName.Get("Envelope", "http://schemas.xmlsoap.org/soap/envelope/"), typeof(global::schemas.xmlsoap.org.soap.envelope.EnvelopeType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Header", "http://schemas.xmlsoap.org/soap/envelope/"), typeof(global::schemas.xmlsoap.org.soap.envelope.HeaderType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Body", "http://schemas.xmlsoap.org/soap/envelope/"), typeof(global::schemas.xmlsoap.org.soap.envelope.BodyType));
            typeDictionary.Add(System.Xml.Linq.XName.Get("Fault", "http://schemas.xmlsoap.org/soap/envelope/"), typeof(global::schemas.xmlsoap.org.soap.envelope.FaultType));
            // Lower-case detail is registered only as a type here. No matching element entry or
            // wrapper entry exists below.
            typeDictionary.Add(System.Xml.Linq.XName.Get("detail", "http://schemas.xmlsoap.org/soap/envelope/"), typeof(global::schemas.xmlsoap.org.soap.envelope.detail));
        }

        /// <summary>
        /// Registers global elements. Several local names occur in more than one namespace, and
        /// each occurrence becomes its own entry.
        /// </summary>
        private static void BuildElementDictionary()
        {
            elementDictionary.Add(System.Xml.Linq.XName.Get("Manifest", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(Manifest));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Reference", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(Reference));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Schema", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(Schema));
            elementDictionary.Add(System.Xml.Linq.XName.Get("MessageHeader", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(MessageHeader));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Service", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(Service));
            elementDictionary.Add(System.Xml.Linq.XName.Get("MessageData", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(MessageData));
            elementDictionary.Add(System.Xml.Linq.XName.Get("DuplicateElimination", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(DuplicateElimination));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SyncReply", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(SyncReply));
            elementDictionary.Add(System.Xml.Linq.XName.Get("MessageOrder", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(MessageOrder));
            elementDictionary.Add(System.Xml.Linq.XName.Get("AckRequested", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(AckRequested));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Acknowledgment", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(Acknowledgment));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ErrorList", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(ErrorList));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Error", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(Error));
            elementDictionary.Add(System.Xml.Linq.XName.Get("StatusResponse", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(StatusResponse));
            elementDictionary.Add(System.Xml.Linq.XName.Get("StatusRequest", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(StatusRequest));
            elementDictionary.Add(System.Xml.Linq.XName.Get("PartyId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(PartyId));
            elementDictionary.Add(System.Xml.Linq.XName.Get("To", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(To));
            elementDictionary.Add(System.Xml.Linq.XName.Get("From", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(From));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Description", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(Description));
            // The only XLink entry; root in the XLink namespace resolves to the xlink root class.
            elementDictionary.Add(System.Xml.Linq.XName.Get("root", "http://www.w3.org/1999/xlink"), typeof(global::www.w3.org.Item1999.xlink.root));
            elementDictionary.Add(System.Xml.Linq.XName.Get("CPAId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(CPAId));
            elementDictionary.Add(System.Xml.Linq.XName.Get("ConversationId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(ConversationId));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Action", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(Action));
            elementDictionary.Add(System.Xml.Linq.XName.Get("MessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(MessageId));
            elementDictionary.Add(System.Xml.Linq.XName.Get("TimeToLive", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(TimeToLive));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SequenceNumber", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(SequenceNumber));
            elementDictionary.Add(System.Xml.Linq.XName.Get("RefToMessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(RefToMessageId));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Timestamp", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(Timestamp));
            // From here on, XML Signature elements map to element classes. The matching content
            // type classes, such as SignatureType, are reached through wrapperDictionary rather
            // than through this map.
            elementDictionary.Add(System.Xml.Linq.XName.Get("Signature", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.Signature));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SignatureValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignatureValue));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SignedInfo", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignedInfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("CanonicalizationMethod", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.CanonicalizationMethod));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SignatureMethod", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignatureMethod));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.Reference));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Transforms", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.Transforms));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.Transform));
            elementDictionary.Add(System.Xml.Linq.XName.Get("DigestMethod", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.DigestMethod));
            // DigestValue is registered as an element but has no entry in wrapperDictionary,
            // unlike most of its neighbours here.
            elementDictionary.Add(System.Xml.Linq.XName.Get("DigestValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.DigestValue));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KeyInfo", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.KeyInfo));
            elementDictionary.Add(System.Xml.Linq.XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.KeyValue));
            elementDictionary.Add(System.Xml.Linq.XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.RetrievalMethod));
            elementDictionary.Add(System.Xml.Linq.XName.Get("X509Data", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.X509Data));
            elementDictionary.Add(System.Xml.Linq.XName.Get("PGPData", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.PGPData));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SPKIData", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.SPKIData));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Object", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.Object));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Manifest", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.Manifest));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SignatureProperties", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignatureProperties));
            elementDictionary.Add(System.Xml.Linq.XName.Get("SignatureProperty", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignatureProperty));
            elementDictionary.Add(System.Xml.Linq.XName.Get("DSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.DSAKeyValue));
            elementDictionary.Add(System.Xml.Linq.XName.Get("RSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.RSAKeyValue));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Envelope", "http://schemas.xmlsoap.org/soap/envelope/"), typeof(global::schemas.xmlsoap.org.soap.envelope.Envelope));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Header", "http://schemas.xmlsoap.org/soap/envelope/"), typeof(global::schemas.xmlsoap.org.soap.envelope.Header));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Body", "http://schemas.xmlsoap.org/soap/envelope/"), typeof(global::schemas.xmlsoap.org.soap.envelope.Body));
            elementDictionary.Add(System.Xml.Linq.XName.Get("Fault", "http://schemas.xmlsoap.org/soap/envelope/"), typeof(global::schemas.xmlsoap.org.soap.envelope.Fault));
        }

        /// <summary>
        /// Pairs each listed element class with its content type class. Every target type listed
        /// here is also a value in typeDictionary, so for example Signature resolves to
        /// SignatureType, which is also registered by the name SignatureType.
        /// </summary>
        private static void BuildWrapperDictionary()
        {
            // SequenceNumber is the only ebXML element given a wrapper entry. Other ebXML elements
            // such as MessageHeader have none.
            wrapperDictionary.Add(typeof(SequenceNumber), typeof(sequenceNumbertype));
            // The XML Signature entries pair each element class with the class that shares its
            // name plus Type, for example KeyInfo with KeyInfoType.
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.Signature), typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignatureType));
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignatureValue), typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignatureValueType));
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignedInfo), typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignedInfoType));
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.CanonicalizationMethod), typeof(global::www.w3.org.Item2000.Item09.xmldsig.CanonicalizationMethodType));
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignatureMethod), typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignatureMethodType));
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.Reference), typeof(global::www.w3.org.Item2000.Item09.xmldsig.ReferenceType));
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.Transforms), typeof(global::www.w3.org.Item2000.Item09.xmldsig.TransformsType));
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.Transform), typeof(global::www.w3.org.Item2000.Item09.xmldsig.TransformType));
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.DigestMethod), typeof(global::www.w3.org.Item2000.Item09.xmldsig.DigestMethodType));
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.KeyInfo), typeof(global::www.w3.org.Item2000.Item09.xmldsig.KeyInfoType));
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.KeyValue), typeof(global::www.w3.org.Item2000.Item09.xmldsig.KeyValueType));
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.RetrievalMethod), typeof(global::www.w3.org.Item2000.Item09.xmldsig.RetrievalMethodType));
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.X509Data), typeof(global::www.w3.org.Item2000.Item09.xmldsig.X509DataType));
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.PGPData), typeof(global::www.w3.org.Item2000.Item09.xmldsig.PGPDataType));
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.SPKIData), typeof(global::www.w3.org.Item2000.Item09.xmldsig.SPKIDataType));
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.Object), typeof(global::www.w3.org.Item2000.Item09.xmldsig.ObjectType));
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.Manifest), typeof(global::www.w3.org.Item2000.Item09.xmldsig.ManifestType));
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignatureProperties), typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignaturePropertiesType));
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignatureProperty), typeof(global::www.w3.org.Item2000.Item09.xmldsig.SignaturePropertyType));
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.DSAKeyValue), typeof(global::www.w3.org.Item2000.Item09.xmldsig.DSAKeyValueType));
            wrapperDictionary.Add(typeof(global::www.w3.org.Item2000.Item09.xmldsig.RSAKeyValue), typeof(global::www.w3.org.Item2000.Item09.xmldsig.RSAKeyValueType));
            // The SOAP element classes pair with their type classes the same way, for example
            // Envelope with EnvelopeType.
            wrapperDictionary.Add(typeof(global::schemas.xmlsoap.org.soap.envelope.Envelope), typeof(global::schemas.xmlsoap.org.soap.envelope.EnvelopeType));
            wrapperDictionary.Add(typeof(global::schemas.xmlsoap.org.soap.envelope.Header), typeof(global::schemas.xmlsoap.org.soap.envelope.HeaderType));
            wrapperDictionary.Add(typeof(global::schemas.xmlsoap.org.soap.envelope.Body), typeof(global::schemas.xmlsoap.org.soap.envelope.BodyType));
            wrapperDictionary.Add(typeof(global::schemas.xmlsoap.org.soap.envelope.Fault), typeof(global::schemas.xmlsoap.org.soap.envelope.FaultType));
        }

        /// <summary>
        /// Merges this class's schema set into the caller's set. It passes the static field as it
        /// stands and does not create a set first, unlike the Schemas getter.
        /// </summary>
        protected internal static void AddSchemas(System.Xml.Schema.XmlSchemaSet schemas)
        {
            // XmlSchemaSet.Add(XmlSchemaSet) copies the schemas of the given set into schemas. The
            // caller's set is changed; schemaSet is only read.
            schemas.Add(schemaSet);
        }

        public static global::System.Type GetRootType()
        {
            return elementDictionary[System.Xml.Linq.XName.Get("Manifest", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd")];
        }
    }
}
