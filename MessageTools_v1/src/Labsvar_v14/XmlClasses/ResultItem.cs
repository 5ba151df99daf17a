/*
 * Carries one result line of the lab message as fields bound to XmlSerializer. These cover
 * alternative result forms (text, interval, date, numeric), coded service type and statuses,
 * several timestamps, comment and identifier strings, and repeating lists of reference intervals,
 * investigations, related providers, structured info and nested result items. Three of those lists
 * get an [XmlIgnore] property over the serialized field and a lazily created enumerator cached in
 * a private field, so every caller of one enumerator property gets the same cursor. Because a
 * ResultItem list sits inside ResultItem, result items can form a tree of any depth.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using System;
    using System.Collections;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	[System.Serializable]
	[System.Xml.Serialization.XmlRootAttribute(IsNullable=false, ElementName="ResultItem")]
	public class ResultItem : IResultItemCollectionParent
    {	
		/// <summary>
		/// Each cache stays null until its enumerator property is first read while the matching
		/// collection is non-null.
		/// </summary>
		private IEnumerator _refIntervalEnumerator;
		
		private IEnumerator _investigationEnumerator;
		
		private IEnumerator _resultItemEnumerator;
		
		/// <summary>
		/// The four result forms are independent fields. The code does not require exactly one of
		/// them, so any mix of them, or none, is serialized as it stands.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("TextResult", IsNullable=false, Type=typeof(TextResult), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public TextResult __TextResult;
		
		[System.Xml.Serialization.XmlElementAttribute("Interval", IsNullable=false, Type=typeof(Interval), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Interval __Interval;
		
		[System.Xml.Serialization.XmlElementAttribute("DateResult", IsNullable=false, Type=typeof(DateResult), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public DateResult __DateResult;
		
		[System.Xml.Serialization.XmlElementAttribute("NumResult", IsNullable=false, Type=typeof(NumResult), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public NumResult __NumResult;
		
		[System.Xml.Serialization.XmlElementAttribute("ServType", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CS __ServType;
		
		/// <summary>
		/// RefInterval elements repeat directly under ResultItem without a wrapper element; this is
		/// the field the serializer fills on read and writes out.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("RefInterval", IsNullable=false, Type=typeof(RefInterval), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public RefIntervalCollection __RefIntervalCollection;

		/// <summary>
		/// Getter and setter go straight to __RefIntervalCollection; the setter does not touch
		/// _refIntervalEnumerator, so an enumerator already handed out keeps walking the earlier
		/// collection.
		/// </summary>
		[XmlIgnore]
		public RefIntervalCollection RefIntervalCollection {
			get { return __RefIntervalCollection; }
			set { __RefIntervalCollection = value; }
		}

		/// <summary>
		/// Returns null if the collection field is null. Otherwise the first read calls
		/// GetEnumerator and later reads return that same object, so a loop that stopped early
		/// leaves the next caller partway through the sequence.
		/// </summary>
		[XmlIgnore]
		public System.Collections.IEnumerator RefIntervalEnumerator
		{
			get
			{
				if (__RefIntervalCollection == null)
					return null;

				if (_refIntervalEnumerator == null)
					_refIntervalEnumerator = __RefIntervalCollection.GetEnumerator();

				return _refIntervalEnumerator;
			}	
		}
		
		/// <summary>
		/// The items are Investigation objects, each with its own Id and Spec lists and a comment,
		/// written as repeated Investigation elements.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Investigation", IsNullable=false, Type=typeof(Investigation), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public InvestigationCollection __InvestigationCollection;

		[XmlIgnore]
		public InvestigationCollection InvestigationCollection {
			get { return __InvestigationCollection; }
			set { __InvestigationCollection = value; }
		}

		/// <summary>
		/// Follows the same caching rule as RefIntervalEnumerator, applied to the investigation
		/// list.
		/// </summary>
		[XmlIgnore]
		public System.Collections.IEnumerator InvestigationEnumerator
		{
			get
			{
				if (__InvestigationCollection == null)
					return null;

				if (_investigationEnumerator == null)
					_investigationEnumerator = __InvestigationCollection.GetEnumerator();

				return _investigationEnumerator;
			}	
		}
		
		/// <summary>
		/// InvDate is a single TS timestamp element, omitted when null.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("InvDate", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __InvDate;
		
		/// <summary>
		/// With no DataType given, the comment is written as plain element text; an empty string
		/// still produces an element, and only null leaves it out.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Comment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Comment;
		
		[System.Xml.Serialization.XmlElementAttribute("DevResultInd", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CS __DevResultInd;
		
		/// <summary>
		/// IdResultItem and RefIdResultItem are plain strings; nothing in this class checks that a
		/// referenced id exists anywhere in the message.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("IdResultItem", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __IdResultItem;
		
		[System.Xml.Serialization.XmlElementAttribute("RefIdResultItem", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __RefIdResultItem;
		
		[System.Xml.Serialization.XmlElementAttribute("StatusInvestigation", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CS __StatusInvestigation;
		
		/// <summary>
		/// Each of these timestamps is an optional TS element and is written only when its field is
		/// non-null.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("StatusChangeDate", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __StatusChangeDate;
		
		[System.Xml.Serialization.XmlElementAttribute("DescrDate", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __DescrDate;
		
		[System.Xml.Serialization.XmlElementAttribute("CounterSignDate", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __CounterSignDate;
		
		[System.Xml.Serialization.XmlElementAttribute("MedicalValidationDate", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __MedicalValidationDate;
		
		/// <summary>
		/// Type=typeof(string) means the collection holds strings, each written as its own
		/// RefAnalysedSubject element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("RefAnalysedSubject", IsNullable=false, Type=typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public RefAnalysedSubjectCollection __RefAnalysedSubjectCollection;
		
		[System.Xml.Serialization.XmlElementAttribute("Accredited", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.BL), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.BL __Accredited;
		
		/// <summary>
		/// The RelServProv and StructuredInfo lists are exposed only as these public fields, with
		/// no property or enumerator of their own.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("RelServProv", IsNullable=false, Type=typeof(RelServProv), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public RelServProvCollection __RelServProvCollection;
		
		[System.Xml.Serialization.XmlElementAttribute("DiagComment", IsNullable=false, Type=typeof(DiagComment), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public DiagComment __DiagComment;
		
		[System.Xml.Serialization.XmlElementAttribute("StructuredInfo", IsNullable=false, Type=typeof(StructuredInfo), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public StructuredInfoCollection __StructuredInfoCollection;
		
		/// <summary>
		/// A ResultItem list inside ResultItem lets results nest to any depth; serialization
		/// recurses through each level until it meets a null or empty collection.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ResultItem", IsNullable=false, Type=typeof(ResultItem), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public ResultItemCollection __ResultItemCollection;

		[XmlIgnore]
		public ResultItemCollection ResultItemCollection {
			get { return __ResultItemCollection; }
			set { __ResultItemCollection = value; }
		}

		/// <summary>
		/// Applies the same cached-enumerator rule to child result items: one shared cursor per
		/// ResultItem instance, created on the first read.
		/// </summary>
		[XmlIgnore]
		public System.Collections.IEnumerator ResultItemEnumerator
		{
			get
			{
				if (__ResultItemCollection == null)
					return null;

				if (_resultItemEnumerator == null)
					_resultItemEnumerator = __ResultItemCollection.GetEnumerator();

				return _resultItemEnumerator;
			}	
		}
	}
}
