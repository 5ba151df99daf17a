/*
 * Maps the elements of an XML message onto plain classes with public fields for XmlSerializer, and
 * adds typed list wrappers over ArrayList for elements that repeat. Each data class names its
 * child elements and marks them as namespace-qualified. Collection fields carry an XmlElement
 * attribute that gives the item type, so their items are written as repeated sibling elements with
 * no wrapper element. A reference field left null is left out of the output. Material and Animal
 * each hold a field of their own type, so a chain of them is read and written recursively until
 * that field is null.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.ComponentModel;
using System.Xml.Schema;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
	/// <summary>
	/// Typed list for ResultItem elements, used by the result fields of Material and Animal. The
	/// storage is the untyped ArrayList, so duplicates and null references are accepted and kept in
	/// insertion order.
	/// </summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class ResultItemCollection : System.Collections.ArrayList
	{
		/// <summary>
		/// Appends at the end, so Count grows by one, and returns the same reference it was given
		/// so the caller can keep filling in fields on it.
		/// </summary>
		public ResultItem Add(ResultItem obj)
		{
			base.Add(obj);
			return obj;
		}
		/// <summary>
		/// Factory overload that builds a default ResultItem, appends it and returns it. For
		/// example, on an empty list, Add() leaves Count at 1, and this[0] is the returned object.
		/// </summary>
		public ResultItem Add()
		{
			return Add(new ResultItem());
		}
		/// <summary>
		/// The index may run from 0 to Count inclusive. Count appends, a smaller index shifts later
		/// items one place right, and anything outside the range throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public void Insert(int index, ResultItem obj)
		{
			base.Insert(index, obj);
		}
		/// <summary>
		/// Removes only the first element for which Equals returns true. If no element matches, the
		/// list is unchanged and no error is raised.
		/// </summary>
		public void Remove(ResultItem obj)
		{
			base.Remove(obj);
		}
		/// <summary>
		/// Hides ArrayList's object indexer with a typed one. The getter casts each element, so an
		/// element of another type stored through the base members throws InvalidCastException when
		/// read. An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
		/// </summary>
		public new ResultItem this[int index]
		{
			get { return (ResultItem)base[index]; }
			set { base[index] = value; }
		}
	}

	/// <summary>
	/// Same typed wrapper pattern as ResultItemCollection, for ServReport items. The parameterless
	/// Add appends a new default instance and returns it.
	/// </summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class ServReportCollection : System.Collections.ArrayList
	{
		public ServReport Add(ServReport obj)
		{
			base.Add(obj);
			return obj;
		}
		public ServReport Add()
		{
			return Add(new ServReport());
		}
		public void Insert(int index, ServReport obj)
		{
			base.Insert(index, obj);
		}
		public void Remove(ServReport obj)
		{
			base.Remove(obj);
		}
		public new ServReport this[int index]
		{
			get { return (ServReport)base[index]; }
			set { base[index] = value; }
		}
	}

	/// <summary>
	/// Typed ArrayList wrapper for Modifier items, with the same append, insert and first-match
	/// removal rules as the other collections.
	/// </summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class ModifierCollection : System.Collections.ArrayList
	{
		public Modifier Add(Modifier obj)
		{
			base.Add(obj);
			return obj;
		}
		public Modifier Add()
		{
			return Add(new Modifier());
		}
		public void Insert(int index, Modifier obj)
		{
			base.Insert(index, obj);
		}
		public void Remove(Modifier obj)
		{
			base.Remove(obj);
		}
		public new Modifier this[int index]
		{
			get { return (Modifier)base[index]; }
			set { base[index] = value; }
		}
	}

	/// <summary>
	/// Typed ArrayList wrapper for ServReq items. The indexer casts on read, so only ServReq
	/// instances should be stored.
	/// </summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class ServReqCollection : System.Collections.ArrayList
	{
		public ServReq Add(ServReq obj)
		{
			base.Add(obj);
			return obj;
		}
		public ServReq Add()
		{
			return Add(new ServReq());
		}
		public void Insert(int index, ServReq obj)
		{
			base.Insert(index, obj);
		}
		public void Remove(ServReq obj)
		{
			base.Remove(obj);
		}
		public new ServReq this[int index]
		{
			get { return (ServReq)base[index]; }
			set { base[index] = value; }
		}
	}

	/// <summary>
	/// Typed ArrayList wrapper for CopyDest items, following the shared collection pattern.
	/// </summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CopyDestCollection : System.Collections.ArrayList
	{
		public CopyDest Add(CopyDest obj)
		{
			base.Add(obj);
			return obj;
		}
		public CopyDest Add()
		{
			return Add(new CopyDest());
		}
		public void Insert(int index, CopyDest obj)
		{
			base.Insert(index, obj);
		}
		public void Remove(CopyDest obj)
		{
			base.Remove(obj);
		}
		public new CopyDest this[int index]
		{
			get { return (CopyDest)base[index]; }
			set { base[index] = value; }
		}
	}

	/// <summary>
	/// Holds URL objects from the Kith XmlClasses namespace rather than a type of this namespace,
	/// so every member spells out the full qualified type name.
	/// </summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class URLCollection : System.Collections.ArrayList
	{
		public Messages.Kith.XmlClasses.URL Add(Messages.Kith.XmlClasses.URL obj)
		{
			base.Add(obj);
			return obj;
		}
		public Messages.Kith.XmlClasses.URL Add()
		{
			return Add(new Messages.Kith.XmlClasses.URL());
		}
		public void Insert(int index, Messages.Kith.XmlClasses.URL obj)
		{
			base.Insert(index, obj);
		}
		public void Remove(Messages.Kith.XmlClasses.URL obj)
		{
			base.Remove(obj);
		}
		public new Messages.Kith.XmlClasses.URL this[int index]
		{
			get { return (Messages.Kith.XmlClasses.URL)base[index]; }
			set { base[index] = value; }
		}
	}

	/// <summary>
	/// Typed ArrayList wrapper for SubLocation items.
	/// </summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class SubLocationCollection : System.Collections.ArrayList
	{
		public SubLocation Add(SubLocation obj)
		{
			base.Add(obj);
			return obj;
		}
		public SubLocation Add()
		{
			return Add(new SubLocation());
		}
		public void Insert(int index, SubLocation obj)
		{
			base.Insert(index, obj);
		}
		public void Remove(SubLocation obj)
		{
			base.Remove(obj);
		}
		public new SubLocation this[int index]
		{
			get { return (SubLocation)base[index]; }
			set { base[index] = value; }
		}
	}

	/// <summary>
	/// Typed ArrayList wrapper for TextInfo items.
	/// </summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class TextInfoCollection : System.Collections.ArrayList
	{
		public TextInfo Add(TextInfo obj)
		{
			base.Add(obj);
			return obj;
		}
		public TextInfo Add()
		{
			return Add(new TextInfo());
		}
		public void Insert(int index, TextInfo obj)
		{
			base.Insert(index, obj);
		}
		public void Remove(TextInfo obj)
		{
			base.Remove(obj);
		}
		public new TextInfo this[int index]
		{
			get { return (TextInfo)base[index]; }
			set { base[index] = value; }
		}
	}

	/// <summary>
	/// Holds plain strings, so it has only the value overload of Add and no factory Add. A null
	/// string is accepted and is read back as null.
	/// </summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class SampleHandlingCollection : System.Collections.ArrayList
	{
		public string Add(string obj)
		{
			base.Add(obj);
			return obj;
		}
		public void Insert(int index, string obj)
		{
			base.Insert(index, obj);
		}
		public void Remove(string obj)
		{
			base.Remove(obj);
		}
		/// <summary>
		/// The cast to string also accepts null elements. A non-string element stored through the
		/// base class throws InvalidCastException here.
		/// </summary>
		public new string this[int index]
		{
			get { return (string)base[index]; }
			set { base[index] = value; }
		}
	}

	/// <summary>
	/// Typed ArrayList wrapper for ReasonAsText items.
	/// </summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class ReasonAsTextCollection : System.Collections.ArrayList
	{
		public ReasonAsText Add(ReasonAsText obj)
		{
			base.Add(obj);
			return obj;
		}
		public ReasonAsText Add()
		{
			return Add(new ReasonAsText());
		}
		public void Insert(int index, ReasonAsText obj)
		{
			base.Insert(index, obj);
		}
		public void Remove(ReasonAsText obj)
		{
			base.Remove(obj);
		}
		public new ReasonAsText this[int index]
		{
			get { return (ReasonAsText)base[index]; }
			set { base[index] = value; }
		}
	}

	/// <summary>
	/// Typed ArrayList wrapper for Comment items.
	/// </summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CommentCollection : System.Collections.ArrayList
	{
		public Comment Add(Comment obj)
		{
			base.Add(obj);
			return obj;
		}
		public Comment Add()
		{
			return Add(new Comment());
		}
		public void Insert(int index, Comment obj)
		{
			base.Insert(index, obj);
		}
		public void Remove(Comment obj)
		{
			base.Remove(obj);
		}
		public new Comment this[int index]
		{
			get { return (Comment)base[index]; }
			set { base[index] = value; }
		}
	}

	/// <summary>
	/// Typed ArrayList wrapper for AdditionalId items.
	/// </summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class AdditionalIdCollection : System.Collections.ArrayList
	{
		public AdditionalId Add(AdditionalId obj)
		{
			base.Add(obj);
			return obj;
		}
		public AdditionalId Add()
		{
			return Add(new AdditionalId());
		}
		public void Insert(int index, AdditionalId obj)
		{
			base.Insert(index, obj);
		}
		public void Remove(AdditionalId obj)
		{
			base.Remove(obj);
		}
		public new AdditionalId this[int index]
		{
			get { return (AdditionalId)base[index]; }
			set { base[index] = value; }
		}
	}

	/// <summary>
	/// Typed ArrayList wrapper for Investigation items.
	/// </summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class InvestigationCollection : System.Collections.ArrayList
	{
		public Investigation Add(Investigation obj)
		{
			base.Add(obj);
			return obj;
		}
		public Investigation Add()
		{
			return Add(new Investigation());
		}
		public void Insert(int index, Investigation obj)
		{
			base.Insert(index, obj);
		}
		public void Remove(Investigation obj)
		{
			base.Remove(obj);
		}
		public new Investigation this[int index]
		{
			get { return (Investigation)base[index]; }
			set { base[index] = value; }
		}
	}

	/// <summary>
	/// Three optional child elements: Heading, TextResultValue and TextCode. Any of them left null
	/// is omitted on output.
	/// </summary>
	[Serializable()]
	[XmlRoot(ElementName="Comment",IsNullable=false)]
	public class Comment
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(Messages.Kith.XmlClasses.CS), ElementName="Heading", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CS __Heading;
		/// <summary>
		/// The text is written as the element's content, and an empty string still produces an
		/// empty element, unlike null.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName="TextResultValue", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public string __TextResultValue;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(Messages.Kith.XmlClasses.CV), ElementName="TextCode", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CV __TextCode;
	}

	/// <summary>
	/// Same element names as Comment. Only TextResultValue differs, because its field is typed
	/// object.
	/// </summary>
	[Serializable()]
	[XmlRoot(ElementName="ReasonAsText",IsNullable=false)]
	public class ReasonAsText
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(Messages.Kith.XmlClasses.CS), ElementName="Heading", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CS __Heading;
		/// <summary>
		/// Because the field is typed object, the serializer writes the runtime type of the value
		/// as an xsi:type attribute. An element read without such a marker comes back as raw XML
		/// nodes rather than a string.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName="TextResultValue", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public object __TextResultValue;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(Messages.Kith.XmlClasses.CV), ElementName="TextCode", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CV __TextCode;
	}

	/// <summary>
	/// Describes a referenced document. Its body may travel either inline through Content or as a
	/// reference through FileReference, and both are plain optional fields.
	/// </summary>
	[Serializable()]
	[XmlRoot(ElementName="RefDoc",IsNullable=false)]
	public class RefDoc
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(Messages.Kith.XmlClasses.TS), ElementName="IssueDate", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.TS __IssueDate;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(Messages.Kith.XmlClasses.CS), ElementName="MsgType", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CS __MsgType;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName="Id", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public string __Id;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName="MimeType", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public string __MimeType;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName="Description", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public string __Description;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(Messages.Kith.XmlClasses.CS), ElementName="Compression", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CS __Compression;
		/// <summary>
		/// DataType anyURI only sets the schema type of the string. The value is written as given,
		/// without being parsed as a URI.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName="FileReference", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="anyURI")]
		public string __FileReference;
		/// <summary>
		/// Content carries arbitrary child XML, so the document body is not bound to any class
		/// here.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(Content), ElementName="Content", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Content __Content;
	}

	/// <summary>
	/// XmlType sets the schema type name used when this class appears as a field. Unlike the other
	/// classes, it declares no root element of its own.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName="Content")]
	public class Content
	{
		/// <summary>
		/// XmlAnyElement collects every child element of Content on read as an XmlElement and
		/// writes them back unchanged. A null or empty array produces an element with no children.
		/// </summary>
		[XmlAnyElement]
		public System.Xml.XmlElement[] Any;
	}

	/// <summary>
	/// Describes an analysed material. A new instance starts with every field null, so both
	/// collection fields must be assigned before Add is called on them.
	/// </summary>
	[Serializable()]
	[XmlRoot(ElementName="Material",IsNullable=false)]
	public class Material
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName="InvMaterial", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public string __InvMaterial;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName="IdByServProvider", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public string __IdByServProvider;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName="IdByRequester", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public string __IdByRequester;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(Messages.Kith.XmlClasses.CS), ElementName="Relation", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CS __Relation;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(ResponsibleHcp), ElementName="ResponsibleHcp", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public ResponsibleHcp __ResponsibleHcp;
		/// <summary>
		/// The XmlElement Type names the item type, so each AnalysedSubject is written as its own
		/// element directly under Material. A null collection writes nothing.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(AnalysedSubject), ElementName="AnalysedSubject", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public AnalysedSubjectCollection __AnalysedSubjectCollection;
		/// <summary>
		/// Repeated ResultItem elements are read into and written from this collection, in list
		/// order.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(ResultItem), ElementName="ResultItem", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public ResultItemCollection __ResultItemCollection;
		/// <summary>
		/// Self-referencing field that allows material nested inside material. Serialization
		/// recurses through it, and the chain ends where this field is null.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(Material), ElementName="Material", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Material __Material;
	}

	/// <summary>
	/// Mirrors Material, with added animal descriptors such as Species, Name and NameOwner. Its
	/// result and subject collections start null in the same way.
	/// </summary>
	[Serializable()]
	[XmlRoot(ElementName="Animal",IsNullable=false)]
	public class Animal
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(Messages.Kith.XmlClasses.CS), ElementName="Sex", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CS __Sex;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName="Name", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public string __Name;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName="NameOwner", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public string __NameOwner;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName="Species", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public string __Species;
		/// <summary>
		/// Two separate identifiers are kept as independent strings, one from each side, and
		/// nothing here links or checks them.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName="IdByServProvider", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public string __IdByServProvider;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName="IdByRequester", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public string __IdByRequester;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(Messages.Kith.XmlClasses.CS), ElementName="Relation", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CS __Relation;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(ResponsibleHcp), ElementName="ResponsibleHcp", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public ResponsibleHcp __ResponsibleHcp;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(AnalysedSubject), ElementName="AnalysedSubject", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public AnalysedSubjectCollection __AnalysedSubjectCollection;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(ResultItem), ElementName="ResultItem", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public ResultItemCollection __ResultItemCollection;
		/// <summary>
		/// Nested Animal of the same shape, and recursion stops where it is null. A chain that
		/// loops back to an earlier object would not terminate during serialization.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(Animal), ElementName="Animal", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Animal __Animal;
	}

	/// <summary>
	/// Role, TypeGuarantor and an HCP element, each optional and omitted when null.
	/// </summary>
	[Serializable()]
	[XmlRoot(ElementName="PaymentResponsible",IsNullable=false)]
	public class PaymentResponsible
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(Messages.Kith.XmlClasses.CS), ElementName="Role", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CS __Role;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName="TypeGuarantor", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public string __TypeGuarantor;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(HCP), ElementName="HCP", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public HCP __HCP;
	}

	/// <summary>
	/// One extra identifier paired with a coded Type that says how the Id is to be read. It is
	/// stored in AdditionalIdCollection.
	/// </summary>
	[Serializable()]
	[XmlRoot(ElementName="AdditionalId",IsNullable=false)]
	public class AdditionalId
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName="Id", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public string __Id;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(Messages.Kith.XmlClasses.CS), ElementName="Type", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CS __Type;
	}

	/// <summary>
	/// Three coded values for MsgType, ReqComMethod and ActComMethod. Each is a separate optional
	/// element with no dependency on the others.
	/// </summary>
	[Serializable()]
	[XmlRoot(ElementName="CopyDestRole",IsNullable=false)]
	public class CopyDestRole
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(Messages.Kith.XmlClasses.CS), ElementName="MsgType", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CS __MsgType;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(Messages.Kith.XmlClasses.CS), ElementName="ReqComMethod", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CS __ReqComMethod;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(Messages.Kith.XmlClasses.CS), ElementName="ActComMethod", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CS __ActComMethod;
	}

	/// <summary>
	/// Role, the start and end times, AdmCat and Location are all optional and are serialized
	/// independently in declaration order.
	/// </summary>
	[Serializable()]
	[XmlRoot(ElementName="AdmLocation",IsNullable=false)]
	public class AdmLocation
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(Messages.Kith.XmlClasses.CS), ElementName="Role", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CS __Role;
		/// <summary>
		/// StartDateTime and EndDateTime are separate fields. Either may be null, which writes the
		/// period open at that end.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(Messages.Kith.XmlClasses.TS), ElementName="StartDateTime", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.TS __StartDateTime;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(Messages.Kith.XmlClasses.TS), ElementName="EndDateTime", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.TS __EndDateTime;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type = typeof(Messages.Kith.XmlClasses.CS), ElementName="AdmCat", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Messages.Kith.XmlClasses.CS __AdmCat;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(Location), ElementName="Location", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Location __Location;
	}
}
