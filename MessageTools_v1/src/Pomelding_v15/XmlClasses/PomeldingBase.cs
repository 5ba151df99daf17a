/*
 * Declares the abstract base for the Pomelding_v15 message classes. It declares the header
 * sections and list properties each concrete message must supply, and builds enumerator properties
 * on top of them. Each Enum property reads its abstract list through the subclass override and
 * passes it, with a private cached IEnumerator field, by ref to CollectionHelper.GetEnumerator.
 * Subclasses therefore provide only storage, while this base keeps the enumeration slot for each
 * instance.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
    using System.Collections;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

    public abstract class PomeldingBase : ConvertToTypeBase, IInformasjonOmForsendelsenParent, ITilleggsopplysningPasientParent, IParorendeForesattCollectionParent, IKontaktpersonHelsepersonellCollectionParent, 
        IAnsvarForRapportCollectionParent, ISendtDokumentCollectionParent, ITilknyttetEnhetCollectionParent
    {
        
        /// <summary>
        /// Private cached enumerator slots, one for each Enum property defined here. XmlSerializer
        /// skips private fields, so they never reach the XML.
        /// </summary>
        private IEnumerator _kontaktpersonHelsepersonellEnum;
        
        private IEnumerator _parorendeForesattEnum;

        private IEnumerator _ansvarForRapportEnum;

        private IEnumerator _sendDokumentEnum;

        /// <summary>
        /// Calls through the abstract KontaktpersonHelsepersonellCollection, so the subclass
        /// override decides which list is enumerated.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IEnumerator KontaktpersonHelsepersonellCollectionEnum
        {
            get
            {
                return CollectionHelper.GetEnumerator(this.KontaktpersonHelsepersonellCollection, ref this._kontaktpersonHelsepersonellEnum);
            }

        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public abstract System.Collections.ArrayList KontaktpersonHelsepersonellCollection { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public IEnumerator AnsvarForRapportCollectionEnum
        {
            get
            {
                return CollectionHelper.GetEnumerator(this.AnsvarForRapportCollection, ref this._ansvarForRapportEnum);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public abstract System.Collections.ArrayList AnsvarForRapportCollection { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public IEnumerator SendDokumentCollectionEnum
        {
            get { return CollectionHelper.GetEnumerator(SendDokumentCollection, ref this._sendDokumentEnum); }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IEnumerator ParorendeForesattCollectionEnum
        {
            get { return  CollectionHelper.GetEnumerator(this.ParorendeForesattCollection, ref this._parorendeForesattEnum); }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public abstract System.Collections.ArrayList SendDokumentCollection { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public abstract System.Collections.ArrayList ParorendeForesattCollection { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public abstract InformasjonOmForsendelsen InformasjonOmForsendelsen { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public abstract TilleggsopplysningPasient TilleggsopplysningPasient { get; set; }

        /// <summary>
        /// TilknyttetEnhetEnum is abstract and has no cached field here, so each subclass supplies
        /// its own enumeration. Its collection property is typed as TilknyttetEnhetCollection
        /// rather than ArrayList.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public abstract IEnumerator TilknyttetEnhetEnum { get; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public abstract TilknyttetEnhetCollection TilknyttetEnhetCollection { get; set; }
    }
}
