/*
 * Maps OpplysningerOmHjelpemidler, with repeated FasteHjelpemidler and StatusHjelpemiddel
 * elements, for XML serialization. Unlike its sibling classes, it implements no parent interface
 * and has no collection properties. The lists are set only through the public __ fields, and the
 * two Enum properties read those fields directly when calling CollectionHelper.GetEnumerator.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="OpplysningerOmHjelpemidler", IsNullable=false)]
	public class OpplysningerOmHjelpemidler
	{

		#region Document elements
		/// <summary>
		/// Each item is written as its own FasteHjelpemidler element; a null collection writes
		/// none.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.FasteHjelpemidler), ElementName="FasteHjelpemidler", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public FasteHjelpemidlerCollection __FasteHjelpemidlerCollection = null;
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.StatusHjelpemiddel), ElementName="StatusHjelpemiddel", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public StatusHjelpemiddelCollection __StatusHjelpemiddelCollection = null;
		#endregion

		#region FasteHjelpemidlerCollection
		[System.Xml.Serialization.XmlIgnore()]
		private System.Collections.IEnumerator __fasteHjelpemidlerEnum;
		/// <summary>
		/// The private enumerator is passed by ref so its state stays with this instance between
		/// reads.
		/// </summary>
		public System.Collections.IEnumerator FasteHjelpemidlerEnum { get { return CollectionHelper.GetEnumerator(__FasteHjelpemidlerCollection, ref __fasteHjelpemidlerEnum); } }

		#endregion

		#region StatusHjelpemiddelCollection
		[System.Xml.Serialization.XmlIgnore()]
		private System.Collections.IEnumerator _statusHjelpemiddelEnum;
		public System.Collections.IEnumerator StatusHjelpemiddelEnum { get { return CollectionHelper.GetEnumerator(__StatusHjelpemiddelCollection, ref _statusHjelpemiddelEnum); } }

		#endregion

	}
}
