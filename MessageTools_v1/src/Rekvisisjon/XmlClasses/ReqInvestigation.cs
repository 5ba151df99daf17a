/*
 * Maps the ReqInvestigation element for XmlSerializer. Single children are stored in public
 * double-underscore fields behind XmlIgnore properties, and their getters build an empty object
 * when the field is null. Investigation and AnalysedSubject children are kept in typed ArrayList
 * collections and written as repeated elements directly under ReqInvestigation, with no wrapper
 * element. The collection getters also create their collection on demand, so callers can add items
 * without assigning one first.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses{
	#region using directives

	using System.Xml.Serialization;
	using System.ComponentModel;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	#endregion

	/// <summary>
	/// Defines serialization properties for type 'ReqInvestigation'
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(ElementName="ReqInvestigation", IsNullable=false)]
	[System.Serializable()]	
	public class ReqInvestigation
	{
		#region Private fields

		[System.Xml.Serialization.XmlElement(Type=typeof(CS), ElementName="ServType", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CS __ServType;

		[System.Xml.Serialization.XmlElement(Type=typeof(CS), ElementName="Purpose", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CS __Purpose;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElement(Type=typeof(TS), ElementName="ReqDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public TS __ReqDate;

		[System.Xml.Serialization.XmlElement(Type=typeof(CS), ElementName="Priority", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CS __Priority;

		[System.Xml.Serialization.XmlElement(Type=typeof(Comment), ElementName="Comment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Comment __Comment;

		/// <summary>
		/// XmlElement on a collection field flattens it, so each item becomes its own element;
		/// three added items give three sibling Investigation elements. Items must be Investigation
		/// instances, since that is the only item type given to the serializer here.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElement(Type=typeof(Investigation), ElementName="Investigation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public InvestigationCollection __InvestigationCollection;

		[System.Xml.Serialization.XmlElement(Type=typeof(StandingInv), ElementName="StandingInv", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public StandingInv __StandingInv;

		/// <summary>
		/// Flattened like the Investigation collection, with one AnalysedSubject element per item.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElement(Type=typeof(AnalysedSubject), ElementName="AnalysedSubject", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public AnalysedSubjectCollection __AnalysedSubjectCollection;

		#endregion
	
		#region Public instance properties

		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public CS ServType
		{
			set
			{
				this.__ServType = value;
			}
			get
			{
				if (__ServType == null)
				{
					__ServType = new CS();
				}
				return __ServType;
			}
		}


		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public CS Purpose
		{
			set
			{
				this.__Purpose = value;
			}
			get
			{
				if (__Purpose == null)
				{
					__Purpose = new CS();
				}
				return __Purpose;
			}
		}


		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public TS ReqDate
		{
			set
			{
				this.__ReqDate = value;
			}
			get
			{
				if (__ReqDate == null)
				{
					__ReqDate = new TS();
				}
				return __ReqDate;
			}
		}


		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public CS Priority
		{
			set
			{
				this.__Priority = value;
			}
			get
			{
				if (__Priority == null)
				{
					__Priority = new CS();
				}
				return __Priority;
			}
		}


		/// <summary>
		/// Optional property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Comment Comment
		{
			set
			{
				this.__Comment = value;
			}
			get
			{
				if (__Comment == null)
				{
					// Comment is optional, but reading this getter creates an empty Comment and
					// therefore a Comment element in the output; test __Comment for null to see
					// whether one was supplied.
					__Comment = new Comment();
				}
				return __Comment;
			}
		}


		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public InvestigationCollection InvestigationCollection
		{
			set
			{
				this.__InvestigationCollection = value;
			}
			get
			{
				if (__InvestigationCollection == null)
				{
					// An empty collection writes no Investigation elements, so, unlike the
					// single-object getters, creating it here on read adds nothing to the output.
					__InvestigationCollection = new InvestigationCollection();
				}
				return __InvestigationCollection;
			}
		}


		/// <summary>
		/// Required property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public StandingInv StandingInv
		{
			set
			{
				this.__StandingInv = value;
			}
			get
			{
				if (__StandingInv == null)
				{
					// Reading StandingInv makes the field non-null, so a StandingInv element is
					// written from then on.
					__StandingInv = new StandingInv();
				}
				return __StandingInv;
			}
		}


		/// <summary>
		/// Optional property.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public AnalysedSubjectCollection AnalysedSubjectCollection
		{
			set
			{
				this.__AnalysedSubjectCollection = value;
			}
			get
			{
				if (__AnalysedSubjectCollection == null)
				{
					// A collection assigned through the setter is used as it is, so items added to
					// it before or after assignment are all serialized.
					__AnalysedSubjectCollection = new AnalysedSubjectCollection();
				}
				return __AnalysedSubjectCollection;
			}
		}

		#endregion
	}
}
