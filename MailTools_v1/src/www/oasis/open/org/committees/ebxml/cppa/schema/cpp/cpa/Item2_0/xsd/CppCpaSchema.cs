/*
 * Typed LINQ to XSD wrappers for types in the cpp-cpa-2_0.xsd namespace, in two kinds. The sealed
 * classes with private constructors are never instantiated and expose only a static
 * SimpleTypeValidator: a built-in XSD type narrowed by restriction facets, either a fixed list of
 * literals or a minimum length. The classes deriving from XTypedElement wrap an XElement. They
 * convert from one through LinqToXsdTypeManager.Instance, read and write its text or qualified
 * attributes against built-in datatypes, and report schema metadata through IXMetaData. The text
 * setters of servicetype and protocoltype share nonemptystring.TypeDefinition, so changing that
 * validator changes what both accept.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using Xml.Schema.Linq;


namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd
{
    /// <summary>
    /// <para>Target namespace:</para>
    /// <para>xmlns:q1="http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"</para>
    /// <para>Schema location: </para>
    /// </summary>
    public sealed class endpointTypetype
    {
        
        #region Parse
        /// <summary>
        /// The private constructor leaves the static TypeDefinition as the only usable member.
        /// </summary>
        private endpointTypetype() { }

        /// <summary>
        /// Only the Enumeration flag is set, so the zeros and nulls fill unused facet slots and a
        /// value must be an NMTOKEN equal to one of the five listed literals. For example, "login"
        /// passes, while "logout" is rejected because it is not in the list.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(
                XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken), new RestrictionFacets(RestrictionFlags.Enumeration, new object[] { "login", "request", "response", "error", "allPurpose" }, 0, 0, null, null, 0, null, null, 0, null, 0, XmlSchemaWhiteSpace.Preserve)
        );
        #endregion
        #region Implementation details
        #endregion
    }

    /// <summary>
    /// <para>Target namespace:</para>
    /// <para>xmlns:q1="http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"</para>
    /// <para>Schema location: </para>
    /// </summary>
    public sealed class nonemptystring
    {
        
        #region Parse
        private nonemptystring() { }

        /// <summary>
        /// Only the MinLength flag is set, and the single nonzero numeric argument, 1, acts as the
        /// minimum length. An empty string, length 0, fails, while "a", length 1, passes. No
        /// pattern or whitespace collapse applies, because Preserve is passed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(
                XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String), new RestrictionFacets(RestrictionFlags.MinLength, null, 0, 0, null, null, 0, null, null, 1, null, 0, XmlSchemaWhiteSpace.Preserve)
        );
        #endregion
        #region Implementation details
        #endregion
    }

    /// <summary>
    /// <para>Target namespace:</para>
    /// <para>xmlns:q1="http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"</para>
    /// <para>Schema location: </para>
    /// </summary>
    public sealed class syncReplyModetype
    {
        
        #region Parse
        private syncReplyModetype() { }

        /// <summary>
        /// Same enumeration scheme as endpointTypetype, with five NMTOKEN literals. A value must
        /// match one exactly to pass.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(
                XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken), new RestrictionFacets(RestrictionFlags.Enumeration, new object[] { "mshSignalsOnly", "responseOnly", "signalsAndResponse", "signalsOnly", "none" }, 0, 0, null, null, 0, null, null, 0, null, 0, XmlSchemaWhiteSpace.Preserve)
        );
        #endregion
        #region Implementation details
        #endregion
    }

    /// <summary>
    /// <para>Target namespace:</para>
    /// <para>xmlns:q1="http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"</para>
    /// <para>Schema location: </para>
    /// </summary>
    public class servicetype: XTypedElement, IXMetaData
    {
        
        #region Parse
        /// <summary>
        /// A null element yields null instead of an exception. Any other element is wrapped through
        /// the shared type manager, which links it to this class.
        /// </summary>
        public static explicit operator servicetype(XElement xe)
        {
            return xe == null? null: XTypedServices.ToXTypedElement<servicetype>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The parameterless constructor is used when building a new element in code rather than
        /// casting an existing XElement.
        /// </summary>
        public servicetype() {}

        /// <summary>
        /// Reading and writing are not symmetric. The getter parses the element text as a plain
        /// xs:string with no length check, so existing empty content can still be read. The setter
        /// runs nonemptystring validation, so assigning "" is rejected.
        /// </summary>
        public string TypedValue {
            get {
                var xe = Untyped;
                return XTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set { base.SetValueWithValidation(value, "TypedValue", nonemptystring.TypeDefinition); }
        }

        

        /// <summary>
        /// The attribute is looked up by a namespace-qualified name, so an unqualified attribute
        /// called type on the same element is not found by this getter and is not replaced by the
        /// setter.
        /// </summary>
        public string type {
            get {
                var xa = Attribute(XName.Get("type", @"http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<string>(xa, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set { SetAttribute(XName.Get("type", @"http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        /// <summary>
        /// The qualified schema name, "service.type" in the schema namespace, is what the type
        /// manager reports for this class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName { get{ return XName.Get("service.type", @"http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"); } }

        /// <summary>
        /// Fragment marks the type as coming from a schema fragment rather than from a global
        /// element.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin { get { return SchemaOrigin.Fragment; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager { get { return LinqToXsdTypeManager.Instance; } }

        /// <summary>
        /// The copy is made by XTypedServices and comes back typed as servicetype, so callers can
        /// cast it without re-wrapping.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<servicetype>(this);
        }

        /// <summary>
        /// The default content model declares no child elements, matching a class that exposes only
        /// text and one attribute.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
        #endregion
        #region Implementation details
        #endregion
    }

    /// <summary>
    /// <para>Target namespace:</para>
    /// <para>xmlns:q1="http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"</para>
    /// <para>Schema location: </para>
    /// </summary>
    public class protocoltype: XTypedElement, IXMetaData
    {
        
        #region Parse
        /// <summary>
        /// Same conversion as for servicetype: null in, null out, otherwise a wrapper from the type
        /// manager.
        /// </summary>
        public static explicit operator protocoltype(XElement xe)
        {
            return xe == null? null: XTypedServices.ToXTypedElement<protocoltype>(xe, LinqToXsdTypeManager.Instance);
        }

        public protocoltype() {}

        /// <summary>
        /// As in servicetype, the getter parses without a length check, while the setter enforces
        /// the nonemptystring minimum length of 1.
        /// </summary>
        public string TypedValue {
            get {
                var xe = Untyped;
                return XTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set { base.SetValueWithValidation(value, "TypedValue", nonemptystring.TypeDefinition); }
        }

        

        /// <summary>
        /// The version attribute is a plain xs:string in the schema namespace, so any text,
        /// including an empty string, passes the setter's datatype.
        /// </summary>
        public string version {
            get {
                var xa = Attribute(XName.Get("version", @"http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<string>(xa, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set { SetAttribute(XName.Get("version", @"http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        /// <summary>
        /// Reports "protocol.type" as the schema name used for the type mapping.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName { get{ return XName.Get("protocol.type", @"http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin { get { return SchemaOrigin.Fragment; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager { get { return LinqToXsdTypeManager.Instance; } }

        /// <summary>
        /// The clone is produced by XTypedServices and typed as protocoltype.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<protocoltype>(this);
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
        #endregion
        #region Implementation details
        #endregion
    }

    /// <summary>
    /// <para>Target namespace:</para>
    /// <para>xmlns:q1="http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"</para>
    /// <para>Schema location: </para>
    /// </summary>
    public class SecurityPolicytype: XTypedElement, IXMetaData
    {
        
        #region Parse
        /// <summary>
        /// Apart from the metadata, this wrapper has no typed text or attribute accessors, so any
        /// content must be reached through the underlying element.
        /// </summary>
        public static explicit operator SecurityPolicytype(XElement xe)
        {
            return xe == null? null: XTypedServices.ToXTypedElement<SecurityPolicytype>(xe, LinqToXsdTypeManager.Instance);
        }

        public SecurityPolicytype() {}

        /// <summary>
        /// Reports "SecurityPolicy.type" in the schema namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName { get{ return XName.Get("SecurityPolicy.type", @"http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin { get { return SchemaOrigin.Fragment; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager { get { return LinqToXsdTypeManager.Instance; } }

        /// <summary>
        /// The clone is produced by XTypedServices and typed as SecurityPolicytype.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<SecurityPolicytype>(this);
        }

        /// <summary>
        /// With no declared child model, the default entity is returned, as in the other wrappers
        /// here.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
        #endregion
        #region Implementation details
        #endregion
    }

    /// <summary>
    /// <para>Target namespace:</para>
    /// <para>xmlns:q1="http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"</para>
    /// <para>Schema location: </para>
    /// </summary>
    public class CertificateReftype: XTypedElement, IXMetaData
    {
        
        #region Parse
        /// <summary>
        /// The conversion follows the same null-passthrough pattern as the other wrappers.
        /// </summary>
        public static explicit operator CertificateReftype(XElement xe)
        {
            return xe == null? null: XTypedServices.ToXTypedElement<CertificateReftype>(xe, LinqToXsdTypeManager.Instance);
        }

        public CertificateReftype() {}

        

        /// <summary>
        /// Both read and write use the IDREF datatype, so the value must have the NCName form. For
        /// example, "cert1" is accepted, but "cert 1" is not, because of the space. This typing
        /// checks only the form, not whether the reference resolves.
        /// </summary>
        public string certId {
            get {
                var xa = Attribute(XName.Get("certId", @"http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<string>(xa, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
            set { SetAttribute(XName.Get("certId", @"http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype); }
        }

        /// <summary>
        /// Reports "CertificateRef.type" as the schema name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName { get{ return XName.Get("CertificateRef.type", @"http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin { get { return SchemaOrigin.Fragment; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager { get { return LinqToXsdTypeManager.Instance; } }

        /// <summary>
        /// The clone is produced by XTypedServices and typed as CertificateReftype.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<CertificateReftype>(this);
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
        #endregion
        #region Implementation details
        #endregion
    }

    /// <summary>
    /// <para>Target namespace:</para>
    /// <para>xmlns:q1="http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"</para>
    /// <para>Schema location: </para>
    /// </summary>
    public sealed class perMessageCharacteristicstype
    {
        
        #region Parse
        /// <summary>
        /// Three NMTOKEN literals are allowed, and a value outside them fails validation.
        /// </summary>
        private perMessageCharacteristicstype() { }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(
                XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken), new RestrictionFacets(RestrictionFlags.Enumeration, new object[] { "always", "never", "perMessage" }, 0, 0, null, null, 0, null, null, 0, null, 0, XmlSchemaWhiteSpace.Preserve)
        );
        #endregion
        #region Implementation details
        #endregion
    }

    /// <summary>
    /// <para>Target namespace:</para>
    /// <para>xmlns:q1="http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"</para>
    /// <para>Schema location: </para>
    /// </summary>
    public sealed class actortype
    {
        
        #region Parse
        /// <summary>
        /// NMTOKEN allows colons, so the two URN literals fit the base type, and a value must equal
        /// one of them exactly.
        /// </summary>
        private actortype() { }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(
                XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken), new RestrictionFacets(RestrictionFlags.Enumeration, new object[] { @"urn:oasis:names:tc:ebxml-msg:actor:nextMSH", @"urn:oasis:names:tc:ebxml-msg:actor:toPartyMSH" }, 0, 0, null, null, 0, null, null, 0, null, 0, XmlSchemaWhiteSpace.Preserve)
        );
        #endregion
        #region Implementation details
        #endregion
    }

    /// <summary>
    /// <para>Target namespace:</para>
    /// <para>xmlns:q1="http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"</para>
    /// <para>Schema location: </para>
    /// </summary>
    public sealed class messageOrderSemanticstype
    {
        
        #region Parse
        /// <summary>
        /// Unlike the other enumerations, the base type here is xs:Name rather than NMTOKEN, so a
        /// value must also begin with a letter, underscore or colon. Both listed literals do, so
        /// the enumeration is the effective restriction.
        /// </summary>
        private messageOrderSemanticstype() { }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(
                XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Name), new RestrictionFacets(RestrictionFlags.Enumeration, new object[] { "Guaranteed", "NotGuaranteed" }, 0, 0, null, null, 0, null, null, 0, null, 0, XmlSchemaWhiteSpace.Preserve)
        );
        #endregion
        #region Implementation details
        #endregion
    }
}
#pragma warning restore 1591
