/*
 * Maps the ServReq element: identifying and coded header fields, the Patient, ServProvider and
 * Requester parties, five repeatable child lists and one ReqServ block. XmlSerializer works only
 * on the public __ fields; the XmlIgnore properties reach those same fields, so a value set
 * through either route is what gets written. For each list there is also an enumerator property
 * that hands the list and a private cached IEnumerator field to CollectionHelper.GetEnumerator.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Collections;
	using System.Xml;
	using System.Xml.Serialization;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	[Serializable]
	[XmlRoot(ElementName="ServReq",IsNullable=false)]
	public class ServReq: IPatientParent,IServProviderParent,IRequesterParent,ICommentCollectionParent
	{
		/// <summary>
		/// One cache per enumerable list, passed by ref so CollectionHelper.GetEnumerator can read
		/// or replace it; being private, XmlSerializer never writes these fields.
		/// </summary>
		private IEnumerator _copyDestEnumerator;
		private IEnumerator _refDocEnumerator;
		private IEnumerator _commentEnum;
		private IEnumerator _reasonAsTextEnum;
		private IEnumerator _diagnosisEnum;
		/// <summary>
		/// Each field maps to one child element; a null field is omitted because of
		/// IsNullable=false.
		/// </summary>
		[XmlElement(ElementName="Id",DataType="string",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public string __Id ;
		[XmlElement(ElementName="ServType",Type=typeof(CS), IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public CS __ServType ;
		[XmlElement(ElementName="IssueDate",Type=typeof(TS), IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public TS __IssueDate ;
		[XmlElement(ElementName="MsgDescr",Type=typeof(CS), IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public CS __MsgDescr ;
		[XmlElement(ElementName="Ack",Type=typeof(CS), IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public CS __Ack ;
		[XmlElement(ElementName="PaymentCat",Type=typeof(CS), IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public CS __PaymentCat ;
		/// <summary>
		/// ReqComment is a single string element, separate from the repeated Comment elements held
		/// in __CommentCollection.
		/// </summary>
		[XmlElement(ElementName="ReqComment",DataType="string",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public string __ReqComment ;
		[XmlElement(ElementName="Patient",Type=typeof(Patient),IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public  Patient __Patient ;
		[XmlElement(ElementName="ServProvider",Type=typeof(ServProvider),IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public  ServProvider __ServProvider ;
		[XmlElement(ElementName="Requester",Type=typeof(Requester),IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public  Requester __Requester ;
		/// <summary>
		/// XmlElement on a collection writes each item as its own CopyDest element directly under
		/// ServReq, with no wrapping element, and Type=typeof(CopyDest) names the item type.
		/// Reading fills the collection with one CopyDest per element found.
		/// </summary>
		[XmlElement(ElementName="CopyDest",Type=typeof(CopyDest),IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public  CopyDestCollection __CopyDestCollection ;
		/// <summary>
		/// Same repeated-element layout as CopyDest; with a null or empty list no RefDoc element is
		/// written.
		/// </summary>
		[XmlElement(ElementName="RefDoc",Type=typeof(RefDoc),IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public  RefDocCollection __RefDocCollection ;
		[XmlElement(ElementName="Comment",Type=typeof(Comment),IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public  CommentCollection __CommentCollection ;
		[XmlElement(ElementName="ReasonAsText",Type=typeof(ReasonAsText),IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public  ReasonAsTextCollection __ReasonAsTextCollection ;
		[XmlElement(ElementName="Diagnosis",Type=typeof(Diagnosis),IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public  DiagnosisCollection __DiagnosisCollection ;
		[XmlElement(ElementName="ReqServ",Type=typeof(ReqServ),IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public  ReqServ __ReqServ ;
		[XmlIgnore]
		public IEnumerator CopyDestEnumerator
		{
			// Passes the field itself, which may be null; how that case is handled is left to
			// CollectionHelper.
			get{ return CollectionHelper.GetEnumerator(__CopyDestCollection,ref _copyDestEnumerator) ;}
		}
		[XmlIgnore]
		public IEnumerator RefDocEnumerator
		{
			get{ return CollectionHelper.GetEnumerator(__RefDocCollection,ref _refDocEnumerator) ;}
		}
		[XmlIgnore]
		public  CommentCollection CommentCollection
		{
			get{ return __CommentCollection;}
			set{ __CommentCollection = value ;}
		}
		[XmlIgnore]
		public IEnumerator CommentEnum
		{
			// Unlike the next two enumerators this passes the field directly, but the property
			// returns that same field, so the argument is the same.
			get{ return CollectionHelper.GetEnumerator(__CommentCollection,ref _commentEnum) ;}
		}
		[XmlIgnore]
		public  ReasonAsTextCollection ReasonAsTextCollection
		{
			get{ return __ReasonAsTextCollection;}
			set{ __ReasonAsTextCollection = value ;}
		}
		[XmlIgnore]
		public IEnumerator ReasonAsTextEnumerator
		{
			// Goes through the ReasonAsTextCollection property, which simply returns
			// __ReasonAsTextCollection.
			get{ return CollectionHelper.GetEnumerator(ReasonAsTextCollection,ref _reasonAsTextEnum) ;}
		}
		[XmlIgnore]
		public  DiagnosisCollection DiagnosisCollection
		{
			get{ return __DiagnosisCollection;}
			set{ __DiagnosisCollection = value ;}
		}
		[XmlIgnore]
		public IEnumerator DiagnosisEnumerator
		{
			get{ return CollectionHelper.GetEnumerator(DiagnosisCollection,ref _diagnosisEnum) ;}
		}
		[XmlIgnore]
		public  Patient Patient
		{
			get{ return __Patient;}
			set{ __Patient = value ;}
		}
		[XmlIgnore]
		public  Requester Requester
		{
			get{ return __Requester;}
			set{ __Requester = value ;}
		}
		[XmlIgnore]
		public  ServProvider ServProvider
		{
			get{ return __ServProvider;}
			set{ __ServProvider = value ;}
		}
	}
}
