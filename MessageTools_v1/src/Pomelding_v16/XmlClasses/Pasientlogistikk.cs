using System;
using System.Collections;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    /// <summary>
    /// Informasjon om en henvisning til en pasient, som gir pasientens livssituasjon. Meldingen er også brukt til å gi informasjon om inneliggende pasienter ved sikring av kontinuitet ved arbeidsskift/turnustjeneste.
    /// </summary>
    [Serializable()]
    [XmlRoot(ElementName = "Pasientlogistikk", IsNullable = false)]
    public class Pasientlogistikk : PomeldingBase,
        IParorendeForesattCollectionParent,
        IKontaktpersonHelsepersonellCollectionParent,
        IAnsvarForRapportCollectionParent,
        ISendtDokumentCollectionParent
    {
        /// <summary>
        /// Cached enumerator for TilknyttetEnhetEnum. It is passed by ref to
        /// CollectionHelper.GetEnumerator, so its state lives on this message instance, and every
        /// caller of the property shares it.
        /// </summary>
        private IEnumerator _tilknyttetEnhetEnum;

        /// <summary>
        /// Private field InformasjonOmForsendelsen
        /// </summary>
        [XmlElement(
            Type = typeof(InformasjonOmForsendelsen),
            ElementName = "InformasjonOmForsendelsen",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public InformasjonOmForsendelsen __InformasjonOmForsendelsen;

        /// <summary>
        /// Eventuelle tilleggsopplysninger om pasienten som meldingen omhandler.
        /// </summary>
        [XmlElement(
            Type = typeof(TilleggsopplysningPasient),
            ElementName = "TilleggsopplysningPasient",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public TilleggsopplysningPasient __TilleggsopplysningPasient;

        /// <summary>
        /// Informasjon om parørende eller foresatte til pasienten som meldingen omhandler. Informasjonen om parørende eller foresatte er bruker opplyst. Med parørende mener vi her pasientens ektefelle, samboer, kjæreste eller andre personer i somatiske sykehus og på sykehjem/institusjon/omsorgsbolig som pasienten vil at skal motta informasjon om hans/hennes sykdom (Pbl. §3-2 (1)).
        /// </summary>
        [XmlElement(
            Type = typeof(ParorendeForesatt),
            ElementName = "ParorendeForesatt",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public ParorendeForesattCollection __ParorendeForesattCollection;

        /// <summary>
        /// Private field TilknyttetEnhet
        /// </summary>
        [XmlElement(
            Type = typeof(TilknyttetEnhet),
            ElementName = "TilknyttetEnhet",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public TilknyttetEnhetCollection __TilknyttetEnhetCollection;

        /// <summary>
        /// En person som pasienten har bedt at skal få informasjon om pasienten.
        /// </summary>
        [XmlElement(
            Type = typeof(KontaktpersonHelsepersonell),
            ElementName = "KontaktpersonHelsepersonell",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public KontaktpersonHelsepersonellCollection __KontaktpersonHelsepersonellCollection;

        /// <summary>
        /// Melding sendt til pasienten eller om pasienten.
        /// </summary>
        [XmlElement(
            Type = typeof(AnsvarForRapport),
            ElementName = "AnsvarForRapport",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public AnsvarForRapportCollection __AnsvarForRapportCollection;

        /// <summary>
        /// En referanse til det/de dokumenter som er blitt sendt med melding.
        /// </summary>
        [XmlElement(
            Type = typeof(SendtDokument),
            ElementName = "SendtDokument",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified,
            Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2012-04-01"
            )]
        public SendtDokumentCollection __SendtDokumentCollection;

        /// <summary>
        /// Registrering av dødsdato og dødssted for pasienten som meldingen omhandler.
        /// </summary>
        [XmlElement(
            Type = typeof(OrienteringOmDod),
            ElementName = "OrienteringOmDod",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified
            )]
        public OrienteringOmDod __OrienteringOmDod;

        /// <summary>
        /// Informasjon om pasientens utskrivning fra sykehus.
        /// </summary>
        [XmlElement(
            Type = typeof(MeldingOmUtskrevetPasient),
            ElementName = "MeldingOmUtskrevetPasient",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified
            )]
        public MeldingOmUtskrevetPasient __MeldingOmUtskrevetPasient;

        /// <summary>
        /// Informasjon om pasientens utskrivningsklarhet/forventet ferdig planlagt behandling (epikrise).
        /// </summary>
        [XmlElement(
            Type = typeof(MeldingUtskrivningsklarPasient),
            ElementName = "MeldingUtskrivningsklarPasient",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified
            )]
        public MeldingUtskrivningsklarPasient __MeldingUtskrivningsklarPasient;

        /// <summary>
        /// Informasjon om pasient ikke registreres som utskrivningsklar som planlagt (med mindre ny Meldi
        /// ng utskrivningsklar angir ny dato for forventet ferdig planlagt behandling).
        /// </summary>
        [XmlElement(
            Type = typeof(AvmeldingUtskrivningsklarPasient),
            ElementName = "AvmeldingUtskrivningsklarPasient",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified
            )]
        public AvmeldingUtskrivningsklarPasient __AvmeldingUtskrivningsklarPasient;

        /// <summary>
        /// Melding om innlagt somatisk pasient
        /// </summary>
        [XmlElement(
            Type = typeof(MeldingInnlagtPasient),
            ElementName = "MeldingInnlagtPasient",
            IsNullable = false,
            Form = System.Xml.Schema.XmlSchemaForm.Qualified
            )]
        public MeldingInnlagtPasient __MeldingInnlagtPasient;

        #region Parser members


        /// <summary>
        /// XmlIgnore keeps this wrapper out of the XML. The public __ParorendeForesattCollection
        /// field already carries the ParorendeForesatt element, and without the attribute the
        /// serializer would see a second member for the same data.
        /// </summary>
        [XmlIgnore]
        public override ArrayList ParorendeForesattCollection
        {
            // The typed field is returned as an ArrayList, which compiles only because
            // ParorendeForesattCollection converts to ArrayList. The collection type has to keep
            // that relationship for this override to hold.
            get { return __ParorendeForesattCollection; }
            // The setter does not assign directly. It goes through CollectionHelper.Copy with the
            // field by ref, so the serialized member keeps its typed collection class whatever
            // ArrayList the caller passes in.
            set { CollectionHelper.Copy(value, ref __ParorendeForesattCollection); }
        }

        /// <summary>
        /// Hidden from serialization because __KontaktpersonHelsepersonellCollection already maps
        /// to the KontaktpersonHelsepersonell element.
        /// </summary>
        [XmlIgnore]
        public override ArrayList KontaktpersonHelsepersonellCollection
        {
            get { return __KontaktpersonHelsepersonellCollection; }
            // Routed through CollectionHelper.Copy, so the field stays a
            // KontaktpersonHelsepersonellCollection rather than becoming the caller's plain
            // ArrayList.
            set { CollectionHelper.Copy(value, ref __KontaktpersonHelsepersonellCollection); }
        }

        /// <summary>
        /// Hidden from serialization because __AnsvarForRapportCollection already maps to the
        /// AnsvarForRapport element.
        /// </summary>
        [XmlIgnore]
        public override ArrayList AnsvarForRapportCollection
        {
            get { return __AnsvarForRapportCollection; }
            set { CollectionHelper.Copy(value, ref __AnsvarForRapportCollection); }
        }

        /// <summary>
        /// The property name SendDokumentCollection comes from the base class and differs from the
        /// field __SendtDokumentCollection. Renaming either side breaks the override or the XML
        /// mapping.
        /// </summary>
        [XmlIgnore]
        public override ArrayList SendDokumentCollection
        {
            get { return __SendtDokumentCollection; }
            // The ArrayList is written into the typed SendtDokument field through
            // CollectionHelper.Copy, so the SendtDokument element keeps its declared item type.
            set { CollectionHelper.Copy(value, ref __SendtDokumentCollection); }
        }

        /// <summary>
        /// Hidden from serialization because the __InformasjonOmForsendelsen field already carries
        /// the element in the poKomponent namespace.
        /// </summary>
        [XmlIgnore]
        public override InformasjonOmForsendelsen InformasjonOmForsendelsen
        {
            get { return __InformasjonOmForsendelsen; }
            // A single object is stored by plain reference, unlike the collection setters above.
            set { __InformasjonOmForsendelsen = value; }
        }

        /// <summary>
        /// Hidden from serialization because __TilleggsopplysningPasient already maps to the
        /// TilleggsopplysningPasient element.
        /// </summary>
        [XmlIgnore]
        public override TilleggsopplysningPasient TilleggsopplysningPasient
        {
            get { return __TilleggsopplysningPasient; }
            set { __TilleggsopplysningPasient = value; }
        }

        /// <summary>
        /// This enumerator property has only a getter and is marked XmlIgnore, so it never appears
        /// in the XML.
        /// </summary>
        [XmlIgnore]
        public override IEnumerator TilknyttetEnhetEnum
        {
            // Reads through the TilknyttetEnhetCollection property rather than the raw field. Any
            // change to that property's getter also affects this enumerator.
            get { return CollectionHelper.GetEnumerator(this.TilknyttetEnhetCollection, ref _tilknyttetEnhetEnum); }
        }

        /// <summary>
        /// Hidden from serialization because __TilknyttetEnhetCollection already maps to the
        /// TilknyttetEnhet element.
        /// </summary>
        [XmlIgnore]
        public override TilknyttetEnhetCollection TilknyttetEnhetCollection
        {
            get { return __TilknyttetEnhetCollection; }
            // Goes through CollectionHelper.Copy, so the field keeps its TilknyttetEnhetCollection
            // type.
            set { CollectionHelper.Copy(value, ref __TilknyttetEnhetCollection); }
        }

        #endregion
    }
}
