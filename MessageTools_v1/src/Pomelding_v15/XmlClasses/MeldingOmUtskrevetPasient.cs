/*
 * Carries the XML for a discharged-patient message: where the patient was discharged to, the timed
 * event and the information given. All three are public fields placed in the PO component
 * namespace. Nothing is created lazily, so any field left null is simply omitted from the output.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	/// <summary>
	/// Element som strukturerer opplysninger om hendelse med informasjon om utskrevet pasient
	/// </summary>
	[Serializable()]
	[XmlRoot("MeldingOmUtskrevetPasient", IsNullable=false)]
	public class MeldingOmUtskrevetPasient : IInfoInformasjonGittParent, ITidsfestetHendelseParent
	{
		#region Variables
		/// <summary>
		/// No property wraps this element, so code sets or reads it through the public field.
		/// </summary>
		[XmlElement(Type=typeof(UtskrevetTil), ElementName="UtskrevetTil", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public UtskrevetTil __UtskrevetTil;
		[XmlElement(Type=typeof(TidsfestetHendelse), ElementName="TidsfestetHendelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public TidsfestetHendelse __TidsfestetHendelse;
		[XmlElement(Type=typeof(InfoInformasjonGitt), ElementName="InfoInformasjonGitt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public InfoInformasjonGitt __InfoInformasjonGitt;
		#endregion Variables

		#region Properties
		/// <summary>
		/// Exposed under the name InformasjonGitt, although the field and element are
		/// InfoInformasjonGitt. The getter returns null when nothing has been set.
		/// </summary>
		[XmlIgnore]
		public InfoInformasjonGitt InformasjonGitt
		{
			get { return __InfoInformasjonGitt; }
			set { __InfoInformasjonGitt = value; }
		}
		[XmlIgnore]
		public TidsfestetHendelse TidsfestetHendelse
		{
			get { return __TidsfestetHendelse; }
			set { __TidsfestetHendelse = value; }
		}
		#endregion Properties
	}
}
