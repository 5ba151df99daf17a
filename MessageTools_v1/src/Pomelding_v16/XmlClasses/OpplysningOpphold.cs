/*
 * Maps OpplysningOpphold, which holds one TidsfestetHendelse, for XML serialization. The public
 * field is serialized, and the XmlIgnore property exposes it through ITidsfestetHendelseParent.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="OpplysningOpphold", IsNullable=false)]
	public class OpplysningOpphold: 
		Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.ITidsfestetHendelseParent
	{

		#region Document elements
		/// <summary>
		/// No Namespace is set here, unlike the TidsfestetHendelse fields of the Melding classes,
		/// so the element takes the namespace in effect for this class when it is serialized.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.TidsfestetHendelse), ElementName="TidsfestetHendelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public TidsfestetHendelse __TidsfestetHendelse = null;
		#endregion

		#region TidsfestetHendelseParent members

		///<summary>
		///Sets and gets the TidsfestetHendelse property. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.TidsfestetHendelse TidsfestetHendelse
		{
			get
			{
				return __TidsfestetHendelse;
			} 
			set 
			{
					__TidsfestetHendelse = value;
			}
		}

		#endregion
	}
}
