/*
 * Maps MeldingUtskrivningsklarPasient, which carries a list of TidsfestetHendelse items, for XML
 * serialization. The serializer writes the collection field. The TidsfestetHendelseCollection
 * property exposes that field through ITidsfestetHendelseCollectionParent, and
 * TidsfestetHendelseEnum iterates it via CollectionHelper with a cached enumerator kept on the
 * instance.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="MeldingUtskrivningsklarPasient", IsNullable=false)]
	public class MeldingUtskrivningsklarPasient: 
		Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.ITidsfestetHendelseCollectionParent
	{

		#region Document elements
		/// <summary>
		/// Each item becomes its own TidsfestetHendelse element with no wrapper; a null collection
		/// writes none.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.TidsfestetHendelse), ElementName="TidsfestetHendelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public TidsfestetHendelseCollection __TidsfestetHendelseCollection = null;
		#endregion

		#region TidsfestetHendelseCollection
		[System.Xml.Serialization.XmlIgnore()]
		private System.Collections.IEnumerator _tidsfestetHendelseEnum;
		/// <summary>
		/// The cached enumerator is passed by ref, so successive reads can share the iteration
		/// state held in _tidsfestetHendelseEnum.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.IEnumerator TidsfestetHendelseEnum { get { return CollectionHelper.GetEnumerator(this.TidsfestetHendelseCollection, ref _tidsfestetHendelseEnum); } }

		#endregion

		#region TidsfestetHendelseCollectionParent members

		///<summary>
		///Sets and gets the collection of TidsfestetHendelseCollection. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public TidsfestetHendelseCollection TidsfestetHendelseCollection
		{
			get 
			{
				return __TidsfestetHendelseCollection;
			} 
			set
			{ 
				// Setting goes through CollectionHelper.Copy with the field passed by ref instead
				// of plain assignment.
				CollectionHelper.Copy(value, ref __TidsfestetHendelseCollection);
			}
		}
		#endregion
	}
}
