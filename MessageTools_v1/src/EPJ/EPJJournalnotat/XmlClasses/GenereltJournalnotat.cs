/*
 * Maps one GenereltJournalnotat element: EPJ metadata attributes plus a list of Journaltekst child
 * elements. The metadata properties raise Specified flags, which XmlSerializer reads when writing
 * value-typed attributes. The list is exposed as an ArrayList with a cached enumerator, so the
 * handler can step through it across separate calls.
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
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses
{
	[Serializable]
	[XmlRoot(ElementName="GenereltJournalnotat", IsNullable = false)]
	public class GenereltJournalnotat : IMetaInfoContainer, IJournaltekstCollectionParent
	{
    /// <summary>
    /// Holds the enumerator between calls to JournalTekstEnum and is passed by reference to the
    /// helper.
    /// </summary>
    private System.Collections.IEnumerator _journalTekstEnum;
		/// <summary>
		/// Sets the fixed component type, and sets the EPJ_dokument basic type through the property
		/// so that attribute is written. It clears the informasjonskategori flag, so that attribute
		/// is omitted.
		/// </summary>
		public void setMetaData()
		{
			basiskomponenttype = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.basiskomponenttype.EPJ_dokument;
			this.__komponenttype = "2.16.578.1.12.4.1.6.13.11009.0";
			this.__informasjonskategoriSpecified = false;
			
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
		/// <summary>
		/// When false, XmlSerializer leaves the basiskomponenttype attribute out on write.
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
		/// Each item is written as a repeated Journaltekst element with no wrapper, and null means
		/// none.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(Journaltekst), ElementName="Journaltekst", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.JournaltekstCollection __JournaltekstCollection;
		[XmlIgnore]
		public System.Collections.IEnumerator JournalTekstEnum
		{
			get
			{
			  return CollectionHelper.GetEnumerator (this.JournaltekstCollection, ref _journalTekstEnum);
			}
		}
		/// <summary>
		/// ArrayList view used through IJournaltekstCollectionParent. The getter returns the
		/// backing field itself, and the setter hands the new list to CollectionHelper.Copy with
		/// the field by reference.
		/// </summary>
		[XmlIgnore]
		public System.Collections.ArrayList JournaltekstCollection
		{
			get
			{
				return __JournaltekstCollection;
			}
			set
			{
				CollectionHelper.Copy (value, ref __JournaltekstCollection);
			}
		}
	}
}
