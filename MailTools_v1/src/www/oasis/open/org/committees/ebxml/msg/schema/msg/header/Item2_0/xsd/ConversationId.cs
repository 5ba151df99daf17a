/*
 * Wraps the ConversationId element of the ebXML message header namespace as a typed object that
 * holds one string value. Elements come in by explicit cast, Load or Parse, each of which hands
 * off to XTypedServices. The value is read by parsing the element text as an XML Schema string,
 * and it is written with validation against nonemptystring. Save writes the underlying untyped
 * element back out.
 */
namespace www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd {
    public class ConversationId : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        public static explicit operator ConversationId(System.Xml.Linq.XElement xe) {
            // A null element gives null rather than a wrapper, so casting an absent element yields
            // null.
            if (xe == null) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<ConversationId>(xe, LinqToXsdTypeManager.Instance);
        }

        public ConversationId() {}

        public ConversationId(string content) {
            // Goes through the TypedValue setter, so the content is validated against
            // nonemptystring just as on any later assignment.
            TypedValue = content;
        }

        public string TypedValue {
            get {
                System.Xml.Linq.XElement a = Untyped;
                // Reading parses the element text with the built-in string datatype and does not
                // apply the nonemptystring check that writes go through.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // nonemptystring.TypeDefinition supplies the type the new value is checked against
                // before it is stored.
                SetValueWithValidation(value, "TypedValue", nonemptystring.TypeDefinition);
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The element name and namespace are what tie this class to the header element in
                // XML.
                return System.Xml.Linq.XName.Get("ConversationId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
        public static ConversationId Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<ConversationId>(xmlFile);
        }
        public static ConversationId Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<ConversationId>(xml);
        }

        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ConversationId>(this);
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Only the default content model is returned, since the element carries just its
            // string value.
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
