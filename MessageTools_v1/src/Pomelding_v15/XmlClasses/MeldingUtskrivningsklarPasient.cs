/*
 * Holds the list of timed events for a ready-for-discharge message. The events live in one
 * collection field, whose items XmlSerializer writes as repeated TidsfestetHendelse elements. The
 * collection property reads that field and routes writes through CollectionHelper.Copy. The
 * enumerator property gives CollectionHelper the collection and a cached enumerator field.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	/// <summary>
	/// Element som strukturerer opplysninger om hendelse med informasjon om pasienten er klar for utskrivning
	/// </summary>
	[Serializable()]
	[XmlRoot("MeldingUtskrivningsklarPasient", IsNullable=false)]
	public class MeldingUtskrivningsklarPasient : ITidsfestetHendelseCollectionParent
	{
		#region Variables
		[XmlElement(Type=typeof(TidsfestetHendelse), ElementName="TidsfestetHendelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public TidsfestetHendelseCollection __TidsfestetHendelseCollection;
		#endregion Variables

		#region Enumerators implemented from interfaces
		private IEnumerator _tidsfestetHendelseEnum;
		[XmlIgnore]
		public IEnumerator TidsfestetHendelseEnum
		{
			get { return CollectionHelper.GetEnumerator(TidsfestetHendelseCollection, ref _tidsfestetHendelseEnum); }
		}
		#endregion Enumerators implemented from interfaces

		#region Properties
		[XmlIgnore]
		public TidsfestetHendelseCollection TidsfestetHendelseCollection
		{
			get { return __TidsfestetHendelseCollection; }
			// The field is not assigned here: after a set it holds whatever CollectionHelper.Copy
			// stores through the ref parameter. The getter returns null until then.
			set { CollectionHelper.Copy<TidsfestetHendelseCollection>(value, ref __TidsfestetHendelseCollection); }
		}
		#endregion Properties
	}
}
