/*
 * Maps an XML Node element to and from objects through XmlSerializer, with EPJ metadata
 * attributes, a date range and nested child Node elements, and adds a recursive lookup by
 * component ID and a flattening walk over the tree. Each value-typed attribute pairs a raw
 * serialized field with a property whose setter also raises a matching Specified flag, and
 * XmlSerializer reads that flag to decide whether to write the attribute. Child nodes live in a
 * NodeCollection, a typed wrapper over ArrayList, so Find and CreateNodeList recurse through the
 * same field that the serializer fills.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Security;
using System.Security.Permissions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJEkstrakt.XmlClasses
{
	[Serializable]
	[XmlRoot(ElementName="Node")]
	public class Node : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.ConvertToTypeBase, IMetaInfoContainer
	{
		/// <summary>
		/// Back-reference to a message object; its property is XmlIgnore, so it is neither written
		/// nor read, and it stays null after deserialization until a caller sets it.
		/// </summary>
		private Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.Interfaces.IEPJMessage _document;
		[XmlIgnore]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.Interfaces.IEPJMessage Document
		{
			set { _document = value; }
			get { return _document; }
		}

		/// <summary>
		/// Depth-first, pre-order search: this node is tested first, then each child subtree in
		/// list order, and the first hit is returned. Both IDs are lowercased before comparing, so
		/// "AB1" matches "ab1". Returns null when nothing in the subtree matches.
		/// </summary>
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJEkstrakt.XmlClasses.Node Find(string komponentId)
		{
			if (this.__komponentID.ToLower() == komponentId.ToLower())
				return this;
			if (__NodeCollection == null)
				return null;
			foreach (Node  n in this.__NodeCollection)
			{
				Node found = n.Find(komponentId);
				if (found != null)
					return found;
			}
			return null;
		}
		/// <summary>
		/// Appends this node and then each descendant in pre-order to the caller's list, without
		/// clearing the list first. For a root with children A (which has child A1) and B, the list
		/// gains root, A, A1, B.
		/// </summary>
		public void CreateNodeList(List<Node> nodes)
		{
			nodes.Add(this);
			if (this.__NodeCollection != null)
			{
				foreach (Node n in this.__NodeCollection)
					n.CreateNodeList(nodes);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="basiskomponenttype", Namespace="http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.basiskomponenttype __basiskomponenttype;

		/// <summary>
		/// Setting through this property also sets the Specified flag, so the attribute is emitted;
		/// writing the raw field does not set the flag.
		/// </summary>
		[XmlIgnore]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.basiskomponenttype basiskomponenttype
		{
			set
			{
				__basiskomponenttype = value;
				__basiskomponenttypeSpecified = true;
			}
			get { return this.__basiskomponenttype; }
		}

		/// <summary>
		/// XmlSerializer pairs a bool named after a member plus "Specified" with that member. When
		/// the bool is false the attribute is left out on write, and reading the attribute sets it
		/// to true.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlIgnore]
		public bool __basiskomponenttypeSpecified;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="komponenttype", DataType="string", Namespace="http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
		public string __komponenttype;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="informasjonskategori", Namespace="http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.informasjonskategori __informasjonskategori;

		[XmlIgnore]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.informasjonskategori informasjonskategori
		{
			set
			{
				__informasjonskategori = value;
				__informasjonskategoriSpecified = true;
			}
			get { return this.__informasjonskategori; }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlIgnore]
		public bool __informasjonskategoriSpecified;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="komponentID", Form=XmlSchemaForm.Unqualified, DataType="string")]
		public string __komponentID;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="referanseViktigTilleggsinfo", Form=XmlSchemaForm.Unqualified, DataType="string")]
		public string __referanseViktigTilleggsinfo;

		/// <summary>
		/// DataType "date" writes only the date part, so any time of day is dropped on
		/// serialization.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="fraDato", Form=XmlSchemaForm.Unqualified, DataType="date")]
		public DateTime __fraDato;

		[XmlIgnore]
		public DateTime fraDato
		{
			set
			{
				__fraDato = value;
				__fraDatoSpecified = true;
			}
			get { return this.__fraDato; }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlIgnore]
		public bool __fraDatoSpecified;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="tilDato", Form=XmlSchemaForm.Unqualified, DataType="date")]
		public DateTime __tilDato;

		[XmlIgnore]
		public DateTime tilDato
		{
			set
			{
				__tilDato = value;
				__tilDatoSpecified = true;
			}
			get { return this.__tilDato; }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlIgnore]
		public bool __tilDatoSpecified;

		/// <summary>
		/// XmlElement on a collection writes each child as a repeated Node element directly inside
		/// this one, with no wrapping element. Null means no children, and both tree walks check
		/// for it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(Node), ElementName="Node", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJEkstrakt.XmlClasses.NodeCollection __NodeCollection;
	}
	/// <summary>
	/// Typed ArrayList for child nodes. Its members hide the base ones with new rather than
	/// override them, so calls through an ArrayList reference bypass these versions and accept any
	/// object.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class NodeCollection : System.Collections.ArrayList
	{
		/// <summary>
		/// Returns the added node so the caller can fill it in place.
		/// </summary>
		public new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJEkstrakt.XmlClasses.Node Add(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJEkstrakt.XmlClasses.Node obj)
		{
			base.Add(obj);
			return obj;
		}
		public  Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJEkstrakt.XmlClasses.Node Add()
		{
			return Add(new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJEkstrakt.XmlClasses.Node());
		}

		public new void Insert(int index, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJEkstrakt.XmlClasses.Node obj)
		{
			base.Insert(index, obj);
		}

		public new void Remove(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJEkstrakt.XmlClasses.Node obj)
		{
					base.Remove(obj);
		}

		public new Node this[int index]
		{
			set { base[index] = value; }
			get { return (Node)base[index]; }
		}
	}
}
