using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using xsdLinq = Xml.Schema.Linq;

namespace www.w3.org.Item2000.Item09.xmldsig
{
    /// <summary>
    /// A <c>SignatureProperty</c> element.
    /// </summary>
    public class SignatureProperty
        : xsdLinq.XTypedElement, xsdLinq.IXMetaData
    {
        /// <summary>
        /// Represents the content of this object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private SignaturePropertyType ContentField;

        /// <summary>
        /// Casts the <c>System.Xml.Linq.XElement</c> instance <param name="xe"/> to type <c>SignatureProperty</c>.
        /// </summary>
        /// <param name="xe">The instance to be casted to type <c>SignatureProperty</c>.</param>
        /// <returns>The instance of type <c>SignatureProperty</c> after cast.</returns>
        public static explicit operator SignatureProperty(XElement xe)
        {
            // A null element maps to a null wrapper instead of throwing, so the result of an
            // optional Element() lookup can be cast directly without a separate null check.
            if ((xe == null))
            {
                return null;
            }
            // The element is resolved through the shared type manager of the CPA schema. Every
            // cast, Load and Parse in this class passes that same instance, so one element name
            // always maps to the same wrapper and content types.
            return xsdLinq.XTypedServices.ToXTypedElement<SignatureProperty, SignaturePropertyType>(xe, ((xsdLinq.ILinqToXsdTypeManager)(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)));
        }

        /// <summary>
        /// Initializes a new instance of the <c>SignatureProperty</c> class.
        /// </summary>
        public SignatureProperty()
        {
            // Even an empty wrapper needs a content object, because every property below reads
            // ContentField without a null check.
            this.SetInnerType(new SignaturePropertyType());
        }

        /// <summary>
        /// Initializes a new instance of the <c>SignatureProperty</c> class.
        /// </summary>
        /// <param name="content">Another instance of type <c>SignaturePropertyType</c>.</param>
        public SignatureProperty(SignaturePropertyType content)
        {
            // SetInnerType may keep a copy instead of the object passed in. After construction, go
            // through Content rather than the argument.
            this.SetInnerType(content);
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
                // Point the content at the same element as the wrapper. Otherwise Target, Id and
                // Any would keep reading and writing the previous element while Save writes the
                // new one.
                ContentField.Untyped = value;
            }
        }

        /// <summary>
        ///Gets the <c>SignaturePropertyType</c> value.
        ///</summary>
        public SignaturePropertyType Content
        {
            get
            {
                // This returns the live content object, not a copy, so changes made through it
                // change this element.
                return ContentField;
            }
        }

        /// <summary>
        ///Gets the any value.
        ///</summary>
        public System.Collections.Generic.IEnumerable<XElement> Any
        {
            get
            {
                // This wrapper exposes no setter for the extension children. Change them through
                // Content or the untyped element.
                return ContentField.Any;
            }
        }

        /// <summary>
        ///Gets or sets the Target value.
        ///</summary>
        public System.Uri Target
        {
            get
            {
                return ContentField.Target;
            }
            set
            {
                ContentField.Target = value;
            }
        }

        /// <summary>
        ///Gets or sets the Id value.
        ///</summary>
        public string Id
        {
            get
            {
                return ContentField.Id;
            }
            set
            {
                ContentField.Id = value;
            }
        }

        Dictionary<XName, System.Type> xsdLinq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Local element metadata comes from the content type; the wrapper adds none of its
                // own. The interface cast is needed to reach the member.
                xsdLinq.IXMetaData content = this.Content;
                return content.LocalElementsDictionary;
            }
        }

        xsdLinq.XTypedElement xsdLinq.IXMetaData.Content
        {
            get
            {
                return this.Content;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName xsdLinq.IXMetaData.SchemaName
        {
            get
            {
                // This is the element's qualified name in the xmldsig namespace, which ends in
                // '#'. The name and the namespace must both match the schema exactly, or existing
                // documents will not map to this class.
                return XName.Get("SignatureProperty", "http://www.w3.org/2000/09/xmldsig#");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        xsdLinq.SchemaOrigin xsdLinq.IXMetaData.TypeOrigin
        {
            get
            {
                // Marks this class as a wrapper for a global element rather than for a complex
                // type.
                return xsdLinq.SchemaOrigin.Element;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        xsdLinq.ILinqToXsdTypeManager xsdLinq.IXMetaData.TypeManager
        {
            get
            {
                // This must be the same type manager instance that the cast, Load and Parse use.
                return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Serializes this instance of <c>SignatureProperty</c> to the specified <paramref name="xmlFile"/>.
        /// </summary>
        /// <param name="xmlFile">
        /// The name of the file to which to write the serialized instance.
        /// </param>
        public void Save(string xmlFile)
        {
            // Writes the wrapper's element, so the output root is SignatureProperty rather than
            // the bare content type.
            xsdLinq.XTypedServices.Save(xmlFile, Untyped);
        }

        /// <summary>
        /// Serializes this instance of <c>SignatureProperty</c> to the specified <paramref name="tw"/>.
        /// </summary>
        /// <param name="tw">
        /// The <c>System.IO.TextWriter</c> to write the serialized instance to.
        /// </param>
        public void Save(System.IO.TextWriter tw)
        {
            xsdLinq.XTypedServices.Save(tw, Untyped);
        }

        /// <summary>
        /// Serializes this instance of <c>SignatureProperty</c> to the specified <paramref name="xmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter">
        /// The <c>System.Xml.XmlWriter</c> to be used in serializing this instance.
        /// </param>
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            xsdLinq.XTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Deserializes an xml file and uses this data to populate a new instance of the <c>SignatureProperty</c> class.
        /// </summary>
        /// <param name="xmlFile">
        /// The name of the file that contains instance data for the new <c>SignatureProperty</c>.
        /// </param>
        /// <returns>
        /// A new <c>SignatureProperty</c> instance.
        /// </returns>
        public static SignatureProperty Load(string xmlFile)
        {
            // Both the wrapper type and the content type are given, so the loaded root becomes
            // this wrapper holding a typed content object.
            return xsdLinq.XTypedServices.Load<SignatureProperty, SignaturePropertyType>(xmlFile, ((xsdLinq.ILinqToXsdTypeManager)(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)));
        }

        /// <summary>
        /// Parses the <c>string</c> <paramref name="xml"/> to produce a new instance of the <c>SignatureProperty</c> class.
        /// </summary>
        /// <param name="xml">
        /// The text containing the xml data.
        /// </param>
        /// <returns>
        /// A new <c>SignatureProperty</c> instance.
        /// </returns>
        public static SignatureProperty Parse(string xml)
        {
            return xsdLinq.XTypedServices.Parse<SignatureProperty, SignaturePropertyType>(xml, ((xsdLinq.ILinqToXsdTypeManager)(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)));
        }

        /// <summary>
        /// Clones an instance of this class.
        /// </summary>
        /// <returns>
        /// A new instance of the <c>SignatureProperty</c> class that is a copy of the current instance.
        /// </returns>
        public override xsdLinq.XTypedElement Clone()
        {
            // Wraps a clone of the content instead of sharing it, so the new instance and this one
            // hold separate elements.
            return new SignatureProperty(((SignaturePropertyType)(Content.Clone())));
        }

        ///<summary>
        /// Sets the Content value.
        ///</summary>
        private void SetInnerType(SignaturePropertyType ContentField)
        {
            // If the content object already belongs to another tree, it is copied first so one
            // element never sits in two places. In that case the caller's object is not the one
            // kept here.
            this.ContentField = ((SignaturePropertyType)(xsdLinq.XTypedServices.GetCloneIfRooted(ContentField)));
            // Renames the content's element to this wrapper's schema name, so that it serializes
            // as SignatureProperty.
            xsdLinq.XTypedServices.SetName(this, this.ContentField);
        }

        xsdLinq.ContentModelEntity xsdLinq.IXMetaData.GetContentModel()
        {
            // The wrapper declares no sequence or choice of its own.
            return xsdLinq.ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// A <c>DSAKeyValue</c> element.
    /// </summary>
    public class DSAKeyValue
        : xsdLinq.XTypedElement, xsdLinq.IXMetaData
    {
        /// <summary>
        /// Represents the content of this object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DSAKeyValueType ContentField;

        /// <summary>
        /// Casts the <c>System.Xml.Linq.XElement</c> instance <param name="xe"/> to type <c>DSAKeyValue</c>.
        /// </summary>
        /// <param name="xe">The instance to be casted to type <c>DSAKeyValue</c>.</param>
        /// <returns>The instance of type <c>DSAKeyValue</c> after cast.</returns>
        public static explicit operator DSAKeyValue(XElement xe)
        {
            // Null in, null out, the same as for SignatureProperty.
            if ((xe == null))
            {
                return null;
            }
            // Uses the same CPA type manager instance as Load, Parse and TypeManager.
            return xsdLinq.XTypedServices.ToXTypedElement<DSAKeyValue, DSAKeyValueType>(xe, ((xsdLinq.ILinqToXsdTypeManager)(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)));
        }

        /// <summary>
        /// Initializes a new instance of the <c>DSAKeyValue</c> class.
        /// </summary>
        public DSAKeyValue()
        {
            // Every property below reads ContentField directly, so it must exist even when the
            // element is empty.
            this.SetInnerType(new DSAKeyValueType());
        }

        /// <summary>
        /// Initializes a new instance of the <c>DSAKeyValue</c> class.
        /// </summary>
        /// <param name="content">Another instance of type <c>DSAKeyValueType</c>.</param>
        public DSAKeyValue(DSAKeyValueType content)
        {
            this.SetInnerType(content);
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
                // Keep the wrapper and its content on one element, or the key fields would read a
                // stale tree.
                ContentField.Untyped = value;
            }
        }

        /// <summary>
        ///Gets the <c>DSAKeyValueType</c> value.
        ///</summary>
        public DSAKeyValueType Content
        {
            get
            {
                return ContentField;
            }
        }

        /// <summary>
        ///Gets or sets the P value.
        ///</summary>
        public byte[] P
        {
            get
            {
                // The byte arrays pass straight through to the content. This wrapper adds no
                // copying and no length or presence checks.
                return ContentField.P;
            }
            set
            {
                ContentField.P = value;
            }
        }

        /// <summary>
        ///Gets or sets the Q value.
        ///</summary>
        public byte[] Q
        {
            get
            {
                return ContentField.Q;
            }
            set
            {
                ContentField.Q = value;
            }
        }

        /// <summary>
        ///Gets or sets the G value.
        ///</summary>
        public byte[] G
        {
            get
            {
                return ContentField.G;
            }
            set
            {
                ContentField.G = value;
            }
        }

        /// <summary>
        ///Gets or sets the Y value.
        ///</summary>
        public byte[] Y
        {
            get
            {
                return ContentField.Y;
            }
            set
            {
                ContentField.Y = value;
            }
        }

        /// <summary>
        ///Gets or sets the J value.
        ///</summary>
        public byte[] J
        {
            get
            {
                return ContentField.J;
            }
            set
            {
                ContentField.J = value;
            }
        }

        /// <summary>
        ///Gets or sets the Seed value.
        ///</summary>
        public byte[] Seed
        {
            get
            {
                return ContentField.Seed;
            }
            set
            {
                ContentField.Seed = value;
            }
        }

        /// <summary>
        ///Gets or sets the PgenCounter value.
        ///</summary>
        public byte[] PgenCounter
        {
            get
            {
                return ContentField.PgenCounter;
            }
            set
            {
                ContentField.PgenCounter = value;
            }
        }

        Dictionary<XName, System.Type> xsdLinq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                xsdLinq.IXMetaData content = this.Content;
                return content.LocalElementsDictionary;
            }
        }

        xsdLinq.XTypedElement xsdLinq.IXMetaData.Content
        {
            get
            {
                return this.Content;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName xsdLinq.IXMetaData.SchemaName
        {
            get
            {
                // The element name and the '#'-terminated namespace must match the xmldsig schema
                // exactly.
                return XName.Get("DSAKeyValue", "http://www.w3.org/2000/09/xmldsig#");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        xsdLinq.SchemaOrigin xsdLinq.IXMetaData.TypeOrigin
        {
            get
            {
                return xsdLinq.SchemaOrigin.Element;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        xsdLinq.ILinqToXsdTypeManager xsdLinq.IXMetaData.TypeManager
        {
            get
            {
                return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Serializes this instance of <c>DSAKeyValue</c> to the specified <paramref name="xmlFile"/>.
        /// </summary>
        /// <param name="xmlFile">
        /// The name of the file to which to write the serialized instance.
        /// </param>
        public void Save(string xmlFile)
        {
            xsdLinq.XTypedServices.Save(xmlFile, Untyped);
        }

        /// <summary>
        /// Serializes this instance of <c>DSAKeyValue</c> to the specified <paramref name="tw"/>.
        /// </summary>
        /// <param name="tw">
        /// The <c>System.IO.TextWriter</c> to write the serialized instance to.
        /// </param>
        public void Save(System.IO.TextWriter tw)
        {
            xsdLinq.XTypedServices.Save(tw, Untyped);
        }

        /// <summary>
        /// Serializes this instance of <c>DSAKeyValue</c> to the specified <paramref name="xmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter">
        /// The <c>System.Xml.XmlWriter</c> to be used in serializing this instance.
        /// </param>
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            xsdLinq.XTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Deserializes an xml file and uses this data to populate a new instance of the <c>DSAKeyValue</c> class.
        /// </summary>
        /// <param name="xmlFile">
        /// The name of the file that contains instance data for the new <c>DSAKeyValue</c>.
        /// </param>
        /// <returns>
        /// A new <c>DSAKeyValue</c> instance.
        /// </returns>
        public static DSAKeyValue Load(string xmlFile)
        {
            return xsdLinq.XTypedServices.Load<DSAKeyValue, DSAKeyValueType>(xmlFile, ((xsdLinq.ILinqToXsdTypeManager)(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)));
        }

        /// <summary>
        /// Parses the <c>string</c> <paramref name="xml"/> to produce a new instance of the <c>DSAKeyValue</c> class.
        /// </summary>
        /// <param name="xml">
        /// The text containing the xml data.
        /// </param>
        /// <returns>
        /// A new <c>DSAKeyValue</c> instance.
        /// </returns>
        public static DSAKeyValue Parse(string xml)
        {
            return xsdLinq.XTypedServices.Parse<DSAKeyValue, DSAKeyValueType>(xml, ((xsdLinq.ILinqToXsdTypeManager)(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)));
        }

        /// <summary>
        /// Clones an instance of this class.
        /// </summary>
        /// <returns>
        /// A new instance of the <c>DSAKeyValue</c> class that is a copy of the current instance.
        /// </returns>
        public override xsdLinq.XTypedElement Clone()
        {
            // The copy is built from a clone of the content, so later edits to this key value do
            // not reach it.
            return new DSAKeyValue(((DSAKeyValueType)(Content.Clone())));
        }

        ///<summary>
        /// Sets the Content value.
        ///</summary>
        private void SetInnerType(DSAKeyValueType ContentField)
        {
            // A rooted content object is copied first, so the caller's instance may not be the one
            // stored.
            this.ContentField = ((DSAKeyValueType)(xsdLinq.XTypedServices.GetCloneIfRooted(ContentField)));
            // Gives the content element the DSAKeyValue name.
            xsdLinq.XTypedServices.SetName(this, this.ContentField);
        }

        xsdLinq.ContentModelEntity xsdLinq.IXMetaData.GetContentModel()
        {
            return xsdLinq.ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// A <c>RSAKeyValue</c> element.
    /// </summary>
    public class RSAKeyValue
        : xsdLinq.XTypedElement, xsdLinq.IXMetaData
    {
        /// <summary>
        /// Represents the content of this object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RSAKeyValueType ContentField;

        /// <summary>
        /// Casts the <c>System.Xml.Linq.XElement</c> instance <param name="xe"/> to type <c>RSAKeyValue</c>.
        /// </summary>
        /// <param name="xe">The instance to be casted to type <c>RSAKeyValue</c>.</param>
        /// <returns>The instance of type <c>RSAKeyValue</c> after cast.</returns>
        public static explicit operator RSAKeyValue(XElement xe)
        {
            if ((xe == null))
            {
                return null;
            }
            // Returns null for a null element rather than throwing.
            return xsdLinq.XTypedServices.ToXTypedElement<RSAKeyValue, RSAKeyValueType>(xe, ((xsdLinq.ILinqToXsdTypeManager)(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)));
        }

        /// <summary>
        /// Initializes a new instance of the <c>RSAKeyValue</c> class.
        /// </summary>
        public RSAKeyValue()
        {
            this.SetInnerType(new RSAKeyValueType());
        }

        /// <summary>
        /// Initializes a new instance of the <c>RSAKeyValue</c> class.
        /// </summary>
        /// <param name="content">Another instance of type <c>RSAKeyValueType</c>.</param>
        public RSAKeyValue(RSAKeyValueType content)
        {
            this.SetInnerType(content);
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
                // Keeps Modulus and Exponent reading from the element that was just assigned.
                ContentField.Untyped = value;
            }
        }

        /// <summary>
        ///Gets the <c>RSAKeyValueType</c> value.
        ///</summary>
        public RSAKeyValueType Content
        {
            get
            {
                return ContentField;
            }
        }

        /// <summary>
        ///Gets or sets the Modulus value.
        ///</summary>
        public byte[] Modulus
        {
            get
            {
                // Passed through unchanged; this wrapper does no validation or copying.
                return ContentField.Modulus;
            }
            set
            {
                ContentField.Modulus = value;
            }
        }

        /// <summary>
        ///Gets or sets the Exponent value.
        ///</summary>
        public byte[] Exponent
        {
            get
            {
                return ContentField.Exponent;
            }
            set
            {
                ContentField.Exponent = value;
            }
        }

        Dictionary<XName, System.Type> xsdLinq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                xsdLinq.IXMetaData content = this.Content;
                return content.LocalElementsDictionary;
            }
        }

        xsdLinq.XTypedElement xsdLinq.IXMetaData.Content
        {
            get
            {
                return this.Content;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName xsdLinq.IXMetaData.SchemaName
        {
            get
            {
                // The name must match the xmldsig schema, including the trailing '#' in the
                // namespace.
                return XName.Get("RSAKeyValue", "http://www.w3.org/2000/09/xmldsig#");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        xsdLinq.SchemaOrigin xsdLinq.IXMetaData.TypeOrigin
        {
            get
            {
                return xsdLinq.SchemaOrigin.Element;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        xsdLinq.ILinqToXsdTypeManager xsdLinq.IXMetaData.TypeManager
        {
            get
            {
                return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Serializes this instance of <c>RSAKeyValue</c> to the specified <paramref name="xmlFile"/>.
        /// </summary>
        /// <param name="xmlFile">
        /// The name of the file to which to write the serialized instance.
        /// </param>
        public void Save(string xmlFile)
        {
            xsdLinq.XTypedServices.Save(xmlFile, Untyped);
        }

        /// <summary>
        /// Serializes this instance of <c>RSAKeyValue</c> to the specified <paramref name="tw"/>.
        /// </summary>
        /// <param name="tw">
        /// The <c>System.IO.TextWriter</c> to write the serialized instance to.
        /// </param>
        public void Save(System.IO.TextWriter tw)
        {
            xsdLinq.XTypedServices.Save(tw, Untyped);
        }

        /// <summary>
        /// Serializes this instance of <c>RSAKeyValue</c> to the specified <paramref name="xmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter">
        /// The <c>System.Xml.XmlWriter</c> to be used in serializing this instance.
        /// </param>
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            xsdLinq.XTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Deserializes an xml file and uses this data to populate a new instance of the <c>RSAKeyValue</c> class.
        /// </summary>
        /// <param name="xmlFile">
        /// The name of the file that contains instance data for the new <c>RSAKeyValue</c>.
        /// </param>
        /// <returns>
        /// A new <c>RSAKeyValue</c> instance.
        /// </returns>
        public static RSAKeyValue Load(string xmlFile)
        {
            return xsdLinq.XTypedServices.Load<RSAKeyValue, RSAKeyValueType>(xmlFile, ((xsdLinq.ILinqToXsdTypeManager)(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)));
        }

        /// <summary>
        /// Parses the <c>string</c> <paramref name="xml"/> to produce a new instance of the <c>RSAKeyValue</c> class.
        /// </summary>
        /// <param name="xml">
        /// The text containing the xml data.
        /// </param>
        /// <returns>
        /// A new <c>RSAKeyValue</c> instance.
        /// </returns>
        public static RSAKeyValue Parse(string xml)
        {
            return xsdLinq.XTypedServices.Parse<RSAKeyValue, RSAKeyValueType>(xml, ((xsdLinq.ILinqToXsdTypeManager)(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)));
        }

        /// <summary>
        /// Clones an instance of this class.
        /// </summary>
        /// <returns>
        /// A new instance of the <c>RSAKeyValue</c> class that is a copy of the current instance.
        /// </returns>
        public override xsdLinq.XTypedElement Clone()
        {
            // Wraps a cloned content object rather than sharing it.
            return new RSAKeyValue(((RSAKeyValueType)(Content.Clone())));
        }

        ///<summary>
        /// Sets the Content value.
        ///</summary>
        private void SetInnerType(RSAKeyValueType ContentField)
        {
            // If the content already belongs to another tree, a copy is stored instead.
            this.ContentField = ((RSAKeyValueType)(xsdLinq.XTypedServices.GetCloneIfRooted(ContentField)));
            // Renames the content element to RSAKeyValue.
            xsdLinq.XTypedServices.SetName(this, this.ContentField);
        }

        xsdLinq.ContentModelEntity xsdLinq.IXMetaData.GetContentModel()
        {
            return xsdLinq.ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// Pairs an XML document with the typed wrapper for its root element. At most one typed getter
    /// returns non-null, the one whose type matches the root. The others return null, and all of
    /// them do when the root maps to a type not listed here.
    /// </summary>
    public class XRootNamespace
    {

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XDocument doc;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private xsdLinq.XTypedElement rootObject;

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public Signature Signature
        {
            get
            {
                // 'as' yields null instead of throwing when the root is a different element.
                return (rootObject as Signature);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public SignatureValue SignatureValue
        {
            get
            {
                return (rootObject as SignatureValue);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public SignedInfo SignedInfo
        {
            get
            {
                return (rootObject as SignedInfo);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public CanonicalizationMethod CanonicalizationMethod
        {
            get
            {
                return (rootObject as CanonicalizationMethod);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public SignatureMethod SignatureMethod
        {
            get
            {
                return (rootObject as SignatureMethod);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public Reference Reference
        {
            get
            {
                return (rootObject as Reference);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public Transforms Transforms
        {
            get
            {
                return (rootObject as Transforms);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public Transform Transform
        {
            get
            {
                return (rootObject as Transform);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public DigestMethod DigestMethod
        {
            get
            {
                return (rootObject as DigestMethod);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public DigestValue DigestValue
        {
            get
            {
                return (rootObject as DigestValue);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public KeyInfo KeyInfo
        {
            get
            {
                return (rootObject as KeyInfo);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public KeyValue KeyValue
        {
            get
            {
                return (rootObject as KeyValue);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public RetrievalMethod RetrievalMethod
        {
            get
            {
                return (rootObject as RetrievalMethod);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public X509Data X509Data
        {
            get
            {
                return (rootObject as X509Data);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public PGPData PGPData
        {
            get
            {
                return (rootObject as PGPData);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public SPKIData SPKIData
        {
            get
            {
                return (rootObject as SPKIData);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public Object Object
        {
            get
            {
                // Inside this namespace, Object resolves to the xmldsig Object element class
                // before System.Object, because types in the enclosing namespace are found before
                // imported ones. If it resolved to System.Object, this getter would return any
                // root.
                return (rootObject as Object);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public Manifest Manifest
        {
            get
            {
                return (rootObject as Manifest);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public SignatureProperties SignatureProperties
        {
            get
            {
                return (rootObject as SignatureProperties);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public SignatureProperty SignatureProperty
        {
            get
            {
                return (rootObject as SignatureProperty);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public DSAKeyValue DSAKeyValue
        {
            get
            {
                return (rootObject as DSAKeyValue);
            }
        }

        /// <summary>
        /// Gets the root object of this instance.
        /// </summary>
        public RSAKeyValue RSAKeyValue
        {
            get
            {
                return (rootObject as RSAKeyValue);
            }
        }

        /// <summary>
        /// Only Load and Parse use this constructor. They fill in doc and rootObject immediately
        /// afterwards.
        /// </summary>
        private XRootNamespace()
        {
        }

        public XRootNamespace(Signature root)
        {
            // XDocument copies an element that already has a parent. In that case doc holds the
            // copy, and edits made through rootObject no longer reach what Save writes. A null
            // root throws here.
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(SignatureValue root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(SignedInfo root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(CanonicalizationMethod root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(SignatureMethod root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Reference root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Transforms root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Transform root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(DigestMethod root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(DigestValue root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(KeyInfo root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(KeyValue root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(RetrievalMethod root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(X509Data root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(PGPData root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(SPKIData root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Object root)
        {
            // This overload takes the xmldsig Object element, not System.Object.
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Manifest root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(SignatureProperties root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(SignatureProperty root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(DSAKeyValue root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(RSAKeyValue root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Gets the <c>System.Xml.Linq.XDocument</c> instance.
        /// </summary>
        public XDocument XDocument
        {
            get
            {
                // This is the same document that the Save overloads write.
                return doc;
            }
        }

        /// <summary>
        /// Loads an <c>XRootNamespace</c> instance from and xml file.
        /// </summary>
        /// <param name="xmlFile">The xml file to be loaded.</param>
        /// <returns>An <c>XRootNamespace</c> instance.</returns>
        public static XRootNamespace Load(string xmlFile)
        {
            XRootNamespace rd = new XRootNamespace();
            // The whole document is read before any type check. Malformed XML therefore fails here
            // with the XML reader's exception, not with LinqToXsdException.
            rd.doc = XDocument.Load(xmlFile);
            // Uses the same type manager as the element wrappers. The check below covers a root it
            // cannot map to a typed element.
            xsdLinq.XTypedElement rootObj = xsdLinq.XTypedServices.ToXTypedElement(rd.doc.Root, ((xsdLinq.ILinqToXsdTypeManager)(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)));
            if ((rootObj == null))
            {
                // Thrown instead of returning an instance with no typed root, which would leave
                // every getter null.
                throw new xsdLinq.LinqToXsdException("Invalid root element in xml document.");
            }
            rd.rootObject = rootObj;
            return rd;
        }

        /// <summary>
        /// Loads an <c>XRootNamespace</c> instance from and xml file. The whitespace handling is according to the <c>LoadOptions</c> parameter.
        /// </summary>
        /// <param name="xmlFile">The xml file to be loaded.</param>
        /// <param name="options"><c>LoadOptions</c> to preserve or eliminate whitespaces.</param>
        /// <returns>An <c>XRootNamespace</c> instance.</returns>
        public static XRootNamespace Load(string xmlFile, LoadOptions options)
        {
            XRootNamespace rd = new XRootNamespace();
            // LoadOptions only affects whitespace, base URI and line information. Type mapping is
            // the same as in the overload without options.
            rd.doc = XDocument.Load(xmlFile, options);
            xsdLinq.XTypedElement rootObj = xsdLinq.XTypedServices.ToXTypedElement(rd.doc.Root, ((xsdLinq.ILinqToXsdTypeManager)(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)));
            if ((rootObj == null))
            {
                throw new xsdLinq.LinqToXsdException("Invalid root element in xml document.");
            }
            rd.rootObject = rootObj;
            return rd;
        }

        /// <summary>
        /// Loads an <c>XRootNamespace</c> instance from an <c>TextReader</c>.
        /// </summary>
        /// <param name="textReader">The <c>TextReader</c> to be loaded.</param>
        /// <returns>An <c>XRootNamespace</c> instance.</returns>
        public static XRootNamespace Load(System.IO.TextReader textReader)
        {
            XRootNamespace rd = new XRootNamespace();
            // This method does not dispose the reader; the caller still owns it.
            rd.doc = XDocument.Load(textReader);
            xsdLinq.XTypedElement rootObj = xsdLinq.XTypedServices.ToXTypedElement(rd.doc.Root, ((xsdLinq.ILinqToXsdTypeManager)(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)));
            if ((rootObj == null))
            {
                throw new xsdLinq.LinqToXsdException("Invalid root element in xml document.");
            }
            rd.rootObject = rootObj;
            return rd;
        }

        /// <summary>
        /// Loads an <c>XRootNamespace</c> instance from an <c>TextReader</c>. The whitespace handling is according to the <c>LoadOptions</c> parameter.
        /// </summary>
        /// <param name="textReader">The <c>TextReader</c> to be loaded.</param>
        /// <param name="options"><c>LoadOptions</c> to preserve or eliminate whitespaces.</param>
        /// <returns>An <c>XRootNamespace</c> instance.</returns>
        public static XRootNamespace Load(System.IO.TextReader textReader, LoadOptions options)
        {
            XRootNamespace rd = new XRootNamespace();
            rd.doc = XDocument.Load(textReader, options);
            xsdLinq.XTypedElement rootObj = xsdLinq.XTypedServices.ToXTypedElement(rd.doc.Root, ((xsdLinq.ILinqToXsdTypeManager)(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)));
            if ((rootObj == null))
            {
                throw new xsdLinq.LinqToXsdException("Invalid root element in xml document.");
            }
            rd.rootObject = rootObj;
            return rd;
        }

        /// <summary>
        /// Loads an <c>XRootNamespace</c> instance from an <c>XmlReader</c>.
        /// </summary>
        /// <param name="xmlReader">The <c>XmlReader</c> to be loaded.</param>
        /// <returns>An <c>XRootNamespace</c> instance.</returns>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader)
        {
            XRootNamespace rd = new XRootNamespace();
            // The reader is neither closed nor disposed here; the caller keeps ownership.
            rd.doc = XDocument.Load(xmlReader);
            xsdLinq.XTypedElement rootObj = xsdLinq.XTypedServices.ToXTypedElement(rd.doc.Root, ((xsdLinq.ILinqToXsdTypeManager)(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)));
            if ((rootObj == null))
            {
                throw new xsdLinq.LinqToXsdException("Invalid root element in xml document.");
            }
            rd.rootObject = rootObj;
            return rd;
        }

        /// <summary>
        /// Parses the <c>System.String</c> text containing the XML data and constructs an <c>XRootNamespace</c> instance.
        /// </summary>
        /// <param name="text">A string that contains XML data .</param>
        /// <returns>A new <c>XRootNamespace</c> instance.</returns>
        public static XRootNamespace Parse(string text)
        {
            XRootNamespace rd = new XRootNamespace();
            // A null string throws from XDocument.Parse. The text must contain a single root
            // element.
            rd.doc = XDocument.Parse(text);
            xsdLinq.XTypedElement rootObj = xsdLinq.XTypedServices.ToXTypedElement(rd.doc.Root, ((xsdLinq.ILinqToXsdTypeManager)(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)));
            if ((rootObj == null))
            {
                throw new xsdLinq.LinqToXsdException("Invalid root element in xml document.");
            }
            rd.rootObject = rootObj;
            return rd;
        }

        /// <summary>
        /// Parses the <c>System.String</c> text containing the XML data and constructs an <c>XRootNamespace</c> instance. The whitespace handling is according to the <c>LoadOptions</c> parameter.
        /// </summary>
        /// <param name="text">A string that contains XML data .</param>
        /// <param name="options"><c>LoadOptions</c> to preserve or eliminate whitespaces.</param>
        /// <returns>A new <c>XRootNamespace</c> instance.</returns>
        public static XRootNamespace Parse(string text, LoadOptions options)
        {
            XRootNamespace rd = new XRootNamespace();
            // Whitespace handling follows the options; the root check is the same as in Parse
            // without options.
            rd.doc = XDocument.Parse(text, options);
            xsdLinq.XTypedElement rootObj = xsdLinq.XTypedServices.ToXTypedElement(rd.doc.Root, ((xsdLinq.ILinqToXsdTypeManager)(www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)));
            if ((rootObj == null))
            {
                throw new xsdLinq.LinqToXsdException("Invalid root element in xml document.");
            }
            rd.rootObject = rootObj;
            return rd;
        }

        /// <summary>
        /// Saves the serialized <c>XDocument</c> instance to the specified <paramref name="fileName"/>.
        /// </summary>
        /// <param name="fileName">The name of the file to which to serialize the <c>XDocument</c> instance.</param>
        public virtual void Save(string fileName)
        {
            // Writes the document, not rootObject. Both show the same content only as long as the
            // root element was not copied during construction.
            doc.Save(fileName);
        }

        /// <summary>
        /// Saves the serialized <c>XDocument</c> instance to the specified <paramref name="textWriter"/>.
        /// </summary>
        /// <param name="textWriter">The <c>System.IO.TextWriter</c> to which to serialize the <c>XDocument</c> instance.</param>
        public virtual void Save(System.IO.TextWriter textWriter)
        {
            doc.Save(textWriter);
        }

        /// <summary>
        /// Saves the serialized <c>XDocument</c> instance to the specified <paramref name="writer"/>.
        /// </summary>
        /// <param name="writer">The <c>System.Xml.XmlWriter</c> to which to serialize the <c>XDocument</c> instance.</param>
        public virtual void Save(System.Xml.XmlWriter writer)
        {
            doc.Save(writer);
        }

        /// <summary>
        /// Saves the serialized <c>XDocument</c> instance to the specified <paramref name="textWriter"/>. The formatting of the output is according to the <c>SaveOptions</c> parameter.
        /// </summary>
        /// <param name="textWriter">The <c>System.IO.TextWriter</c> to save serialized instance of <c>XDocument</c> to.</param>
        /// <param name="options"><c>SaveOptions</c> to specify formatting behavior.</param>
        public virtual void Save(System.IO.TextWriter textWriter, SaveOptions options)
        {
            // For example, SaveOptions.DisableFormatting writes the document without indentation.
            doc.Save(textWriter, options);
        }

        /// <summary>
        /// Saves the serialized <c>XDocument</c> instance to the specified <paramref name="fileName"/>. The formatting of the output is according to the <c>SaveOptions</c> parameter.
        /// </summary>
        /// <param name="fileName">The name of the file to which to serialize the <c>XDocument</c> instance.</param>
        /// <param name="options"><c>SaveOptions</c> to specify formatting behavior.</param>
        public virtual void Save(string fileName, SaveOptions options)
        {
            // The file is created or overwritten with the document's current state.
            doc.Save(fileName, options);
        }
    }
}
