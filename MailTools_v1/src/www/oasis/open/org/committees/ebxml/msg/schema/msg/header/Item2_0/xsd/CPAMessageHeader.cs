/*
 * Six typed wrappers over single XML elements in the msg-header-2_0 namespace, each pairing an
 * element name with the shared LinqToXsdTypeManager.Instance and keeping its data in the
 * underlying XElement exposed as Untyped. Callers get instances through the explicit XElement
 * conversion, Load, Parse or the constructors, then read or write TypedValue and persist through
 * the Save overloads, all of which hand the element to XTypedServices. Action, MessageId and
 * RefToMessageId carry strings checked against nonemptystring on write, while TimeToLive and
 * Timestamp carry DateTime values. SequenceNumber keeps its value and status in an inner
 * sequenceNumbertype object, which must stay attached to the same element as the outer wrapper.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using Xml.Schema.Linq;
namespace www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd {
    /// <summary>
    /// There are no comments for Action in the schema.
    /// </summary>
    public class Action : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// A null element converts to null rather than throwing; any other element is wrapped as an
        /// Action by XTypedServices using the shared type manager, so the wrapper reads and writes
        /// that element's text.
        /// </summary>
        public static explicit operator Action(global::System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Action>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Leaves the content unset; TypedValue has nothing meaningful to return until it is
        /// assigned or the element is set through Untyped.
        /// </summary>
        public Action() {
        }

        /// <summary>
        /// Goes through the TypedValue setter rather than storing the text directly, so a value
        /// built here gets the same nonemptystring check as a later assignment.
        /// </summary>
        public Action(string content) {
            this.TypedValue = content;
        }
        
        /// <summary>
        /// The element's qualified name; the local name and the msg-header-2_0 namespace must both
        /// match for the type manager to bind an element to this class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return XName.Get("Action", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
            }
        }

        	
        	/// <summary>
        	/// Element origin marks this as a global element declaration rather than a named
        	/// complex or simple type.
        	/// </summary>
        	[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        	Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
        		get {
        			return Xml.Schema.Linq.SchemaOrigin.Element;
        		}
        	}
        
            /// <summary>
            /// Every class here returns the same singleton manager, so conversions between elements
            /// and wrappers resolve against one shared mapping.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }

        /// <summary>
        /// Reading parses the element text as a built-in xs:string, but writing validates against
        /// the narrower nonemptystring definition, so text loaded from XML is not rechecked while
        /// assigned text is.
        /// </summary>
        public string TypedValue {
            get {
                global::System.Xml.Linq.XElement thisElement = this.Untyped;
                return Xml.Schema.Linq.XTypedServices.ParseValue<global::System.String>(thisElement, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // The "TypedValue" argument names the property in whatever validation error
                // SetValueWithValidation raises.
                this.SetValueWithValidation(value, "TypedValue", nonemptystring.TypeDefinition);
            }
        }



		/// <summary>
		/// Each Save overload writes only the wrapped element, not any document it sits in.
		/// </summary>
		public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
 
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
 
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
  
        /// <summary>
        /// Load reads a file and Parse reads a string, each returning a typed Action over the
        /// parsed root element.
        /// </summary>
        public static Action Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Action>(xmlFile);
        }
        
        public static Action Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<Action>(xml);
        }

        /// <summary>
        /// Returns a copy detached from this instance, so changes to the clone leave this element
        /// untouched.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement(this);
        }
        /// <summary>
        /// Default content model: the element has simple text content with no child elements to
        /// order.
        /// </summary>
        ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
        	return ContentModelEntity.Default;
        }
    
    }
    /// <summary>
    /// There are no comments for MessageId in the schema.
    /// </summary>
    public class MessageId : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Same conversion as Action: null yields null, and anything else is wrapped as a MessageId
        /// over the given element.
        /// </summary>
        public static explicit operator MessageId(global::System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<MessageId>(xe, LinqToXsdTypeManager.Instance);
        }

        public MessageId() {
        }

        /// <summary>
        /// Assigns through TypedValue so the nonemptystring check applies at construction.
        /// </summary>
        public MessageId(string content) {
            this.TypedValue = content;
        }
        
        /// <summary>
        /// Binds this wrapper to the MessageId element in the msg-header-2_0 namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return XName.Get("MessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
            }
        }

        	
        	[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        	Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
        		get {
        			return Xml.Schema.Linq.SchemaOrigin.Element;
        		}
        	}
        
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }

        /// <summary>
        /// As in Action, reads parse plain xs:string while writes are validated against
        /// nonemptystring.
        /// </summary>
        public string TypedValue {
            get {
                global::System.Xml.Linq.XElement thisElement = this.Untyped;
                return Xml.Schema.Linq.XTypedServices.ParseValue<global::System.String>(thisElement, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetValueWithValidation(value, "TypedValue", nonemptystring.TypeDefinition);
            }
        }



		public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
 
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
 
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
  
        /// <summary>
        /// Static factories that build a MessageId from a file path or from an XML string.
        /// </summary>
        public static MessageId Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<MessageId>(xmlFile);
        }
        
        public static MessageId Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<MessageId>(xml);
        }

        /// <summary>
        /// Clone goes through the generic XTypedServices copy, since this class holds no state
        /// beyond its element.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement(this);
        }
        ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
        	return ContentModelEntity.Default;
        }
    
    }
    /// <summary>
    /// There are no comments for TimeToLive in the schema.
    /// </summary>
    public class TimeToLive : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Null element gives null; otherwise the element is wrapped as a TimeToLive.
        /// </summary>
        public static explicit operator TimeToLive(global::System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<TimeToLive>(xe, LinqToXsdTypeManager.Instance);
        }

        public TimeToLive() {
        }

        /// <summary>
        /// Stores the DateTime through the TypedValue setter, so it is written as xs:dateTime text.
        /// </summary>
        public TimeToLive(global::System.DateTime content) {
            this.TypedValue = content;
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Binds this wrapper to the TimeToLive element in the msg-header-2_0 namespace.
                return XName.Get("TimeToLive", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
            }
        }

        	
        	[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        	Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
        		get {
        			return Xml.Schema.Linq.SchemaOrigin.Element;
        		}
        	}
        
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }

        /// <summary>
        /// Both directions use the built-in xs:dateTime datatype, so the value round-trips in that
        /// lexical form with no extra restriction; unlike Timestamp, no helper formats the text on
        /// write.
        /// </summary>
        public global::System.DateTime TypedValue {
            get {
                global::System.Xml.Linq.XElement thisElement = this.Untyped;
                return Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(thisElement, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set {
                this.SetValue(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }



		public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
 
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
 
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
  
        /// <summary>
        /// Static factories that build a TimeToLive from a file path or from an XML string.
        /// </summary>
        public static TimeToLive Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<TimeToLive>(xmlFile);
        }
        
        public static TimeToLive Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<TimeToLive>(xml);
        }

        /// <summary>
        /// Copies the element through XTypedServices, since the DateTime lives only in the element
        /// text.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement(this);
        }
        ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
        	return ContentModelEntity.Default;
        }
    
    }
    /// <summary>
    /// There are no comments for SequenceNumber in the schema.
    /// </summary>
    public class SequenceNumber : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Inner typed object holding the decimal value and status attribute; every value property
        /// and the content model delegate to it, so it must never be null and must share the outer
        /// element.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sequenceNumbertype ContentField;
        public static explicit operator SequenceNumber(global::System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            // Uses the two-type overload so the element is wrapped both as SequenceNumber and as
            // its inner sequenceNumbertype; null still converts to null.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<SequenceNumber, sequenceNumbertype>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Creates a fresh inner object so ContentField is set from the moment of construction and
        /// the delegating properties have something to read.
        /// </summary>
        public SequenceNumber() {
            this.SetInnerType(new sequenceNumbertype());
        }

        /// <summary>
        /// The given content may be copied rather than used directly; see SetInnerType.
        /// </summary>
        public SequenceNumber(sequenceNumbertype content) {
            this.SetInnerType(content);
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Binds this wrapper to the SequenceNumber element in the msg-header-2_0
                // namespace.
                return XName.Get("SequenceNumber", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
            }
        }

        	
        	[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        	Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
        		get {
        			return Xml.Schema.Linq.SchemaOrigin.Element;
        		}
        	}
        
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }

        /// <summary>
        /// There are no comments for Content in the schema.
        /// </summary>
        public sequenceNumbertype Content {
            // Read-only: the inner object can be replaced only through the constructors or by
            // assigning Untyped.
            get {
                return this.ContentField;
            }
        }


        
        /// <summary>
        /// Setting must also repoint the inner object at the new element; otherwise TypedValue and
        /// status would keep reading and writing the old element while Save writes the new one.
        /// </summary>
        public override global::System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped;
            }
            set {
                base.Untyped = value;
                this.ContentField.Untyped = value;
            }
        }
        
        /// <summary>
        /// Child-element lookup comes from the inner type, because the wrapper itself declares no
        /// local elements.
        /// </summary>
        System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                IXMetaData contentAsIXMetaData = this.Content;
                return contentAsIXMetaData.LocalElementsDictionary;
            }
        }

        /// <summary>
        /// Exposes the inner object to the LINQ to XSD metadata interface, which uses it to reach
        /// the real content type.
        /// </summary>
        global::Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content {
            get {
                return this.Content;
            }
        }

        /// <summary>
        /// The decimal value lives in the inner object, so reading or writing it here changes the
        /// same element that Save writes.
        /// </summary>
        public decimal TypedValue {
            get {
                return this.ContentField.TypedValue;
            }
            set {
                this.ContentField.TypedValue = value;
            }
        }

        /// <summary>
        /// The status attribute is likewise read and written on the inner object.
        /// </summary>
        public string status {
            get {
                return this.ContentField.status;
            }
            set {
                this.ContentField.status = value;
            }
        }


		public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
 
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
 
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
  
        /// <summary>
        /// The two-type overloads build both the wrapper and its sequenceNumbertype content,
        /// matching the explicit conversion.
        /// </summary>
        public static SequenceNumber Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<SequenceNumber, sequenceNumbertype>(xmlFile, LinqToXsdTypeManager.Instance);
        }
        
        public static SequenceNumber Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<SequenceNumber, sequenceNumbertype>(xml, LinqToXsdTypeManager.Instance);
        }


		/// <summary>
		/// Clones only the inner content and wraps it in a new SequenceNumber; that constructor
		/// runs SetInnerType, which names the copied content as a SequenceNumber element.
		/// </summary>
		public override global::Xml.Schema.Linq.XTypedElement Clone() {
			return new SequenceNumber((sequenceNumbertype)this.Content.Clone());
		}

        /// <summary>
        /// The parameter shadows the field, so the right-hand ContentField is the argument and
        /// this.ContentField is the field.
        /// </summary>
        private void SetInnerType(sequenceNumbertype ContentField) {
            // GetCloneIfRooted takes a copy when the content already sits in an XML tree, so
            // building a wrapper does not detach content from its current parent.
            this.ContentField = (sequenceNumbertype)global::Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField);
            // Renames the inner content's element to this element's qualified name, so it
            // serialises as SequenceNumber instead of under the content type's own name.
            global::Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
        }
        /// <summary>
        /// Default content model, as in the other classes here.
        /// </summary>
        ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
        	return ContentModelEntity.Default;
        }
    
    }
    /// <summary>
    /// There are no comments for RefToMessageId in the schema.
    /// </summary>
    public class RefToMessageId : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Null gives null; otherwise the element is wrapped as a RefToMessageId.
        /// </summary>
        public static explicit operator RefToMessageId(global::System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<RefToMessageId>(xe, LinqToXsdTypeManager.Instance);
        }

        public RefToMessageId() {
        }

        /// <summary>
        /// Assigns through TypedValue so the nonemptystring check runs at construction.
        /// </summary>
        public RefToMessageId(string content) {
            this.TypedValue = content;
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Binds this wrapper to the RefToMessageId element in the msg-header-2_0
                // namespace.
                return XName.Get("RefToMessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
            }
        }

        	
        	[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        	Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
        		get {
        			return Xml.Schema.Linq.SchemaOrigin.Element;
        		}
        	}
        
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }

        /// <summary>
        /// Same asymmetry as Action: plain string parsing on read, nonemptystring validation on
        /// write.
        /// </summary>
        public string TypedValue {
            get {
                global::System.Xml.Linq.XElement thisElement = this.Untyped;
                return Xml.Schema.Linq.XTypedServices.ParseValue<global::System.String>(thisElement, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetValueWithValidation(value, "TypedValue", nonemptystring.TypeDefinition);
            }
        }



		public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
 
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
 
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
  
        /// <summary>
        /// Static factories that build a RefToMessageId from a file path or from an XML string.
        /// </summary>
        public static RefToMessageId Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<RefToMessageId>(xmlFile);
        }
        
        public static RefToMessageId Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<RefToMessageId>(xml);
        }

        /// <summary>
        /// Copies the element through XTypedServices; no extra state needs carrying.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement(this);
        }
        ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
        	return ContentModelEntity.Default;
        }
    
    }
    /// <summary>
    /// There are no comments for Timestamp in the schema.
    /// </summary>
    public class Timestamp : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Null gives null; otherwise the element is wrapped as a Timestamp.
        /// </summary>
        public static explicit operator Timestamp(global::System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Timestamp>(xe, LinqToXsdTypeManager.Instance);
        }

        public Timestamp() {
        }

        /// <summary>
        /// Routes the DateTime through the TypedValue setter, so the text is formatted by the date
        /// helper.
        /// </summary>
        public Timestamp(System.DateTime content) {
            this.TypedValue = content;
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Binds this wrapper to the Timestamp element in the msg-header-2_0 namespace.
                return XName.Get("Timestamp", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
            }
        }

        	
        	[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        	Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
        		get {
        			return Xml.Schema.Linq.SchemaOrigin.Element;
        		}
        	}
        
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }

        /// <summary>
        /// Reading parses the text as xs:dateTime, but writing stores a preformatted string, so the
        /// helper's output must stay in a form the dateTime parser accepts or values written here
        /// will fail to read back.
        /// </summary>
        public global::System.DateTime TypedValue {
            get {
                global::System.Xml.Linq.XElement thisElement = this.Untyped;
                return Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(thisElement, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set {
                // The DateTime is turned into text by DateTimeHelper.ToISO8601WithZone and stored
                // under the xs:string datatype, so the helper alone decides the written format,
                // including the zone part.
                this.SetValue(Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DateTimeHelper.ToISO8601WithZone(value), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }



		public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
 
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
 
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
  
        /// <summary>
        /// Static factories that build a Timestamp from a file path or from an XML string.
        /// </summary>
        public static Timestamp Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Timestamp>(xmlFile);
        }
        
        public static Timestamp Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<Timestamp>(xml);
        }

        /// <summary>
        /// Copies the element through XTypedServices; the formatted text is copied as it stands.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement(this);
        }
        ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
        	return ContentModelEntity.Default;
        }
    
    }
}
