/*
 * Forms the report-level layer of the v16 message classes. It declares as abstract the properties
 * that a concrete report must back with its own serialized fields, and it builds enumerator
 * properties on top of them. Each enumerator property hands the collection, as returned by the
 * derived override, together with a private cached enumerator field, to
 * CollectionHelper.GetEnumerator. It inherits PomeldingBase, which applies the same scheme to
 * members common to all v16 messages.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
	/// <summary>
	/// Dette er stammen i XmlClass-datatreet for v16 av poMelding.
	/// </summary>
	public abstract class TverrfagligRapportBase : PomeldingBase, IInfoInformasjonGittCollectionParent,
		IInfoKartleggingFunksjonsnivaParent, IMedisinskfagligeOpplysningerParent, ISykepleierdokumentasjonParent, IInfoMedisinskDiagnoseCollectionParent, ISendtDokumentCollectionParent,
		IAnsvarForRapportCollectionParent, IInfoAndreViktigeOpplysningerParent, IInfoReservasjonCollectionParent
	{
		/// <summary>
		/// Holds one cached enumerator per collection, passed by ref so the helper can keep or
		/// replace it between calls. These fields are private and so are never serialized.
		/// </summary>
		private System.Collections.IEnumerator
			_infoReservasjonEnum, _infoInformasjonGittEnum, _infoMedisinskDiagnoseEnum;

		#region Egenskaper

		[ System.Xml.Serialization.XmlIgnore ]
		public System.Collections.IEnumerator InfoReservasjonEnum
		{
			get
			{
				// Calls the abstract InfoReservasjon property, so the derived class's field
				// decides what is enumerated.
				return CollectionHelper.GetEnumerator (InfoReservasjon,ref _infoReservasjonEnum);
			}
		}
		
		[ System.Xml.Serialization.XmlIgnore ]
        public abstract InfoReservasjonCollection InfoReservasjon { get; set; }
		
		[ System.Xml.Serialization.XmlIgnore ]	
		public abstract InfoAndreViktigeOpplysninger InfoAndreViktigeOpplysninger { get; set; }
		
		/// <summary>
		/// Has no XmlIgnore, but as a get-only IEnumerator it is not written by XmlSerializer.
		/// </summary>
		public System.Collections.IEnumerator InfoInformasjonGittEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator(InfoInformasjonGittCollection, ref this._infoInformasjonGittEnum);
			}
		}
		
		[ System.Xml.Serialization.XmlIgnore ]
		public abstract ArrayList InfoInformasjonGittCollection {get;set;}

		
		[ System.Xml.Serialization.XmlIgnore ]
		public abstract InfoKartleggingFunksjonsniva InfoKartleggingFunksjonsniva { get; set; }
		
		[ System.Xml.Serialization.XmlIgnore ]
		public abstract MedisinskfagligeOpplysninger MedisinskfagligeOpplysninger { get; set; }

		[ System.Xml.Serialization.XmlIgnore ]		
		public abstract Sykepleierdokumentasjon Sykepleierdokumentasjon { get; set; }
		
		[ System.Xml.Serialization.XmlIgnore ]
		public abstract System.Collections.ArrayList InfoMedisinskDiagnoseCollection {get; set;}

		[ System.Xml.Serialization.XmlIgnore ]
		public System.Collections.IEnumerator InfoMedisinskDiagnoseEnum
		{
			get
			{
				// Reads through the abstract ArrayList property, which lets each derived report
				// keep its diagnoses in its own typed collection.
				return CollectionHelper.GetEnumerator (this.InfoMedisinskDiagnoseCollection, ref this._infoMedisinskDiagnoseEnum);
			}
		}	
		#endregion
	}
}
