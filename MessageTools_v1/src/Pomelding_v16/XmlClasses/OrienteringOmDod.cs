/*
 * Maps OrienteringOmDod, which holds a single TidsfestetHendelse, for XML serialization. The
 * serializer writes the public field, and the XmlIgnore property exposes it to library code
 * through ITidsfestetHendelseParent.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="OrienteringOmDod", IsNullable=false)]
	public class OrienteringOmDod: 
		Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.ITidsfestetHendelseParent
	{

		#region Document elements
		/// <summary>
		/// Qualified with the namespace given here and left out of the output when null.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.TidsfestetHendelse), ElementName="TidsfestetHendelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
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
