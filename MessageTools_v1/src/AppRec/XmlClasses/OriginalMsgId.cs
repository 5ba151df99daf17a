/*
 * Maps the OriginalMsgId element onto MsgType, IssueDate and Id. IssueDate is written only while
 * __IssueDateSpecified is true, and the IssueDate property keeps that flag in step with the value.
 */
using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.XmlClasses
{
	///<remarks/>
	[Serializable]
	[XmlRootAttribute("OriginalMsgId", IsNullable=false,ElementName="OriginalMsgId")]
	public class OriginalMsgId
	{
		///<remarks/>
		[XmlElement(ElementName="MsgType", Form=XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __MsgType;

		///<remarks/>
		[XmlElement(ElementName="IssueDate", Form=XmlSchemaForm.Qualified, DataType="dateTime")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public System.DateTime __IssueDate;

		///<remarks/>
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public bool __IssueDateSpecified;

		///<remarks/>
		[XmlElement(ElementName="Id", Form=XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public string __Id;

		[XmlIgnore]
		public DateTime IssueDate
		{
			get { return __IssueDate; }
			set 
			{
				__IssueDate = value;
				// Assigning __IssueDate directly leaves the flag false, and the date is dropped
				// from the output.
				__IssueDateSpecified = true;
			}
		}

		public OriginalMsgId()
		{
			// The default is local time with the flag still false, so a new instance serializes
			// without IssueDate until the property is assigned.
			this.__IssueDate = DateTime.Now;
		}
	}
}
