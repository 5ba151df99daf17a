/*
 * Wraps the timed event for a patient's admission message so XmlSerializer can write or read it.
 * The TidsfestetHendelse property and the public field share one value, and a null value leaves
 * the element out because IsNullable is false.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	/// <summary>
	/// Element som strukturerer opplysninger om hendelse med pasientens innleggelse
	/// </summary>
	[Serializable()]
	[XmlRoot("MeldingInnlagtPasient", IsNullable=false)]
	public class MeldingInnlagtPasient : ITidsfestetHendelseParent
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
