using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses {
	///<summary>
	///<para>Warning! DO NOT CHANGE THIS FILE</para>
	///<para>Format: 3.0</para>
	///<para>Generated: 17.11.2011 10:51:12</para>
	///<para>Parameters: LanguageSyntax=CS, NameSpaceId=Rekvisisjon, RootClass=Message, AdjustForCrossVersionMerge=True, Sort=False, NullableTypes=False, EnumTruncated=False</para>
	///</summary>
	[Serializable()]
	[XmlRootAttribute(ElementName="Message", IsNullable=false)]
	public class Message : ConvertToTypeBase {
		#region ===== Properties =====

		/// <summary>
		/// <para>Corresponds to XML Element: 'Type' with MaxOccurs = 1, MinOccurs = 1 (Required)</para>
		/// <para>No documentation available</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(typeof(CS), ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __Type; 

		/// <summary>
		/// The serializer reads and writes __Type directly, so this wrapper is ignored to avoid
		/// emitting the element twice.
		/// </summary>
		[XmlIgnoreAttribute()]
		public CS Type {
			// Reading creates an empty CS when none is set, so a mere read makes the element
			// appear on the next serialization even if nothing was assigned.
			get { if(__Type==null) { __Type=new CS(); } return __Type; }
			set { __Type=value; }
		}

		/// <summary>
		/// <para>Corresponds to XML Element: 'MsgVersion' with MaxOccurs = 1, MinOccurs = 1 (Required)</para>
		/// <para>Specifies the message version number [REK]</para>
		/// </summary>
		[XmlElementAttribute(ElementName="MsgVersion", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __MsgVersion; 

		/// <summary>
		/// String members have no lazy creation: an unset MsgVersion stays null and the required
		/// element is then left out of the output.
		/// </summary>
		[XmlIgnoreAttribute()]
		public string MsgVersion {
			get { return __MsgVersion; }
			set { __MsgVersion=value; }
		}

		/// <summary>
		/// <para>Corresponds to XML Element: 'MIGversion' with MaxOccurs = 1, MinOccurs = 0 (Optional)</para>
		/// <para>Specifies the Msg version number [REK]</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(ElementName="MIGversion", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __MIGversion; 

		/// <summary>
		/// MIGversion is optional in the schema, so null here simply omits the element.
		/// </summary>
		[XmlIgnoreAttribute()]
		public string MIGversion {
			get { return __MIGversion; }
			set { __MIGversion=value; }
		}

		/// <summary>
		/// <para>Corresponds to XML Element: 'GenDate' with MaxOccurs = 1, MinOccurs = 1 (Required)</para>
		/// <para> [REK] </para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(typeof(TS), ElementName="GenDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public TS __GenDate; 

		[XmlIgnoreAttribute()]
		public TS GenDate {
			// Like Type, reading GenDate creates an empty TS, so callers that only check for a
			// value still cause an element to be written.
			get { if(__GenDate==null) { __GenDate=new TS(); } return __GenDate; }
			set { __GenDate=value; }
		}

		/// <summary>
		/// <para>Corresponds to XML Element: 'MsgId' with MaxOccurs = 1, MinOccurs = 1 (Required)</para>
		/// <para> [REK] </para>
		/// </summary>
		[XmlElementAttribute(ElementName="MsgId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __MsgId; 

		[XmlIgnoreAttribute()]
		public string MsgId {
			get { return __MsgId; }
			set { __MsgId=value; }
		}

		/// <summary>
		/// <para>Corresponds to XML Element: 'Status' with MaxOccurs = 1, MinOccurs = 1 (Required)</para>
		/// <para> [REK] </para>
		/// <para>* One or more X50 2.1 prescriptions are waiting for prescriber signature.
		/// </para>
		/// <para>* The document is sent for informational purposes only. The document must not be used as a prescription.
		/// Lists the prescription status.</para>
		/// </summary>
		[XmlElementAttribute(typeof(CS), ElementName="Status", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CS __Status; 

		[XmlIgnoreAttribute()]
		public CS Status {
			// Reading Status creates an empty CS; check __Status directly when absence must be
			// preserved.
			get { if(__Status==null) { __Status=new CS(); } return __Status; }
			set { __Status=value; }
		}

		/// <summary>
		/// <para>Corresponds to XML Element: 'ServReq' with MaxOccurs = 1, MinOccurs = 1 (Required)</para>
		/// <para>Basic service request element containing central information in a request.</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(typeof(ServReq), ElementName="ServReq", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public ServReq __ServReq; 

		[XmlIgnoreAttribute()]
		public ServReq ServReq {
			// Reading ServReq creates an empty one, so navigating into it to set nested values
			// needs no prior assignment.
			get { if(__ServReq==null) { __ServReq=new ServReq(); } return __ServReq; }
			set { __ServReq=value; }
		}


		#endregion ===== Properties =====

		#region ===== Constructors =====

		/// <summary>
		/// The parameterless constructor is required by XmlSerializer and leaves every member null
		/// until first access.
		/// </summary>
		public Message() {
		}

		#endregion ===== Constructors =====
	}
}
