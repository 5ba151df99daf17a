/*
 * Binds a PlannedEvent element for XmlSerializer through eleven public fields: CS codes for
 * PlanningStage, StatusOfPlan and AdviceSentTo, TS values for PlanningDate and ScheduledDate, a PQ
 * value for ExpectedDelay, four free-text strings, and a nested TransportArr object. Each maps to
 * one qualified child element, written in declaration order and skipped when null. The class has
 * no methods, so filling it consistently is left entirely to the code that builds it.
 */
#region using
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml; 
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses; 
#endregion
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
{
/// <summary>
/// XmlRoot sets the element name only when a PlannedEvent is serialized on its own as the document
/// root.
/// </summary>
[System.SerializableAttribute() , 
System.Xml.Serialization.XmlRootAttribute("PlannedEvent", IsNullable=false)]

public class PlannedEvent
	    {
		[XmlElement("PlanningStage", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __PlanningStage;
		[XmlElement("StatusOfPlan", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __StatusOfPlan;
		/// <summary>
		/// Plain string fields like PlanComment become element text. A null value omits the
		/// element, while an empty string still writes an empty PlanComment element.
		/// </summary>
		[XmlElement("PlanComment", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="PlanComment")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __PlanComment;
		/// <summary>
		/// PlanningDate and ScheduledDate are independent TS fields, and nothing here orders or
		/// compares them.
		/// </summary>
		[XmlElement("PlanningDate", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __PlanningDate;
		[XmlElement("ScheduledDate", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __ScheduledDate;
		[XmlElement("AdviceSentTo", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __AdviceSentTo;
		/// <summary>
		/// ExpectedDelay is a PQ object rather than a number, so its XML content is whatever PQ
		/// serializes to inside the ExpectedDelay element.
		/// </summary>
		[XmlElement("ExpectedDelay", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __ExpectedDelay;
		/// <summary>
		/// CommentExpDuration is free text beside ExpectedDelay, and the serializer does not link
		/// the two.
		/// </summary>
		[XmlElement("CommentExpDuration", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="CommentExpDuration")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __CommentExpDuration;
		[XmlElement("Preparation", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="Preparation")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Preparation;
		[XmlElement("Advice", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="Advice")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Advice;
		/// <summary>
		/// TransportArr nests a further object; when it is null, the whole TransportArr element is
		/// left out.
		/// </summary>
		[XmlElement("TransportArr", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.TransportArr), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.TransportArr __TransportArr;

			} // PlannedEvent
}//Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
