/*
 * Holds one ServReq element of an Epikrise message: a service type code, issue and receipt
 * timestamps, three text fields, and repeated ReasonAsText and Diagnosis elements. The repeated
 * elements live in typed collections, each reachable through a plain property and through an
 * enumerator obtained via CollectionHelper. No field has an initializer, so every field, including
 * both lists, starts null until it is assigned or filled by deserialization.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.Collections;
using System.Xml;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	#region ServReq class

    #pragma warning disable CS0108

    [Serializable]
    [XmlRootAttribute( ElementName="ServReq",IsNullable=false)]
    public class ServReq
    {
	[XmlElement( Type = typeof(Messages.Kith.XmlClasses.CS), ElementName="ServType",Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public Messages.Kith.XmlClasses.CS __ServType; 
	[XmlElement( Type = typeof(Messages.Kith.XmlClasses.TS), ElementName="IssueDate",Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public Messages.Kith.XmlClasses.TS __IssueDate; 
	[XmlElement( Type = typeof(Messages.Kith.XmlClasses.TS), ElementName="ReceiptDate",Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public Messages.Kith.XmlClasses.TS __ReceiptDate; 
	[XmlElement( ElementName="ReqComment",Form = XmlSchemaForm.Qualified, DataType="string", IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public string __ReqComment; 
	[XmlElement( ElementName="MsgDescr",Form = XmlSchemaForm.Qualified, DataType="string", IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public string __MsgDescr; 
	[XmlElement( ElementName="Id",Form = XmlSchemaForm.Qualified, DataType="string", IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public string __Id; 
	/// <summary>
	/// XmlElement with Type = ReasonAsText on a collection writes each item as its own ReasonAsText
	/// element directly under ServReq, with no wrapping element. A null or empty list writes none.
	/// </summary>
	[XmlElement( Type = typeof(ReasonAsText), ElementName="ReasonAsText",Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public ReasonAsTextCollection __ReasonAsTextCollection;
	[XmlElement( Type = typeof(Diagnosis), ElementName="Diagnosis",Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public DiagnosisCollection __DiagnosisCollection;

	[XmlIgnore]
	public ReasonAsTextCollection ReasonAsTextCollection
	{
		get{ return __ReasonAsTextCollection; }
		set{ __ReasonAsTextCollection = value; }
	}
	/// <summary>
	/// Cache slot passed by ref to CollectionHelper.GetEnumerator, so the helper can store an
	/// enumerator here and hand it back on later reads.
	/// </summary>
	private IEnumerator _reasonAsTextEnum;
	[XmlIgnore]
	public IEnumerator ReasonAsTextEnumerator
	{
		get{ return CollectionHelper.GetEnumerator( ReasonAsTextCollection, ref _reasonAsTextEnum );}
	}

	[XmlIgnore]
	public DiagnosisCollection DiagnosisCollection
	{
		get{ return __DiagnosisCollection; }
		set{ __DiagnosisCollection = value; }
	}
	/// <summary>
	/// Same kind of cache slot, used for the Diagnosis list.
	/// </summary>
	private IEnumerator _diagnosisEnum;
	[XmlIgnore]
	public IEnumerator DiagnosisEnumerator
	{
		get{ return CollectionHelper.GetEnumerator( DiagnosisCollection, ref _diagnosisEnum );}
	}




    }

    #pragma warning restore CS0108

    #endregion
}
