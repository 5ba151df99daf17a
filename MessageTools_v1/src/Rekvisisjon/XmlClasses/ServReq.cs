/*
 * Models a service request as an object graph that XmlSerializer turns into and reads from a
 * ServReq XML element. Each child element lives in a public field whose name starts with two
 * underscores and carries the XML mapping, paired with an XmlIgnore property of the plain name, so
 * each value is written once. Most getters create a default-constructed object or list on first
 * read, so merely reading one makes that element present, and it is written out on the next
 * serialization. Patient, Requester, ServProvider, CommentCollection, ReasonAsTextCollection and
 * the string properties return their field as is, possibly null. Four enumerator properties pass a
 * list, together with a cached enumerator field by reference, to CollectionHelper.GetEnumerator.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using System;
	using System.Collections;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	/// <summary>
	/// XmlRoot lets XmlSerializer use this class as the document root, named ServReq. Serializable
	/// also allows runtime serialization, which, unlike XmlSerializer, includes the private
	/// enumerator fields below.
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="ServReq", IsNullable=false)]
	public class ServReq:
		IPatientParent,
		IServProviderParent,
		IRequesterParent,
		ICommentCollectionParent
	{

		#region Private variables for IEnumerator
		
		/// <summary>
		/// One cached enumerator per list, each passed by ref to CollectionHelper.GetEnumerator so
		/// the helper can replace the stored value; being private, XmlSerializer never writes them.
		/// </summary>
		private System.Collections.IEnumerator _copyDestEnumerator = null;
		private System.Collections.IEnumerator _refDocEnumerator = null;
		private System.Collections.IEnumerator _commentEnum = null;
        private System.Collections.IEnumerator _reasonAsTextEnum = null;
        

		#endregion
		
		#region Public Properties for IEnumerator

		/// <summary>
		/// XmlIgnore keeps the enumerator out of the XML. The backing field is passed rather than
		/// the CopyDestCollection property, so no list is created here; if none was assigned, read
		/// or deserialized, the helper receives null.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.IEnumerator CopyDestEnumerator
		{
			get
			{
				return CollectionHelper.GetEnumerator(__CopyDestCollection,ref _copyDestEnumerator);
			}
		}

		/// <summary>
		/// Same as CopyDestEnumerator, over the RefDoc list's backing field, which is not created
		/// here either.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.IEnumerator RefDocEnumerator
		{
			get
			{
				return CollectionHelper.GetEnumerator(__RefDocCollection,ref _refDocEnumerator);
			}
		}

		/// <summary>
		/// Uses __CommentCollection, which no getter in this class ever creates; it stays null
		/// unless set through CommentCollection or filled by deserialization.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.IEnumerator CommentEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator(__CommentCollection,ref _commentEnum);
			}
		}

		/// <summary>
		/// Unlike most list properties here, the getter does not create a list and returns null
		/// until one is assigned. XmlIgnore leaves the Comment elements to __CommentCollection
		/// alone.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public CommentCollection CommentCollection
		{
			get
			{
				return this.__CommentCollection;
			}
			set
			{
				this.__CommentCollection = value;
			}
		}

        /// <summary>
        /// Also returns its field without creating a list; the ReasonAsText elements are mapped
        /// through __ReasonAsTextCollection further down.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public ReasonAsTextCollection ReasonAsTextCollection
        {
            get
            {
                return this.__ReasonAsTextCollection;
            }
            set
            {
                this.__ReasonAsTextCollection = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator ReasonAsTextEnumerator
        {
            get
            {
                // Goes through the ReasonAsTextCollection property, but since that getter returns
                // the field unchanged, this behaves just like passing the field.
                return CollectionHelper.GetEnumerator(this.ReasonAsTextCollection, ref this._reasonAsTextEnum);
            }
        }

       
        #endregion

		#region public Properties
		
#region SpecialCase Patient IPatientParent
		/// <summary>
		/// Plain pass-through with no lazy creation: a null Patient means no Patient element is
		/// written. The XML mapping sits on __Patient further down.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Patient Patient
		{
			get
			{
				return this.__Patient;
			}
			set
			{
				__Patient = value;
			}
		}
#endregion

#region SpecialCase Requester IRequesterParent
		/// <summary>
		/// Pass-through like Patient; the mapping is on __Requester, and null means no Requester
		/// element.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Requester Requester
		{
			get
			{
				return this.__Requester;
			}
			set
			{
				__Requester = value;
			}
		}
#endregion

#region SpecialCase ServProvider IServProviderParent
		/// <summary>
		/// Pass-through like Patient; the mapping is on __ServProvider, and null means no
		/// ServProvider element.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public ServProvider ServProvider
		{
			get
			{
				return this.__ServProvider;
			}
			set
			{
				__ServProvider = value;
			}
		}
#endregion

#region Public Properties for member ServType
		/// <summary>
		/// The field is public because XmlSerializer maps only public members. IsNullable=false
		/// makes a null field be left out entirely rather than written with xsi:nil, and Form
		/// Qualified writes the element name in the XML namespace.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS),ElementName="ServType",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ServType;


		/// <summary>
		/// Creates a default CS on first read. After one read, the next serialization writes a
		/// ServType element even if nothing was set; to test whether a value was supplied, check
		/// __ServType instead. Assigning null removes the element again, until the next read.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS ServType
		{
			get
			{
				if(__ServType==null) __ServType=new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				return this.__ServType;
			}
			set
			{
				__ServType = value;
			}
		}
		
#endregion
#region Public Properties for member IssueDate
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS),ElementName="IssueDate",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __IssueDate;


		/// <summary>
		/// Same lazy pattern as ServType, with a TS value; reading IssueDate makes an IssueDate
		/// element appear in the output.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS IssueDate
		{
			get
			{
				if(__IssueDate==null) __IssueDate=new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS();
				return this.__IssueDate;
			}
			set
			{
				__IssueDate = value;
			}
		}
		
#endregion
#region Public Properties for member PaymentCat
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS),ElementName="PaymentCat",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __PaymentCat;


		/// <summary>
		/// Lazy CS, as with ServType.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS PaymentCat
		{
			get
			{
				if(__PaymentCat==null) __PaymentCat=new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				return this.__PaymentCat;
			}
			set
			{
				__PaymentCat = value;
			}
		}
		
#endregion
#region Public Properties for member ReqComment
		[System.Xml.Serialization.XmlElementAttribute(ElementName="ReqComment",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string" )]
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		public string __ReqComment;


		/// <summary>
		/// String properties create nothing: null leaves the ReqComment element out, while an empty
		/// string writes an empty element.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public string ReqComment
		{
			get
			{
				return this.__ReqComment;
			}
			set
			{
				__ReqComment = value;
			}
		}
		
#endregion
#region Public Properties for member Ack
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS),ElementName="Ack",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Ack;


		/// <summary>
		/// Lazy CS; reading Ack alone is enough for an Ack element to be serialized.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Ack
		{
			get
			{
				if(__Ack==null) __Ack=new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				return this.__Ack;
			}
			set
			{
				__Ack = value;
			}
		}
		
#endregion
#region Public Properties for member MsgDescr
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS),ElementName="MsgDescr",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __MsgDescr;


		/// <summary>
		/// Lazy CS, as with ServType.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS MsgDescr
		{
			get
			{
				if(__MsgDescr==null) __MsgDescr=new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				return this.__MsgDescr;
			}
			set
			{
				__MsgDescr = value;
			}
		}
		
#endregion
#region Public Properties for member Id
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Id",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string" )]
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		public string __Id;


		/// <summary>
		/// Plain string pass-through; a null Id means no Id element.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public string Id
		{
			get
			{
				return this.__Id;
			}
			set
			{
				__Id = value;
			}
		}
		
#endregion
#region Public Properties for member ServProvId
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="ServProvId",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string" )]
		public string __ServProvId;


		/// <summary>
		/// Plain string pass-through; a null ServProvId means no ServProvId element.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public string ServProvId
		{
			get
			{
				return this.__ServProvId;
			}
			set
			{
				__ServProvId = value;
			}
		}
		
#endregion
#region Public Properties for member RequestedDateReport
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS),ElementName="RequestedDateReport",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __RequestedDateReport;


		/// <summary>
		/// Lazy TS, as with IssueDate.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS RequestedDateReport
		{
			get
			{
				if(__RequestedDateReport==null) __RequestedDateReport=new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS();
				return this.__RequestedDateReport;
			}
			set
			{
				__RequestedDateReport = value;
			}
		}
		
#endregion
#region Public Properties for member RequestedPrioReport
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS),ElementName="RequestedPrioReport",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __RequestedPrioReport;


		/// <summary>
		/// Lazy CS, as with ServType.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS RequestedPrioReport
		{
			get
			{
				if(__RequestedPrioReport==null) __RequestedPrioReport=new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				return this.__RequestedPrioReport;
			}
			set
			{
				__RequestedPrioReport = value;
			}
		}
		
#endregion
#region Public Properties for member NoReport
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.BL),ElementName="NoReport",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.BL __NoReport;


		/// <summary>
		/// Lazy BL value; reading NoReport makes a NoReport element appear in the output.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.BL NoReport
		{
			get
			{
				if(__NoReport==null) __NoReport=new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.BL();
				return this.__NoReport;
			}
			set
			{
				__NoReport = value;
			}
		}
		
#endregion
#region Public Properties for member LevelOfDetail
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="LevelOfDetail",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string" )]
		public string __LevelOfDetail;


		/// <summary>
		/// Plain string pass-through; null omits the element.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public string LevelOfDetail
		{
			get
			{
				return this.__LevelOfDetail;
			}
			set
			{
				__LevelOfDetail = value;
			}
		}
		
#endregion
#region Public Properties for member EscortRequired
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS),ElementName="EscortRequired",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __EscortRequired;


		/// <summary>
		/// Lazy CS, as with ServType.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS EscortRequired
		{
			get
			{
				if(__EscortRequired==null) __EscortRequired=new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				return this.__EscortRequired;
			}
			set
			{
				__EscortRequired = value;
			}
		}
		
#endregion
#region Public Properties for member ReservationCollection
		/// <summary>
		/// XmlElementAttribute on a list field makes each CV item its own Reservation element
		/// directly inside ServReq, with no wrapping element; typeof(CV) names the item type.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV),ElementName="Reservation",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CVCollection __ReservationCollection;

		/// <summary>
		/// Creates an empty CVCollection on first read, so callers can call Add without a null
		/// check.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public CVCollection ReservationCollection
		{
			get
			{
				if(__ReservationCollection==null) __ReservationCollection=new CVCollection();
				return this.__ReservationCollection;
			}
			set
			{
				__ReservationCollection = value;
			}
		}
		
#endregion

#region Public Properties for member Patient
		/// <summary>
		/// Holds the Patient element; the Patient property above wraps it without lazy creation.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(Patient),ElementName="Patient",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		public Patient __Patient;
		
#endregion
#region Public Properties for member Material
		[System.Xml.Serialization.XmlElementAttribute(typeof(Material),ElementName="Material",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		public Material __Material;


		/// <summary>
		/// Lazy Material, created on first read like the value-type members above.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Material Material
		{
			get
			{
				if(__Material==null) __Material=new Material();
				return this.__Material;
			}
			set
			{
				__Material = value;
			}
		}
		
#endregion
#region Public Properties for member Animal
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		[System.Xml.Serialization.XmlElementAttribute(typeof(Animal),ElementName="Animal",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Animal __Animal;


		/// <summary>
		/// Lazy Animal; reading it makes an Animal element appear in the output.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Animal Animal
		{
			get
			{
				if(__Animal==null) __Animal=new Animal();
				return this.__Animal;
			}
			set
			{
				__Animal = value;
			}
		}
		
#endregion
#region Public Properties for member ServProvider
		/// <summary>
		/// Holds the ServProvider element; the ServProvider property above returns it unchanged,
		/// possibly null.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(ServProvider),ElementName="ServProvider",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		public ServProvider __ServProvider;
		
#endregion

#region Public Properties for member Requester
		/// <summary>
		/// Holds the Requester element; the Requester property above returns it unchanged, possibly
		/// null.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(Requester),ElementName="Requester",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		public Requester __Requester;
		
#endregion
#region Public Properties for member PaymentResponsible
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		[System.Xml.Serialization.XmlElementAttribute(typeof(PaymentResponsible),ElementName="PaymentResponsible",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public PaymentResponsible __PaymentResponsible;


		/// <summary>
		/// Lazy PaymentResponsible, created on first read.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public PaymentResponsible PaymentResponsible
		{
			get
			{
				if(__PaymentResponsible==null) __PaymentResponsible=new PaymentResponsible();
				return this.__PaymentResponsible;
			}
			set
			{
				__PaymentResponsible = value;
			}
		}
		
#endregion
#region Public Properties for member CopyDestCollection
		/// <summary>
		/// Each CopyDest item becomes its own CopyDest element directly inside ServReq.
		/// CopyDestEnumerator reads this field directly.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(CopyDest),ElementName="CopyDest",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		public CopyDestCollection __CopyDestCollection;

		/// <summary>
		/// Creates an empty CopyDestCollection on first read; assigning replaces the whole list.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public CopyDestCollection CopyDestCollection
		{
			get
			{
				if(__CopyDestCollection==null) __CopyDestCollection=new CopyDestCollection();
				return this.__CopyDestCollection;
			}
			set
			{
				__CopyDestCollection = value;
			}
		}
		
#endregion
#region Public Properties for member RefDocCollection
		/// <summary>
		/// Each RefDoc item becomes its own RefDoc element; RefDocEnumerator reads this field
		/// directly.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		[System.Xml.Serialization.XmlElementAttribute(typeof(RefDoc),ElementName="RefDoc",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public RefDocCollection __RefDocCollection;

		[System.Xml.Serialization.XmlIgnore()]
		public RefDocCollection RefDocCollection
		{
			get
			{
				// Creates an empty RefDocCollection on first read.
				if(__RefDocCollection==null) __RefDocCollection=new RefDocCollection();
				return this.__RefDocCollection;
			}
			set
			{
				__RefDocCollection = value;
			}
		}
		
#endregion
#region Public Properties for member ReasonAsTextCollection
        /// <summary>
        /// Items are written as repeated ReasonAsText elements. No getter in this class creates
        /// this list.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(ReasonAsText), ElementName = "ReasonAsText", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ReasonAsTextCollection __ReasonAsTextCollection;

#endregion
#region Public Properties for member CommentCollection
		/// <summary>
		/// Items are written as repeated Comment elements; the field stays null unless assigned or
		/// deserialized.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(Comment),ElementName="Comment",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		public CommentCollection __CommentCollection;
		
#endregion
#region Public Properties for member ReqInvestigationCollection
		/// <summary>
		/// Each ReqInvestigation item becomes its own ReqInvestigation element directly inside
		/// ServReq.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
		[System.Xml.Serialization.XmlElementAttribute(typeof(ReqInvestigation),ElementName="ReqInvestigation",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public ReqInvestigationCollection __ReqInvestigationCollection;

		[System.Xml.Serialization.XmlIgnore()]
		public ReqInvestigationCollection ReqInvestigationCollection
		{
			get
			{
				// Creates an empty ReqInvestigationCollection on first read.
				if(__ReqInvestigationCollection==null) __ReqInvestigationCollection=new ReqInvestigationCollection();
				return this.__ReqInvestigationCollection;
			}
			set
			{
				__ReqInvestigationCollection = value;
			}
		}
		#endregion

		#endregion
	}
}
