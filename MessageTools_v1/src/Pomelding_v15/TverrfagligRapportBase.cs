using System.Collections;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
	/// <summary>
	/// Abstrakt klasse for Tverrfaglig rapport. Implementerer alle nødvendige eiendommer og forventer at den arvende klasse viderefører alle disse eiendommene.
	/// </summary>
	public abstract class TverrfagligRapportBase : PomeldingBase, IInfoInformasjonGittCollectionParent, IInfoKartleggingFunksjonsnivaParent,
		IMedisinskfagligeOpplysningerParent, ISykepleierdokumentasjonParent, IInfoMedisinskDiagnoseCollectionParent, ISendtDokumentCollectionParent,
		IAnsvarForRapportCollectionParent, IInfoAndreViktigeOpplysningerParent, IInfoReservasjonCollectionParent
	{
		/// <summary>Enumerator</summary>
		// ReSharper disable InconsistentNaming
		private IEnumerator _infoReservasjonEnum;
		/// <summary>
		/// Each cached enumerator lives in its own field and is handed to CollectionHelper by ref,
		/// so the helper can keep or replace it between reads of the matching property.
		/// </summary>
		private IEnumerator _infoInformasjonGittEnum;
		private IEnumerator _infoMedisinskDiagnoseEnum;
		// ReSharper restore InconsistentNaming

		/// <summary>
		/// Les som InfoReservasjonEnum
		/// </summary>
		[XmlIgnore]
		public IEnumerator InfoReservasjonEnum
		{
			// Enumerates the abstract InfoReservasjon, so it reads whatever collection the
			// deriving class keeps behind that property.
			get { return CollectionHelper.GetEnumerator(InfoReservasjon, ref _infoReservasjonEnum); }
		}

		/// <summary>
		/// Les som InfoInformasjonGittEnum
		/// </summary>
		public IEnumerator InfoInformasjonGittEnum
		{
			// Goes through the abstract InfoInformasjonGittCollection, so it follows the deriving
			// class's backing field.
			get { return CollectionHelper.GetEnumerator(InfoInformasjonGittCollection, ref _infoInformasjonGittEnum); }
		}

		/// <summary>
		/// Les som InfoMedisinskDiagnoseEnum
		/// </summary>
		[XmlIgnore]
		public IEnumerator InfoMedisinskDiagnoseEnum
		{
			// Shares the pattern above: the enumerator cached in _infoMedisinskDiagnoseEnum is
			// tied to InfoMedisinskDiagnoseCollection.
			get { return CollectionHelper.GetEnumerator(InfoMedisinskDiagnoseCollection, ref _infoMedisinskDiagnoseEnum); }
		}

		/// <summary>
		/// InfoReservasjon
		/// </summary>
		[XmlIgnore]
		public abstract InfoReservasjonCollection InfoReservasjon { get; set; }

		/// <summary>
		/// InfoAndreViktigeOpplysninger
		/// </summary>
		[XmlIgnore]
		public abstract InfoAndreViktigeOpplysninger InfoAndreViktigeOpplysninger { get; set; }

		/// <summary>
		/// InfoInformasjonGittCollection
		/// </summary>
		[XmlIgnore]
		public abstract ArrayList InfoInformasjonGittCollection { get; set; }

		/// <summary>
		/// InfoKartleggingFunksjonsniva
		/// </summary>
		[XmlIgnore]
		public abstract InfoKartleggingFunksjonsniva InfoKartleggingFunksjonsniva { get; set; }

		/// <summary>
		/// MedisinskfagligeOpplysninger
		/// </summary>
		[XmlIgnore]
		public abstract MedisinskfagligeOpplysninger MedisinskfagligeOpplysninger { get; set; }

		/// <summary>
		/// Sykepleierdokumentasjon
		/// </summary>
		[XmlIgnore]
		public abstract Sykepleierdokumentasjon Sykepleierdokumentasjon { get; set; }

		/// <summary>
		/// InfoMedisinskDiagnoseCollection
		/// </summary>
		[XmlIgnore]
		public abstract ArrayList InfoMedisinskDiagnoseCollection { get; set; }
	}
}
