/*
 * Forms the root of the v16 message class hierarchy. It declares abstract properties for sending
 * information, patient details and several collections that every concrete v16 message must
 * implement, plus enumerator properties built on them. The collections are ArrayList-typed, so
 * derived classes can return their own typed collections through one shared signature. Each
 * enumerator property passes the derived class's collection and a private cached enumerator to
 * CollectionHelper.GetEnumerator. The TilknyttetEnhet enumerator is instead left abstract for
 * derived classes to supply.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{	
	/// <summary>
	/// Dette er en basisklasse som inneholder felles properties for alle v16 meldingene
	/// </summary>
	//OBS! disse propertiene må (dessverre) eksponeres som ArrayLists på grunn av delegering (hvis ikke får du runtime-fail)
	public abstract class PomeldingBase : ConvertToTypeBase , IInformasjonOmForsendelsenParent,
		ITilleggsopplysningPasientParent, IParorendeForesattCollectionParent,
		IKontaktpersonHelsepersonellCollectionParent,IAnsvarForRapportCollectionParent,
		ISendtDokumentCollectionParent, ITilknyttetEnhetCollectionParent		
	{
		/// <summary>
		/// Holds cached enumerators, one per collection, passed by ref so the helper can reuse or
		/// replace them across calls. As private fields they are not serialized.
		/// </summary>
		private IEnumerator _kontaktpersonHelsepersonellEnum,_parorendeForesattEnum, _ansvarForRapportEnum,_sendDokumentEnum;
						
		[ System.Xml.Serialization.XmlIgnore ]
		public abstract ArrayList KontaktpersonHelsepersonellCollection {get; set;}

		[ System.Xml.Serialization.XmlIgnore ]
		public IEnumerator KontaktpersonHelsepersonellCollectionEnum
		{
			get
			{
				// Calls the abstract property, so the enumerator always reflects the derived
				// class's current field rather than a copy held here.
				return CollectionHelper.GetEnumerator (this.KontaktpersonHelsepersonellCollection, ref this._kontaktpersonHelsepersonellEnum);
			}
		}

		[ System.Xml.Serialization.XmlIgnore ]
		public abstract ArrayList AnsvarForRapportCollection{ get; set;}
		
		[ System.Xml.Serialization.XmlIgnore ]
		public IEnumerator AnsvarForRapportCollectionEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator (this.AnsvarForRapportCollection, ref this._ansvarForRapportEnum);
			}
		}
				
		[ System.Xml.Serialization.XmlIgnore ]
		public IEnumerator SendDokumentCollectionEnum
		{
			get
			{
				// Relies on the SendDokument spelling, which derived classes must override under
				// exactly that name.
				return CollectionHelper.GetEnumerator (SendDokumentCollection, ref _sendDokumentEnum);
			}
		}

		[ System.Xml.Serialization.XmlIgnore ]
		public abstract ArrayList SendDokumentCollection {get; set;}

		[ System.Xml.Serialization.XmlIgnore ]
		public abstract ArrayList ParorendeForesattCollection {get; set;}
				
		[ System.Xml.Serialization.XmlIgnore ]
		public IEnumerator ParorendeForesattCollectionEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator (this.ParorendeForesattCollection, ref this._parorendeForesattEnum);
			}
		}		
		
		[ System.Xml.Serialization.XmlIgnore ]
		public abstract InformasjonOmForsendelsen InformasjonOmForsendelsen {get; set;}

		[ System.Xml.Serialization.XmlIgnore ]
		public abstract TilleggsopplysningPasient TilleggsopplysningPasient {get; set;}
				
		/// <summary>
		/// Unlike the other enumerators in this class, this one is abstract, so each derived class
		/// must supply its own implementation and any cached state it needs.
		/// </summary>
		[ System.Xml.Serialization.XmlIgnore ]
		public abstract System.Collections.IEnumerator TilknyttetEnhetEnum{ get;}
		
		/// <summary>
		/// Typed as the concrete TilknyttetEnhetCollection rather than ArrayList, so overrides must
		/// return and accept that exact type.
		/// </summary>
		[ System.Xml.Serialization.XmlIgnore ]
		public abstract TilknyttetEnhetCollection TilknyttetEnhetCollection {get; set;}		
	}
}
