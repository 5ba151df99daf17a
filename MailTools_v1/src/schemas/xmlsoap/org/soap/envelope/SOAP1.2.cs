using System;
using System.Xml.Linq;
using Xml.Schema.Linq;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.Diagnostics;


namespace schemas.xmlsoap.org.soap.envelope
{
	
	/// <summary>
	/// XML Schema complex type
	/// </summary>
	public class BodyType : XTypedElement, IXMetaData
	{
		/// <summary>
		/// A null XElement maps to null instead of throwing, so a caller can cast the result of an
		/// Element() lookup directly even when the child is absent.
		/// </summary>
		public static explicit operator BodyType(XElement xe)
		{
			if (xe == null)
			{
				return null;
			}
			return XTypedServices.ToXTypedElement<BodyType>(xe, www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		/// <summary>
		/// Runs once before first use of the type, so validationStates is set before any instance
		/// can be asked for it through GetValidationStates.
		/// </summary>
		static BodyType()
		{
			InitFSM();
		}
		
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("Body", "http://schemas.xmlsoap.org/soap/envelope/");
			}
		}
		
		/// <summary>
		/// validationStates is shared by every BodyType instance and is assigned only by InitFSM.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static FSM validationStates;
		public BodyType()
		{
		}
		
		/// <summary>
		/// Returns all child elements matched by the default wildcard; the body content is open, so
		/// these are whatever elements the body holds.
		/// </summary>
		public IEnumerable<XElement> Any
		{
			get
			{
				return base.GetWildCards(WildCard.DefaultWildCard);
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				// Fragment marks a named complex type, as opposed to the Element origin that the
				// wrapper classes further down report.
				return Xml.Schema.Linq.SchemaOrigin.Fragment;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance;
			}
		}
		

		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<BodyType>(this);
		}
		
		FSM IXMetaData.GetValidationStates()
		{
			return validationStates;
		}
		
		/// <summary>
		/// Builds a one-state automaton: state 1 is both the start state and the only accepting
		/// state, with a wildcard "##any" transition back to itself. An empty body ends in state 1
		/// and is accepted; a body with three children of any namespace loops 1→1→1→1 and is also
		/// accepted.
		/// </summary>
		private static void InitFSM()
		{
			Dictionary<int, Transitions> transitions = new Dictionary<int, Transitions>();
			transitions.Add(1, new Transitions(new SingleTransition[] {
						new SingleTransition(new WildCard("##any", "http://schemas.xmlsoap.org/soap/envelope/"), 1)}));
			validationStates = new FSM(1, new Xml.Schema.Linq.Set<int>(1), transitions);
		}
	}
	
	/// <summary>
	/// XML Schema simple type
	/// </summary>
	public sealed class encodingStyle
	{
		
		private encodingStyle()
		{
		}
		
		/// <summary>
		/// anyURI list validator: a value is a whitespace-separated list of anyURI items, each
		/// checked by the atomic validator. The private constructor means only this static member
		/// is ever used.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static SimpleTypeValidator TypeDefinition = new ListSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri), null, new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri), null));
	}
	
	/// <summary>
	/// XML Schema complex type
	/// </summary>
	public sealed class FaultType : XTypedElement, IXMetaData
	{
		public static explicit operator FaultType(XElement xe)
		{
			if (xe == null)
			{
				return null;
			}
			return XTypedServices.ToXTypedElement<FaultType>(xe, www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		static FaultType()
		{
			// The dictionary must exist before BuildElementDictionary fills it; swapping these two
			// lines would make the Add calls fail on a null field.
			localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
			BuildElementDictionary();
			// The content model is a sequence faultcode, faultstring, faultactor, detail, all with
			// an empty namespace, so these children are unqualified rather than in the envelope
			// namespace.
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[]{new NamedContentModelEntity(XName.Get("faultcode", "")), new NamedContentModelEntity(XName.Get("faultstring", "")), new NamedContentModelEntity(XName.Get("faultactor", "")), new NamedContentModelEntity(XName.Get("detail", ""))});
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				return localElementDictionary;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("Fault", "http://schemas.xmlsoap.org/soap/envelope/");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
		public FaultType()
		{
		}
		
		public XmlQualifiedName faultcode
		{
			get
			{
				// Looks up the unqualified faultcode child and parses its text as an xs:QName; the
				// setter writes the value back through SetElement using the same datatype.
				XElement element = this.Element(XName.Get("faultcode", ""));
				return XTypedServices.ParseValue<XmlQualifiedName>(element, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.QName).Datatype);
			}
			set
			{
				this.SetElement(XName.Get("faultcode", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.QName).Datatype);
			}
		}
		
		public string faultstring
		{
			get
			{
				XElement element = this.Element(XName.Get("faultstring", ""));
				return XTypedServices.ParseValue<string>(element, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetElement(XName.Get("faultstring", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// faultactor is read and written as xs:anyURI and exposed as a System.Uri.
		/// </summary>
		public Uri faultactor
		{
			get
			{
				XElement element = this.Element(XName.Get("faultactor", ""));
				return XTypedServices.ParseValue<Uri>(element, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
			}
			set
			{
				this.SetElement(XName.Get("faultactor", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
			}
		}
		
		public detail detail
		{
			get
			{
				// Goes through detail's explicit cast, so an absent detail child yields null.
				XElement element = this.Element(XName.Get("detail", ""));
				return ((detail)(element));
			}
			set
			{
				this.SetElement(XName.Get("detail", ""), value);
			}
		}
		

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return Xml.Schema.Linq.SchemaOrigin.Fragment;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance;
			}
		}
		

		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<FaultType>(this);
		}
		
		/// <summary>
		/// Maps each child name to the CLR type its property exposes. Dictionary.Add throws on a
		/// duplicate key, so this must run only once; the static constructor is its only caller.
		/// </summary>
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(XName.Get("faultcode", ""), typeof(XmlQualifiedName));
			localElementDictionary.Add(XName.Get("faultstring", ""), typeof(string));
			localElementDictionary.Add(XName.Get("faultactor", ""), typeof(Uri));
			localElementDictionary.Add(XName.Get("detail", ""), typeof(detail));
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;

		/// <summary>
		/// Returns the sequence built in the static constructor, which the base class can use to
		/// place child elements in schema order.
		/// </summary>
		ContentModelEntity IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
	
	/// <summary>
	/// XML Schema complex type
	/// </summary>
	public class detail : XTypedElement, IXMetaData
	{
		public static explicit operator detail(XElement xe)
		{
			if (xe == null)
			{
				return null;
			}
			return XTypedServices.ToXTypedElement<detail>(xe, www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		/// <summary>
		/// Same validation setup as BodyType: the automaton is built once per type before any
		/// instance exists.
		/// </summary>
		static detail()
		{
			InitFSM();
		}
		
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("detail", "http://schemas.xmlsoap.org/soap/envelope/");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static FSM validationStates;
		public detail()
		{
		}
		
		public IEnumerable<XElement> Any
		{
			get
			{
				return base.GetWildCards(WildCard.DefaultWildCard);
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return Xml.Schema.Linq.SchemaOrigin.Fragment;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance;
			}
		}
		

		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<detail>(this);
		}
		
		FSM IXMetaData.GetValidationStates()
		{
			return validationStates;
		}
		
		/// <summary>
		/// Identical to BodyType.InitFSM: one accepting state with an "##any" self-loop, so detail
		/// accepts zero or more elements from any namespace.
		/// </summary>
		private static void InitFSM()
		{
			Dictionary<int, Transitions> transitions = new Dictionary<int, Transitions>();
			transitions.Add(1, new Transitions(new SingleTransition[] {
						new SingleTransition(new WildCard("##any", "http://schemas.xmlsoap.org/soap/envelope/"), 1)}));
			validationStates = new FSM(1, new Xml.Schema.Linq.Set<int>(1), transitions);
		}
	}
	
	/// <summary>
	/// XML Schema root element class for XML global element Envelope
	/// </summary>
	public class Envelope : XTypedElement, IXMetaData
	{
		public static explicit operator Envelope(XElement xe)
		{
			if (xe == null)
			{
				return null;
			}
			// The two type arguments name the wrapper class and its content class, so the raw
			// element is bound to an Envelope holding an EnvelopeType.
			return XTypedServices.ToXTypedElement<Envelope, EnvelopeType>(xe, www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
		public Envelope()
		{
			// A new Envelope starts with an empty EnvelopeType, so Header, Body and Any can be
			// used at once without a null check on ContentField.
			this.SetInnerType(new EnvelopeType());
		}
		
		/// <summary>
		/// Instance content wrapper class for global element Envelope
		/// </summary>
		public EnvelopeType Content
		{
			get
			{
				return this.ContentField;
			}
		}
		
		public override XElement Untyped
		{
			get
			{
				return base.Untyped;
			}
			// Both the wrapper and its content are pointed at the same XElement; setting only the
			// base would leave the content's properties reading the old element.
			set
			{
				base.Untyped = value;
				ContentField.Untyped = value;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private EnvelopeType ContentField;
		
		/// <summary>
		/// Header, Body and Any are pass-throughs to the inner EnvelopeType, and any read or write
		/// happens on the content object's element.
		/// </summary>
		public Header Header
		{
			get
			{
				return this.ContentField.Header;
			}
			set
			{
				this.ContentField.Header = value;
			}
		}
		
		public Body Body
		{
			get
			{
				return this.ContentField.Body;
			}
			set
			{
				this.ContentField.Body = value;
			}
		}
		
		public IEnumerable<XElement> Any
		{
			get
			{
				return ContentField.Any;
			}
		}
		
		/// <summary>
		/// Element metadata is taken from the content type, because the element class holds no
		/// child list of its own.
		/// </summary>
		Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				return ((IXMetaData)(Content)).LocalElementsDictionary;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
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
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				// Element origin marks a global element declaration, unlike the Fragment origin of
				// the complex types.
				return Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance;
			}
		}
		

		/// <summary>
		/// Each Save overload writes the Untyped element, which the Untyped setter keeps in step
		/// with the content.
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
			XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		/// <summary>
		/// Load and Parse bind the root to Envelope with EnvelopeType content through the shared
		/// type manager, like the explicit cast.
		/// </summary>
		public static Envelope Load(string xmlFile)
		{
			return XTypedServices.Load<Envelope, EnvelopeType>(xmlFile, www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
		public static Envelope Parse(string xml)
		{
			return XTypedServices.Parse<Envelope, EnvelopeType>(xml, www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
		public override XTypedElement Clone()
		{
			// The content is cloned first and then wrapped by the constructor, so the copy passes
			// through SetInnerType and gets the same name and binding as a new Envelope.
			return new Envelope(((EnvelopeType)(Content.Clone())));
		}
		
		private void SetInnerType(EnvelopeType ContentField)
		{
			// If the given content is already attached under a parent, a copy is stored instead of
			// the original, so the caller's tree is not changed. SetName then renames the
			// content's element to this wrapper's schema name, here Envelope.
			this.ContentField = ((EnvelopeType)(XTypedServices.GetCloneIfRooted(ContentField)));
			XTypedServices.SetName(this, this.ContentField);
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			// The default content model is returned because child ordering is defined by the inner
			// content type.
			return ContentModelEntity.Default;
		}

		/// <summary>
		/// Wraps existing content; SetInnerType applies the same clone-if-attached and renaming
		/// rule as the parameterless constructor.
		/// </summary>
		public Envelope(EnvelopeType content)
		{
			this.SetInnerType(content);
		}
	}
	
	/// <summary>
	/// XML Schema root element class for XML global element Header
	/// </summary>
	public class Header : XTypedElement, IXMetaData
	{
		public static explicit operator Header(XElement xe)
		{
			if (xe == null)
			{
				return null;
			}
			// Binds a raw element to a Header holding a HeaderType content object; null input
			// gives null.
			return XTypedServices.ToXTypedElement<Header, HeaderType>(xe, www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
		public Header()
		{
			// Starts with an empty HeaderType so Any works on a fresh Header.
			this.SetInnerType(new HeaderType());
		}
		
		/// <summary>
		/// Instance content wrapper class for global element Header
		/// </summary>
		public HeaderType Content
		{
			get
			{
				return this.ContentField;
			}
		}
		
		public override XElement Untyped
		{
			get
			{
				return base.Untyped;
			}
			// As in Envelope, both layers must share the new element, or Any would keep reading
			// the old one.
			set
			{
				base.Untyped = value;
				ContentField.Untyped = value;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private HeaderType ContentField;
		
		public IEnumerable<XElement> Any
		{
			get
			{
				return ContentField.Any;
			}
		}
		
		Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				return ((IXMetaData)(Content)).LocalElementsDictionary;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("Header", "http://schemas.xmlsoap.org/soap/envelope/");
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
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance;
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
			XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		public static Header Load(string xmlFile)
		{
			// Load and Parse build a Header wrapper around HeaderType content using the shared
			// type manager.
			return XTypedServices.Load<Header, HeaderType>(xmlFile, www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
		public static Header Parse(string xml)
		{
			return XTypedServices.Parse<Header, HeaderType>(xml, www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
		public override XTypedElement Clone()
		{
			// Clones the content, then re-wraps it so the copy gets its own name binding.
			return new Header(((HeaderType)(Content.Clone())));
		}
		
		private void SetInnerType(HeaderType ContentField)
		{
			// A content object that already has a parent is copied before being stored, and its
			// element is then renamed to Header.
			this.ContentField = ((HeaderType)(XTypedServices.GetCloneIfRooted(ContentField)));
			XTypedServices.SetName(this, this.ContentField);
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}

		public Header(HeaderType content)
		{
			this.SetInnerType(content);
		}
	}
	
	/// <summary>
	/// XML Schema root element class for XML global element Body
	/// </summary>
	public class Body : XTypedElement, IXMetaData
	{
		public static explicit operator Body(XElement xe)
		{
			if (xe == null)
			{
				return null;
			}
			// Binds a raw element to a Body holding a BodyType content object, whose open wildcard
			// content accepts any children.
			return XTypedServices.ToXTypedElement<Body, BodyType>(xe, www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
		public Body()
		{
			// Starts with an empty BodyType; BodyType's automaton accepts an empty body, so a
			// fresh Body is already valid content.
			this.SetInnerType(new BodyType());
		}
		
		/// <summary>
		/// Instance content wrapper class for global element Body
		/// </summary>
		public BodyType Content
		{
			get
			{
				return this.ContentField;
			}
		}
		
		public override XElement Untyped
		{
			get
			{
				return base.Untyped;
			}
			// Keeps the wrapper and the BodyType pointed at one element so Any reflects the
			// element just assigned.
			set
			{
				base.Untyped = value;
				ContentField.Untyped = value;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private BodyType ContentField;
		
		public IEnumerable<XElement> Any
		{
			get
			{
				return ContentField.Any;
			}
		}
		
		Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				return ((IXMetaData)(Content)).LocalElementsDictionary;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("Body", "http://schemas.xmlsoap.org/soap/envelope/");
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
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance;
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
			XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		public static Body Load(string xmlFile)
		{
			return XTypedServices.Load<Body, BodyType>(xmlFile, www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
		public static Body Parse(string xml)
		{
			return XTypedServices.Parse<Body, BodyType>(xml, www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
		public override XTypedElement Clone()
		{
			// Cloning goes through the content and the constructor, as in Envelope and Header.
			return new Body(((BodyType)(Content.Clone())));
		}
		
		private void SetInnerType(BodyType ContentField)
		{
			// The stored BodyType is a copy when the argument already has a parent; SetName then
			// gives its element the name Body.
			this.ContentField = ((BodyType)(XTypedServices.GetCloneIfRooted(ContentField)));
			XTypedServices.SetName(this, this.ContentField);
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}

		/// <summary>
		/// Wraps existing BodyType content, for example one taken from another envelope, under the
		/// clone-if-attached rule of SetInnerType.
		/// </summary>
		public Body(BodyType content)
		{
			this.SetInnerType(content);
		}
	}
}
