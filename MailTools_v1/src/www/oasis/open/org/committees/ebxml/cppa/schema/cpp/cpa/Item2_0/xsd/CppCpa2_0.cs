/*
 * Typed LINQ to XSD wrappers for elements and types in the ebXML CPP/CPA 2.0 schema namespace.
 * Each wrapper exposes XML content as C# properties over an underlying XElement. Service,
 * Protocol, SendingProtocol and ReceivingProtocol each hold an inner content object and forward
 * their value, attribute, metadata and Untyped updates to it. Protocol and its Sending and
 * Receiving variants share protocoltype and differ only in element name. AccessAuthentication,
 * PersistDuration and HashFunction store a simple value directly in their own element; two of them
 * check writes against static validators such as accessAuthenticationtype.TypeDefinition.
 * SecurityDetailsReftype reads and writes one namespaced attribute, and every element or fragment
 * class resolves its schema metadata through LinqToXsdTypeManager.Instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

using Xml.Schema.Linq;

namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd
{
    /// <summary>
    /// Wraps an element of the SecurityDetailsRef.type complex type. It has no inner content
    /// object, so its only data is the securityId attribute on its own element.
    /// </summary>
    public class SecurityDetailsReftype : XTypedElement, IXMetaData
    {
        /// <summary>
        /// A null element yields null instead of a wrapper; otherwise the type manager binds the
        /// given element to this class.
        /// </summary>
        public static explicit operator SecurityDetailsReftype(XElement xe)
        {
            if (xe == null)
                return null;

            return XTypedServices.ToXTypedElement<SecurityDetailsReftype>(xe, LinqToXsdTypeManager.Instance);
        }

        public SecurityDetailsReftype()
        {
        }

        /// <summary>
        /// The attribute is looked up by a name qualified with the schema namespace, so an
        /// unqualified securityId attribute on the same element is not seen. Values are read and
        /// written with the xs:IDREF datatype, whose text refers to an xs:ID value elsewhere in the
        /// document.
        /// </summary>
        public string securityId
        {
            get
            {
                XAttribute attribute = Attribute(XName.Get("securityId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<string>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("securityId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("SecurityDetailsRef.type", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }

        /// <summary>
        /// Reports Fragment, unlike the Element origin of every other class here, which matches a
        /// SchemaName that names a complex type rather than a global element.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Uses the generic element clone helper because there is no separate content object to
        /// clone, unlike the Service-style wrappers below.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<SecurityDetailsReftype>(this);
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }


    /// <summary>
    /// Holds only a static validator; the private constructor keeps it from being instantiated.
    /// </summary>
    public sealed class persistenceLeveltype
    {
        private persistenceLeveltype()
        {
        }

        /// <summary>
        /// Accepts an xs:Name equal to one of four listed values. For example, "transient" passes,
        /// while "Transient" or "temporary" fail, because enumeration matching is exact. Only the
        /// Enumeration flag is set, so the zero and null arguments fill facet slots that stay
        /// inactive, and whitespace is preserved.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(
            XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Name),
            new RestrictionFacets(RestrictionFlags.Enumeration, new object[] { "none", "transient", "persistent", "transient-and-persistent" }, 0, 0, null, null, 0, null, null, 0, null, 0, XmlSchemaWhiteSpace.Preserve));
    }


    public sealed class accessAuthenticationtype
    {
        private accessAuthenticationtype()
        {
        }

        /// <summary>
        /// Built the same way as the persistence validator, but on xs:NMTOKEN and limited to
        /// "basic" and "digest". AccessAuthentication.TypedValue checks its assignments against
        /// this validator.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(
            XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken),
            new RestrictionFacets(RestrictionFlags.Enumeration, new object[] { "basic", "digest" }, 0, 0, null, null, 0, null, null, 0, null, 0, XmlSchemaWhiteSpace.Preserve));
    }


    /// <summary>
    /// Element wrapper that keeps no data of its own. Every value and attribute property forwards
    /// to ContentField, a servicetype that holds the element's actual content.
    /// </summary>
    public class Service : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Set only through SetInnerType from the constructors. The forwarding members dereference
        /// it without a null check, so it must be assigned before any of them run.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private servicetype ContentField;

        /// <summary>
        /// Uses the two-type overload so the element is bound both to this wrapper and to a
        /// servicetype content object; a null element gives null.
        /// </summary>
        public static explicit operator Service(XElement xe)
        {
            if (xe == null)
                return null;

            return XTypedServices.ToXTypedElement<Service, servicetype>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Starts with a new servicetype so that ContentField is set as soon as construction ends.
        /// </summary>
        public Service()
        {
            SetInnerType(new servicetype());
        }

        /// <summary>
        /// The given content goes through SetInnerType, which may store a copy, so the caller's
        /// object and ContentField are not guaranteed to be the same instance.
        /// </summary>
        public Service(servicetype content)
        {
            SetInnerType(content);
        }

        public override XElement Untyped
        {
            get
            {
                return base.Untyped;
            }
            set
            {
                base.Untyped = value;
                // Wrapper and content must point at the same XElement. Setting only base.Untyped
                // would leave ContentField reading and writing the old element.
                ContentField.Untyped = value;
            }
        }

        public servicetype Content
        {
            get
            {
                return ContentField;
            }
        }

        /// <summary>
        /// The element's text value is delegated to the content object, which does any parsing or
        /// validation; this wrapper adds none.
        /// </summary>
        public string TypedValue
        {
            get
            {
                return ContentField.TypedValue;
            }
            set
            {
                ContentField.TypedValue = value;
            }
        }

        /// <summary>
        /// The type attribute is likewise delegated. No copy is kept here, so reads reflect the
        /// content object's current state.
        /// </summary>
        public string type
        {
            get
            {
                return ContentField.type;
            }
            set
            {
                ContentField.type = value;
            }
        }

        /// <summary>
        /// The child-element lookup comes from the content object's metadata. The cast to
        /// IXMetaData is needed to reach that explicit interface member.
        /// </summary>
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                IXMetaData metaData = Content;
                return metaData.LocalElementsDictionary;
            }
        }

        /// <summary>
        /// Hands the inner content to the library, so content-level metadata queries reach the
        /// servicetype rather than this wrapper.
        /// </summary>
        XTypedElement IXMetaData.Content
        {
            get
            {
                return Content;
            }
        }

        /// <summary>
        /// The qualified name of the global element this wrapper stands for, in the CPP/CPA 2.0
        /// namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("Service", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// All three Save overloads write Untyped, the element shared with the content object, so
        /// changes made through either object are included.
        /// </summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Load and Parse bind the root element with servicetype content through the type manager,
        /// the same pairing used by the explicit conversion.
        /// </summary>
        public static Service Load(string xmlFile)
        {
            return XTypedServices.Load<Service, servicetype>(xmlFile, LinqToXsdTypeManager.Instance);
        }

        public static Service Parse(string xml)
        {
            return XTypedServices.Parse<Service, servicetype>(xml, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Builds a new Service around a clone of the content instead of copying this wrapper, so
        /// the copy gets its own content object.
        /// </summary>
        public override XTypedElement Clone()
        {
            return new Service((servicetype)Content.Clone());
        }

        /// <summary>
        /// The parameter shadows the field, hence the this. qualifier. The incoming content passes
        /// through GetCloneIfRooted before it is stored. SetName must run after the assignment
        /// because it is given the stored field, not the parameter.
        /// </summary>
        private void SetInnerType(servicetype ContentField)
        {
            this.ContentField = (servicetype)XTypedServices.GetCloneIfRooted(ContentField);
            XTypedServices.SetName(this, this.ContentField);
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }


    /// <summary>
    /// Uses the same delegation pattern as Service, over a protocoltype content object; a version
    /// attribute takes the place of Service's type attribute.
    /// </summary>
    public class Protocol : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private protocoltype ContentField;

        public static explicit operator Protocol(XElement xe)
        {
            if (xe == null)
                return null;

            return XTypedServices.ToXTypedElement<Protocol, protocoltype>(xe, LinqToXsdTypeManager.Instance);
        }

        public Protocol()
        {
            SetInnerType(new protocoltype());
        }

        public Protocol(protocoltype content)
        {
            SetInnerType(content);
        }

        public override XElement Untyped
        {
            get
            {
                return base.Untyped;
            }
            set
            {
                base.Untyped = value;
                // Keeps wrapper and content on one element, as in Service.
                ContentField.Untyped = value;
            }
        }

        public protocoltype Content
        {
            get
            {
                return ContentField;
            }
        }

        public string TypedValue
        {
            get
            {
                return ContentField.TypedValue;
            }
            set
            {
                ContentField.TypedValue = value;
            }
        }

        /// <summary>
        /// The version attribute is held by the protocoltype content; this property only forwards
        /// it.
        /// </summary>
        public string version
        {
            get
            {
                return ContentField.version;
            }
            set
            {
                ContentField.version = value;
            }
        }

        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                IXMetaData metaData = Content;
                return metaData.LocalElementsDictionary;
            }
        }

        XTypedElement IXMetaData.Content
        {
            get
            {
                return Content;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("Protocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Load and Parse bind the root element with protocoltype content, matching the explicit
        /// conversion above.
        /// </summary>
        public static Protocol Load(string xmlFile)
        {
            return XTypedServices.Load<Protocol, protocoltype>(xmlFile, LinqToXsdTypeManager.Instance);
        }

        public static Protocol Parse(string xml)
        {
            return XTypedServices.Parse<Protocol, protocoltype>(xml, LinqToXsdTypeManager.Instance);
        }

        public override XTypedElement Clone()
        {
            // Wraps a cloned protocoltype, so the result is a new Protocol with its own content
            // object.
            return new Protocol((protocoltype)Content.Clone());
        }

        private void SetInnerType(protocoltype ContentField)
        {
            // Same store-then-SetName order as in Service, for the same reason.
            this.ContentField = (protocoltype)XTypedServices.GetCloneIfRooted(ContentField);
            XTypedServices.SetName(this, this.ContentField);
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }


    /// <summary>
    /// Identical in shape to Protocol and built on the same protocoltype content; only SchemaName
    /// differs, so one content type serves under a second element name.
    /// </summary>
    public class SendingProtocol : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private protocoltype ContentField;

        public static explicit operator SendingProtocol(XElement xe)
        {
            if (xe == null)
                return null;

            return XTypedServices.ToXTypedElement<SendingProtocol, protocoltype>(xe, LinqToXsdTypeManager.Instance);
        }

        public SendingProtocol()
        {
            SetInnerType(new protocoltype());
        }

        public SendingProtocol(protocoltype content)
        {
            SetInnerType(content);
        }

        public override XElement Untyped
        {
            get
            {
                return base.Untyped;
            }
            set
            {
                base.Untyped = value;
                // Keeps wrapper and content on one element, the same sync as in Protocol.
                ContentField.Untyped = value;
            }
        }

        public protocoltype Content
        {
            get
            {
                return ContentField;
            }
        }

        public string TypedValue
        {
            get
            {
                return ContentField.TypedValue;
            }
            set
            {
                ContentField.TypedValue = value;
            }
        }

        public string version
        {
            get
            {
                return ContentField.version;
            }
            set
            {
                ContentField.version = value;
            }
        }

        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                IXMetaData metaData = Content;
                return metaData.LocalElementsDictionary;
            }
        }

        XTypedElement IXMetaData.Content
        {
            get
            {
                return Content;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // This name is the only metadata that distinguishes this class from Protocol and
                // ReceivingProtocol.
                return XName.Get("SendingProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, Untyped);
        }

        public static SendingProtocol Load(string xmlFile)
        {
            return XTypedServices.Load<SendingProtocol, protocoltype>(xmlFile, LinqToXsdTypeManager.Instance);
        }

        public static SendingProtocol Parse(string xml)
        {
            return XTypedServices.Parse<SendingProtocol, protocoltype>(xml, LinqToXsdTypeManager.Instance);
        }

        public override XTypedElement Clone()
        {
            // Rewraps the cloned content as a SendingProtocol rather than a Protocol, so the copy
            // keeps this class and its SchemaName.
            return new SendingProtocol((protocoltype)Content.Clone());
        }

        private void SetInnerType(protocoltype ContentField)
        {
            this.ContentField = (protocoltype)XTypedServices.GetCloneIfRooted(ContentField);
            XTypedServices.SetName(this, this.ContentField);
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }


    /// <summary>
    /// A third wrapper over protocoltype, differing from Protocol and SendingProtocol only in its
    /// element name.
    /// </summary>
    public class ReceivingProtocol : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private protocoltype ContentField;

        public static explicit operator ReceivingProtocol(XElement xe)
        {
            if (xe == null)
                return null;

            return XTypedServices.ToXTypedElement<ReceivingProtocol, protocoltype>(xe, LinqToXsdTypeManager.Instance);
        }

        public ReceivingProtocol()
        {
            SetInnerType(new protocoltype());
        }

        public ReceivingProtocol(protocoltype content)
        {
            SetInnerType(content);
        }

        public override XElement Untyped
        {
            get
            {
                return base.Untyped;
            }
            set
            {
                base.Untyped = value;
                // Same sync of wrapper and content element as the other protocoltype wrappers.
                ContentField.Untyped = value;
            }
        }

        public protocoltype Content
        {
            get
            {
                return ContentField;
            }
        }

        public string TypedValue
        {
            get
            {
                return ContentField.TypedValue;
            }
            set
            {
                ContentField.TypedValue = value;
            }
        }

        public string version
        {
            get
            {
                return ContentField.version;
            }
            set
            {
                ContentField.version = value;
            }
        }

        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                IXMetaData metaData = Content;
                return metaData.LocalElementsDictionary;
            }
        }

        XTypedElement IXMetaData.Content
        {
            get
            {
                return Content;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("ReceivingProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, Untyped);
        }

        public static ReceivingProtocol Load(string xmlFile)
        {
            return XTypedServices.Load<ReceivingProtocol, protocoltype>(xmlFile, LinqToXsdTypeManager.Instance);
        }

        public static ReceivingProtocol Parse(string xml)
        {
            return XTypedServices.Parse<ReceivingProtocol, protocoltype>(xml, LinqToXsdTypeManager.Instance);
        }

        public override XTypedElement Clone()
        {
            // Rewraps the cloned content in this class, so the copy keeps the ReceivingProtocol
            // element name in its metadata.
            return new ReceivingProtocol((protocoltype)Content.Clone());
        }

        private void SetInnerType(protocoltype ContentField)
        {
            this.ContentField = (protocoltype)XTypedServices.GetCloneIfRooted(ContentField);
            XTypedServices.SetName(this, this.ContentField);
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }


    /// <summary>
    /// Simple-content element whose text is an authentication scheme. Unlike the wrappers above, it
    /// has no content object and stores its value in its own element.
    /// </summary>
    public class AccessAuthentication : XTypedElement, IXMetaData
    {
        public static explicit operator AccessAuthentication(XElement xe)
        {
            if (xe == null)
                return null;

            return XTypedServices.ToXTypedElement<AccessAuthentication>(xe, LinqToXsdTypeManager.Instance);
        }

        public AccessAuthentication()
        {
        }

        /// <summary>
        /// Assigns through TypedValue, so construction runs the same enumeration check as any later
        /// assignment.
        /// </summary>
        public AccessAuthentication(string content)
        {
            TypedValue = content;
        }

        public string TypedValue
        {
            get
            {
                XElement element = Untyped;
                // The getter parses only as xs:NMTOKEN and does not consult the enumeration; only
                // the setter restricts values to "basic" or "digest".
                return XTypedServices.ParseValue<string>(element, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
            set
            {
                // For example, "digest" is accepted and "Digest" is not, because the enumeration
                // in accessAuthenticationtype compares values exactly.
                SetValueWithValidation(value, "TypedValue", accessAuthenticationtype.TypeDefinition);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("AccessAuthentication", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Load and Parse here call the overloads without an explicit type manager, unlike Service
        /// and the protocol wrappers.
        /// </summary>
        public static AccessAuthentication Load(string xmlFile)
        {
            return XTypedServices.Load<AccessAuthentication>(xmlFile);
        }

        public static AccessAuthentication Parse(string xml)
        {
            return XTypedServices.Parse<AccessAuthentication>(xml);
        }

        public override XTypedElement Clone()
        {
            // There is no inner content, so the generic element clone is used.
            return XTypedServices.CloneXTypedElement<AccessAuthentication>(this);
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }


    /// <summary>
    /// Element whose text is an xs:duration, exposed as a TimeSpan.
    /// </summary>
    public class PersistDuration : XTypedElement, IXMetaData
    {
        public static explicit operator PersistDuration(XElement xe)
        {
            if (xe == null)
                return null;

            return XTypedServices.ToXTypedElement<PersistDuration>(xe, LinqToXsdTypeManager.Instance);
        }

        public PersistDuration()
        {
        }

        public PersistDuration(TimeSpan content)
        {
            // Sets the value through TypedValue, so the constructor and the setter write it the
            // same way.
            TypedValue = content;
        }

        public TimeSpan TypedValue
        {
            get
            {
                XElement element = Untyped;
                // Parses the element text with the xs:duration datatype into a TimeSpan.
                return XTypedServices.ParseValue<TimeSpan>(element, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Duration).Datatype);
            }
            set
            {
                // Written with SetValue rather than SetValueWithValidation, so no facet check
                // applies beyond the duration datatype itself. For example, a TimeSpan of 90
                // minutes is stored in xs:duration form as PT1H30M.
                SetValue(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Duration).Datatype);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("PersistDuration", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, Untyped);
        }

        public static PersistDuration Load(string xmlFile)
        {
            return XTypedServices.Load<PersistDuration>(xmlFile);
        }

        public static PersistDuration Parse(string xml)
        {
            return XTypedServices.Parse<PersistDuration>(xml);
        }

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<PersistDuration>(this);
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }


    /// <summary>
    /// Element whose text names a hash function, held as a string in the element itself.
    /// </summary>
    public class HashFunction : XTypedElement, IXMetaData
    {
        public static explicit operator HashFunction(XElement xe)
        {
            if (xe == null)
                return null;

            return XTypedServices.ToXTypedElement<HashFunction>(xe, LinqToXsdTypeManager.Instance);
        }

        public HashFunction()
        {
        }

        public HashFunction(string content)
        {
            TypedValue = content;
        }

        public string TypedValue
        {
            get
            {
                XElement element = Untyped;
                return XTypedServices.ParseValue<string>(element, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                // Reads use plain xs:string, but writes are checked against
                // nonemptystring.TypeDefinition, so text loaded from a file can pass the getter
                // even when the setter would refuse the same value.
                SetValueWithValidation(value, "TypedValue", nonemptystring.TypeDefinition);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("HashFunction", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, Untyped);
        }

        public static HashFunction Load(string xmlFile)
        {
            return XTypedServices.Load<HashFunction>(xmlFile);
        }

        public static HashFunction Parse(string xml)
        {
            return XTypedServices.Parse<HashFunction>(xml);
        }

        public override XTypedElement Clone()
        {
            // Copied with the generic element clone, as there is no content object.
            return XTypedServices.CloneXTypedElement<HashFunction>(this);
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }
}
