/*
 * Maps one Journaltekst element, which XmlSerializer reads and writes: a coded heading as a CV,
 * plus note and remark text.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Security;
using System.Security.Permissions;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses
{
	[Serializable]
	[XmlRoot(ElementName="Journaltekst", IsNullable = false)]
	public class Journaltekst
	{
	
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="Overskriftskode", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Overskriftskode;
	
		/// <summary>
		/// IsNullable=false means a null value omits the element rather than writing it with
		/// xsi:nil.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName="Notat", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public string __Notat;
	
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName="Merknad", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
		public string __Merknad;
	}
}
