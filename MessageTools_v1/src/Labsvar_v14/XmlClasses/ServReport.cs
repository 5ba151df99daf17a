/*
 * Maps the ServReport XML element to and from objects through XmlSerializer. Each public
 * double-underscore field carries an XmlElementAttribute naming its element, and the serializer
 * writes the fields in declaration order, leaving out any that are null. Fields typed as
 * collections (CVCollection, RefDocCollection, ServReqCollection, CopyDestCollection) are written
 * as repeated sibling elements using the named element and item type, with no wrapper element. The
 * XmlIgnore properties give a second route to the same fields, so nothing is written twice. Two
 * private fields hold the enumerators that the enumerator properties hand out, so callers share
 * one cursor per list rather than getting a fresh one on each read.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses {
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="ServReport", IsNullable=false)]
	public class ServReport : IPatientParent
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
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="ApprDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __ApprDate;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Status", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Status;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="CancellationCode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __CancellationCode;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Ack", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Ack;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="MsgDescr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __MsgDescr;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="ServProvId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.String __ServProvId;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Comment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.String __Comment;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="CodedComment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CVCollection __CodedCommentCollection;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(RefDoc), ElementName="RefDoc", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public RefDocCollection __RefDocCollection;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(ServReq), ElementName="ServReq", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public ServReqCollection __ServReqCollection;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Patient), ElementName="Patient", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Patient __Patient;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Animal), ElementName="Animal", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Animal __Animal;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Material), ElementName="Material", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Material __Material;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(ServProvider), ElementName="ServProvider", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public ServProvider __ServProvider;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Requester), ElementName="Requester", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Requester __Requester;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(PaymentResponsible), ElementName="PaymentResponsible", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public PaymentResponsible __PaymentResponsible;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CopyDest), ElementName="CopyDest", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CopyDestCollection __CopyDestCollection;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(RelServProv), ElementName="RelServProv", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public RelServProv __RelServProv;
		#endregion

		#region Not generated
		/// <summary>
		/// Cursor over __ServReqCollection, created on the first read of ServReqEnumerator. Being
		/// private, it is neither written nor read by XmlSerializer. Nothing in this class sets it
		/// back to null, so once created, the same object is returned for the life of the instance.
		/// </summary>
		System.Collections.IEnumerator	_servReqEnumerator;

		/// <summary>
		/// Cursor for the CopyDest items. This class never assigns it directly; it is only handed
		/// by reference to the helper in CopyDestEnumerator, which is thereby able to store an
		/// enumerator into it.
		/// </summary>
		System.Collections.IEnumerator	_copyDestEnumerator;
		#endregion

		#region Public members
		//------------------------------------------------------------
		//	CopyDestEnumerator
		//------------------------------------------------------------
		/// <summary>
		/// Retrieves the enumerator for CopyDest-elements.
		/// </summary>
		public System.Collections.IEnumerator CopyDestEnumerator
		{
			// Passing the field by ref lets CollectionHelper.GetEnumerator read and replace the
			// stored enumerator in one call. What comes back when __CopyDestCollection is null
			// depends on that helper, so do not assume it matches the null result of
			// ServReqEnumerator.
			get {return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__CopyDestCollection, ref _copyDestEnumerator);}
		}

		//------------------------------------------------------------
		//	Patient
		//------------------------------------------------------------
		/// <summary>
		/// Element Patient.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Patient patient
		{
			// Reads the same field that the Patient element is serialized from; XmlIgnore on this
			// property keeps the serializer from writing the patient a second time.
			get {return __Patient;}
			// Assigning null removes the Patient element from the next serialized output, because
			// the mapping leaves null elements out rather than marking them nil.
			set {__Patient = value;}
		}

		//------------------------------------------------------------
		//	ServReqEnumerator
		//------------------------------------------------------------
		/// <summary>
		/// Retrieves the enumerator for ServReq-elements.
		/// </summary>
		public System.Collections.IEnumerator ServReqEnumerator
		{
			// Callers must check for null before calling MoveNext and must not change the list
			// while iterating, because an ArrayList enumerator throws InvalidOperationException
			// from MoveNext once the list has been modified.
			get
			{
				// With no ServReq list, null is returned and nothing is cached, so a later read
				// made after a list is assigned still creates an enumerator.
				if (__ServReqCollection != null)
				{
					// Lazy creation: only the first read made while a list is present builds the
					// enumerator, and later reads reuse it.
					if (_servReqEnumerator == null)
					{
						_servReqEnumerator = __ServReqCollection.GetEnumerator();
					}
					// Every caller gets this one shared cursor. Example: with two ServReq items,
					// MoveNext returns true twice and then false. A later read of the property
					// returns the same spent cursor, so iteration restarts only after Reset is
					// called.
					return _servReqEnumerator;
				}
				else
				{
					return null;
				}
			}
		}

		//------------------------------------------------------------
		//	ServReq
		//------------------------------------------------------------
		/// <summary>
		/// Element ServReq.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public ServReqCollection ServReqCollection
		{
			// Exposes the serialized field without giving it a second XML mapping; assigning a new
			// list replaces the list that produces the ServReq elements.
			get {return __ServReqCollection;}
			// The cached _servReqEnumerator is not touched here, so an enumerator made before this
			// assignment still walks the list it was taken from.
			set {__ServReqCollection = value;}
		}
		#endregion
	}
}
