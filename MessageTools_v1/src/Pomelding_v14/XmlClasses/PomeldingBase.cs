/*
 * Forms the common root of the message classes. It declares six abstract accessors: shipment
 * information, extra patient information, and four lists covering relatives, health-personnel
 * contacts, report responsibility and sent documents. It adds one enumerator property per list.
 * Concrete messages such as OverforingMedisinskeOpplysninger override the accessors to expose
 * their serialized fields, and the enumerator properties here call those overrides.
 */
#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses {
    using System.Xml.Serialization;

    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

    public abstract class PomeldingBase : ConvertToTypeBase, IInformasjonOmForsendelsenParent, ITilleggsopplysningPasientParent, IParorendeForesattCollectionParent, IKontaktpersonHelsepersonellCollectionParent, IAnsvarForRapportCollectionParent, ISendtDokumentCollectionParent
    {
        /// <summary>
        /// There is one cache per list, each handed by ref to CollectionHelper.GetEnumerator so its
        /// state stays on this instance. Being private, the caches are never serialized.
        /// </summary>
        private System.Collections.IEnumerator _kontaktpersonHelsepersonellEnum;
        private System.Collections.IEnumerator _parorendeForesattEnum;
        private System.Collections.IEnumerator _ansvarForRapportEnum;
        private System.Collections.IEnumerator _sendDokumentEnum;

        #region Properties
        /// <summary>
        /// XmlIgnore marks these declarations as non-XML. The overrides in derived classes repeat
        /// the attribute, and their backing fields carry the element mapping.
        /// </summary>
        [XmlIgnore]
        public abstract System.Collections.ArrayList KontaktpersonHelsepersonellCollection { get; set; }

        [XmlIgnore]
        public abstract System.Collections.ArrayList AnsvarForRapportCollection { get; set; }

        [XmlIgnore]
        public abstract System.Collections.ArrayList SendDokumentCollection { get; set; }

        [XmlIgnore]
        public abstract System.Collections.ArrayList ParorendeForesattCollection { get; set; }

        [XmlIgnore]
        public abstract InformasjonOmForsendelsen InformasjonOmForsendelsen { get; set; }

        [XmlIgnore]
        public abstract TilleggsopplysningPasient TilleggsopplysningPasient { get; set; }
        #endregion

        [XmlIgnore]
        public System.Collections.IEnumerator KontaktpersonHelsepersonellCollectionEnum
        {
            get
            {
                return CollectionHelper.GetEnumerator(KontaktpersonHelsepersonellCollection, ref this._kontaktpersonHelsepersonellEnum);
            }
        }

        [XmlIgnore]
        public System.Collections.IEnumerator AnsvarForRapportCollectionEnum
        {
            get
            {
                return CollectionHelper.GetEnumerator(AnsvarForRapportCollection, ref this._ansvarForRapportEnum);
            }
        }

        [XmlIgnore]
        public System.Collections.IEnumerator SendDokumentCollectionEnum
        {
            get
            {
                // In OverforingMedisinskeOpplysninger, this accessor returns the
                // __SendtDokumentCollection field, so the items walked here are SendtDokument
                // elements.
                return CollectionHelper.GetEnumerator(this.SendDokumentCollection, ref this._sendDokumentEnum);
            }
        }

        [XmlIgnore]
        public System.Collections.IEnumerator ParorendeForesattCollectionEnum
        {
            get
            {
                return CollectionHelper.GetEnumerator(ParorendeForesattCollection, ref this._parorendeForesattEnum);
            }
        }
    }
}
