/*
 * Maps the AppRec XML element onto public fields that XmlSerializer reads and writes, with nested
 * Sender, Receiver and OriginalMsgId objects and repeated Error elements written straight under
 * AppRec with no wrapper. The base class lets a filled AppRec be copied field by field into
 * another type. GenDate is written only while __GenDateSpecified is true. The constructor fills in
 * a date but leaves the flag false, so the date is left out of the output until it is assigned
 * through the GenDate property or the flag is set.
 */
using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.XmlClasses
{
	///<remarks/>
	[Serializable]
	[XmlRootAttribute("AppRec", IsNullable=false,ElementName="AppRec")]
	public class AppRec:ConvertToTypeBase
	{
		///<remarks/>
		[XmlElement(ElementName="MsgType", Form=XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __MsgType;

		///<remarks/>
		[XmlElement(ElementName="MIGversion", Form=XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public string __MIGversion;

		///<remarks/>
		[XmlElement(ElementName="SoftwareName", Form=XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public string __SoftwareName;

		///<remarks/>
		[XmlElement(ElementName="SoftwareVersion", Form=XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public string __SoftwareVersion;

		///<remarks/>
		[XmlElement(ElementName="GenDate", Form=XmlSchemaForm.Qualified, DataType="dateTime")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public System.DateTime __GenDate;

		///<remarks/>
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public bool __GenDateSpecified;

		///<remarks/>
		[XmlElement(ElementName="Id", Form=XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public string __Id;

		///<remarks/>
		[XmlElement(ElementName="Sender", Form=XmlSchemaForm.Qualified, Type=typeof(Sender))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public Sender __Sender;

		///<remarks/>
		[XmlElement(ElementName="Receiver", Form=XmlSchemaForm.Qualified, Type=typeof(Receiver))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public Receiver __Receiver;

		///<remarks/>
		[XmlElement(ElementName="Status", Form=XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Status;

		///<remarks/>
		[XmlElement(ElementName="Error", Form=XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public CVCollection __ErrorCollection;

		///<remarks/>
		[XmlElement(ElementName="OriginalMsgId", Form=XmlSchemaForm.Qualified, Type=typeof(OriginalMsgId))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public OriginalMsgId __OriginalMsgId;

		/// <summary>
		/// XmlIgnore means the serializer sees only __GenDate. Setting the date through this
		/// property keeps the value and its flag in step, while writing __GenDate directly leaves
		/// the flag as it was.
		/// </summary>
		[XmlIgnore]
		public DateTime GenDate
		{
			get { return __GenDate; }
			set 
			{
				__GenDate = value;
				// While this stays false XmlSerializer omits GenDate from the output. Reading a
				// message that contains GenDate sets it to true.
				__GenDateSpecified = true;
			}
		}

		public AppRec()
		{
			// This is local time, not UTC. A new AppRec holds the moment it was built, yet
			// serializes with no GenDate element until the property is assigned.
			this.__GenDate = DateTime.Now;
		}
	}
}
