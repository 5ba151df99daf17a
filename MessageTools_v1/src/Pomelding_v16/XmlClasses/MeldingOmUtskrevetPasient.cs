/*
 * Maps MeldingOmUtskrevetPasient for XML serialization with three optional child elements:
 * UtskrevetTil, TidsfestetHendelse and InfoInformasjonGitt, all in the namespace given on their
 * attributes. The serializer writes only the public __ fields. TidsfestetHendelse and
 * InfoInformasjonGitt are also reachable through the ITidsfestetHendelseParent and
 * IInfoInformasjonGittParent properties, while UtskrevetTil has no property and is set only
 * through its field.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="MeldingOmUtskrevetPasient", IsNullable=false)]
	public class MeldingOmUtskrevetPasient: 
		Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.IInfoInformasjonGittParent, 
		Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.ITidsfestetHendelseParent
	{
		#region Document elements
		/// <summary>
		/// The serializer emits fields in the order reflection lists them, normally declaration
		/// order, so moving these declarations can change the element order in the output.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.UtskrevetTil), ElementName="UtskrevetTil", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public UtskrevetTil __UtskrevetTil = null;
		/// <summary>
		/// A null value leaves this element out, since IsNullable is false.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.TidsfestetHendelse), ElementName="TidsfestetHendelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public TidsfestetHendelse __TidsfestetHendelse = null;
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.InfoInformasjonGitt), ElementName="InfoInformasjonGitt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public InfoInformasjonGitt __InfoInformasjonGitt = null;
		#endregion

		#region InfoInformasjonGittParent members

		///<summary>
		///Sets and gets the InfoInformasjonGitt property. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.InfoInformasjonGitt InformasjonGitt
		{
			get
			{
				return __InfoInformasjonGitt;
			} 
			set 
			{
					// The property is named InformasjonGitt but reads and writes
					// __InfoInformasjonGitt, storing the value as given.
					__InfoInformasjonGitt = value;
			}
		}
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
