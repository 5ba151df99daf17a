/*
 * Wraps the timed event for a short-term or respite stay so XmlSerializer can write it. The
 * property and the field share one value, and null omits the element.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	/// <summary>
	/// Element som strukturerer opplysninger om hendelse og informasjon om pasientens korttidsopphold/avlastning i institusjonen
	/// </summary>
	[Serializable()]
	[XmlRoot("OpplysningOpphold", IsNullable=false)]
	public class OpplysningOpphold : ITidsfestetHendelseParent
	{
		#region Variables
		/// <summary>
		/// No Namespace is given here, unlike the same element in the admission, discharge and
		/// death messages. It is therefore written in the namespace in effect for this class's own
		/// elements.
		/// </summary>
		[XmlElement(Type=typeof(TidsfestetHendelse), ElementName="TidsfestetHendelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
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
