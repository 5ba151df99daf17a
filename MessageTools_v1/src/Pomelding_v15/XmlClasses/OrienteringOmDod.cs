/*
 * Wraps the timed event of a death notice for XmlSerializer. The property and the public field
 * share one value, and the element is placed in the PO component namespace. A null value leaves
 * the element out, since IsNullable is false.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	/// <summary>
	/// Element som skal brukes ved orienteringer om dødsfall
	/// </summary>
	[Serializable()]
	[XmlRoot("OrienteringOmDod", IsNullable=false)]
	public class OrienteringOmDod : ITidsfestetHendelseParent
	{
		#region Variables
		[XmlElement(Type=typeof(TidsfestetHendelse), ElementName="TidsfestetHendelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public TidsfestetHendelse __TidsfestetHendelse;
		#endregion Variables

		#region Properties
		[XmlIgnore]
		public TidsfestetHendelse TidsfestetHendelse
		{
			get { return __TidsfestetHendelse; }
			set { __TidsfestetHendelse = value; }
		}
		#endregion Properties
	}
}
