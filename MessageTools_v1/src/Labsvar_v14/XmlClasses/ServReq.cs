/*
 * Maps the ServReq XML element, the request details carried in ServReport's ServReq list, through
 * XmlSerializer. The public double-underscore fields are written in declaration order under the
 * element names their attributes give, and null fields are left out. Reservation, ReasonAsText and
 * Comment are lists, so each item becomes its own repeated element with no wrapper.
 * CommentCollection is an XmlIgnore view of the comment field, and CommentEnumerator hands out one
 * cached cursor over that list.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses {
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="ServReq", IsNullable=false)]
	public class ServReq
	{
		#region Variables
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="ServType", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ServType;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="IssueDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __IssueDate;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="PaymentCat", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __PaymentCat;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="ReqComment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.String __ReqComment;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Ack", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Ack;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="MsgDescr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __MsgDescr;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Id", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.String __Id;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="RequestedPrioReport", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __RequestedPrioReport;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="ReceiptDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __ReceiptDate;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="IdByServProvider", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.String __IdByServProvider;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="Reservation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CVCollection __ReservationCollection;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(ReasonAsText), ElementName="ReasonAsText", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public ReasonAsTextCollection __ReasonAsTextCollection;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Comment), ElementName="Comment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CommentCollection __CommentCollection;
		#endregion

		#region Not generated
		/// <summary>
		/// Cursor shared by all readers of CommentEnumerator. Because it is private, XmlSerializer
		/// ignores it; it starts as null and is set only inside CommentEnumerator.
		/// </summary>
		System.Collections.IEnumerator	_commentEnumerator;
		#endregion

		#region Public members
		//------------------------------------------------------------
		//	Comment
		//------------------------------------------------------------
		/// <include file='XmlClassComments/lab-14.1.xml' path='//include[@file="XmlClassComments/lab-14.1.xml"]/*'/>
		[System.Xml.Serialization.XmlIgnore]
		public CommentCollection CommentCollection
		{
			// Returns the same object that the Comment elements are serialized from; XmlIgnore
			// keeps the list from appearing twice in the XML.
			get {return __CommentCollection;}
			// Assigning leaves _commentEnumerator unchanged, so a cursor made earlier keeps
			// walking the previous list. Assigning null makes the next serialization write no
			// Comment elements.
			set {__CommentCollection = value;}
		}

		//------------------------------------------------------------
		//	CommentEnumerator
		//------------------------------------------------------------
		/// <summary>
		/// Retrieves the enumerator for Comment-elements.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public System.Collections.IEnumerator CommentEnumerator
		{
			// Returns null when there are no comments; otherwise it returns one enumerator reused
			// across calls, so a caller that finishes iterating leaves the next caller at the end.
			get
			{
				// A null list returns before anything is cached, so once comments are assigned,
				// the next read still builds a cursor.
				if (__CommentCollection != null)
				{
					// Only the first read made while a list is present creates the cursor; later
					// reads skip this step and reuse the stored one.
					if (_commentEnumerator == null)
					{
						// The ArrayList enumerator throws InvalidOperationException from MoveNext
						// if comments are added or removed after this point, so the list must stay
						// unchanged while a caller iterates.
						_commentEnumerator = __CommentCollection.GetEnumerator();
					}
					// Example: with three comments, MoveNext returns true three times and then
					// false. Reading the property again gives the same cursor, so Reset is needed
					// to start over from the first comment.
					return _commentEnumerator;
				}
				else
				{
					// Callers must test for null before calling MoveNext, since no empty
					// enumerator is supplied in this case.
					return null;
				}
			}
		}

		#endregion
	}
}
