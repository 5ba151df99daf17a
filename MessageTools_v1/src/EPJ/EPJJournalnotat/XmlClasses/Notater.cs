/*
 * Maps the Notater root element of a journal-note message: EPJ metadata attributes and a list of
 * GenereltJournalnotat children. The handler targets it first, reads its metadata through its
 * properties, and steps through its children with the cached GenereltJournalnotatEnum. It derives
 * from ConvertToTypeBase, and setter-driven Specified flags decide which value-typed attributes
 * XmlSerializer writes.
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
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses
{
	[Serializable]
	[XmlRoot(ElementName="Notater", IsNullable = false)]
	public class Notater : ConvertToTypeBase, IMetaInfoContainer, IGenereltJournalnotatCollectionParent
	{
    /// <summary>
    /// Cached enumerator for GenereltJournalnotatEnum, passed by reference to CollectionHelper so
    /// iteration state persists between handler calls.
    /// </summary>
    private System.Collections.IEnumerator _GenereltJournalnotatEnum;
		/// <summary>
		/// Unlike GenereltJournalnotat, all three values are set through properties, so both
		/// Specified flags become true and every metadata attribute is written.
		/// </summary>
		public void setMetaData()
		{
			basiskomponenttype = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.basiskomponenttype.EPJ_sak;
			this.__komponenttype = "2.16.578.1.12.4.1.6.14.50301.0";
			this.informasjonskategori = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.informasjonskategori.Andre_notater;
		}
	

	
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="basiskomponenttype", Namespace="http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.basiskomponenttype __basiskomponenttype;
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
		/// Entries are written as repeated GenereltJournalnotat elements directly under the root.
		/// Null means none, and the handler creates the collection on the first add.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(GenereltJournalnotat), ElementName="GenereltJournalnotat", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotatCollection __GenereltJournalnotatCollection;
		[XmlIgnore]
		public System.Collections.IEnumerator GenereltJournalnotatEnum
		{
			get
			{
			  return CollectionHelper.GetEnumerator (this.GenereltJournalnotatCollection, ref _GenereltJournalnotatEnum);
			}
		}
		/// <summary>
		/// ArrayList view used through IGenereltJournalnotatCollectionParent. The getter returns
		/// the backing field, and the setter passes the value to CollectionHelper.Copy.
		/// </summary>
		[XmlIgnore]
		public System.Collections.ArrayList GenereltJournalnotatCollection
		{
			get
			{
				return __GenereltJournalnotatCollection;
			}
			set
			{
				CollectionHelper.Copy (value, ref __GenereltJournalnotatCollection);
			}
		}
	}
}
