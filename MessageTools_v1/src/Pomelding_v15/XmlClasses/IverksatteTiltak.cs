/*
 * Wraps a single Tiltaksbeskrivelse element for XML serialization, stored in a public field and
 * reached through a property.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute("IverksatteTiltak", IsNullable=false)]
	public class IverksatteTiltak : ITiltaksbeskrivelseParent
	{
		/// <summary>
		/// Tiltaksbeskrivelse.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(Tiltaksbeskrivelse), ElementName="Tiltaksbeskrivelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Tiltaksbeskrivelse __Tiltaksbeskrivelse;

        /// <summary>
        /// Tiltaksbeskrivelse.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Tiltaksbeskrivelse Tiltaksbeskrivelse
		{
			get
			{
				// No empty Tiltaksbeskrivelse is created here, so null comes back when unset and
				// reading adds nothing; a null field is left out of the XML.
				return __Tiltaksbeskrivelse;
			}
			
			set
			{
				__Tiltaksbeskrivelse = value;
			}
		}



	}
}
