/*
 * Declares an abstract layer between PomeldingBase and concrete message classes. It adds accessors
 * for reservations, information given, other important information, function-level mapping,
 * medical and nursing data and diagnoses, plus enumerator properties over three of those lists.
 * Subclasses supply the storage by overriding the abstract accessors. Each enumerator property
 * reads the overridden list and passes it, with its own private cache field, to
 * CollectionHelper.GetEnumerator.
 */
#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14 {

    using System.Xml.Serialization;
    using System.Collections;

    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

    // -----------------------------------------------------------------
    // This is strictly an xml extension for xmlClasses
    // Do not alter other than in declaration changes
    // -----------------------------------------------------------------
    /// <summary>
    /// Typed versjon av den generiske OverfoeringTverrfagligRapport som inneholder 
    /// kjernemeldingen for TverrfagligRapport
    /// </summary>
    public abstract class TverrfagligRapportBase : PomeldingBase, IInfoInformasjonGittCollectionParent, IInfoKartleggingFunksjonsnivaParent, IMedisinskfagligeOpplysningerParent, ISykepleierdokumentasjonParent, IInfoMedisinskDiagnoseCollectionParent, ISendtDokumentCollectionParent, IAnsvarForRapportCollectionParent, IInfoAndreViktigeOpplysningerParent, IInfoReservasjonCollectionParent
    {
        /// <summary>
        /// Each list has its own enumerator cache. The cache is passed by ref, so CollectionHelper
        /// can keep state on this instance between calls, and enumerating one list does not touch
        /// another list's cache.
        /// </summary>
        private System.Collections.IEnumerator _infoReservasjonEnum;
        private System.Collections.IEnumerator _infoInformasjonGittEnum;
        private System.Collections.IEnumerator _infoMedisinskDiagnoseEnum;

        #region Properties

        /// <summary>
        /// XmlIgnore keeps XmlSerializer from treating these accessors as elements. The XML shape
        /// comes from the fields a subclass declares behind its overrides.
        /// </summary>
        [XmlIgnore]
        public abstract ArrayList InfoReservasjon { get; set; }

        [XmlIgnore]
        public abstract InfoAndreViktigeOpplysninger InfoAndreViktigeOpplysninger { get; set; }

        [XmlIgnore]
        public abstract ArrayList InfoInformasjonGittCollection { get; set; }

        [XmlIgnore]
        public abstract InfoKartleggingFunksjonsniva InfoKartleggingFunksjonsniva { get; set; }

        [XmlIgnore]
        public abstract MedisinskfagligeOpplysninger MedisinskfagligeOpplysninger { get; set; }

        [XmlIgnore]
        public abstract Sykepleierdokumentasjon Sykepleierdokumentasjon { get; set; }

        [XmlIgnore]
        public abstract System.Collections.ArrayList InfoMedisinskDiagnoseCollection { get; set; }

        #endregion

        [XmlIgnore]
        public IEnumerator InfoReservasjonEnum
        {
            get
            {
                // The current InfoReservasjon is read through the subclass override on every call.
                // Whether a fresh enumerator is made or the cached one is reused is left to
                // CollectionHelper.
                return CollectionHelper.GetEnumerator(this.InfoReservasjon, ref _infoReservasjonEnum);
            }
        }

        public IEnumerator InfoInformasjonGittEnum
        {
            get
            {
                return CollectionHelper.GetEnumerator(InfoInformasjonGittCollection, ref this._infoInformasjonGittEnum);
            }
        }

        [XmlIgnore]
        public IEnumerator InfoMedisinskDiagnoseEnum
        {
            get
            {
                return CollectionHelper.GetEnumerator(InfoMedisinskDiagnoseCollection, ref this._infoMedisinskDiagnoseEnum);
            }
        }
    }
}
