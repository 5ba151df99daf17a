/*
 * Konsultasjon maps a consultation report onto XML through XmlSerializer, under the root element
 * Konsultasjon. The public double-underscore fields carry the XmlElement mappings, nearly all in
 * the poKomponent namespace and Legemiddelinfo in the epj3 namespace, and they are what the
 * serializer reads and writes. The matching properties are marked XmlIgnore and only wrap those
 * fields, so each element is written once and not a second time for the property. Single-object
 * properties read and assign their field directly, collection setters hand the field by ref to
 * CollectionHelper.Copy, and the Enum properties pass the current collection with a private cached
 * enumerator field to CollectionHelper.GetEnumerator.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	/// <summary>
	/// Klasse for Konsultasjon, en Tverrfaglig rapport.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName = "Konsultasjon", IsNullable = false)]
	public class Konsultasjon : TverrfagligRapportBase, IInfoAssistertKommunikasjonCollectionParent, IParorendeForesattCollectionParent, IKontaktpersonHelsepersonellCollectionParent,
						   IAnsvarForRapportCollectionParent, ISendtDokumentCollectionParent, IInfoMedisinskDiagnoseCollectionParent, IMedisinskfagligeOpplysningerParent, ILegemiddelinfoCollectionParent
	{
		/// <summary>Enumerator</summary>
		// ReSharper disable InconsistentNaming
		private IEnumerator _infoAssistertKommunikasjonEnum;
		/// <summary>
		/// Cached enumerator for the Legemiddelinfo list, filled through the ref parameter of
		/// CollectionHelper.GetEnumerator; being private, XmlSerializer, which maps only public
		/// members, leaves it out of the XML.
		/// </summary>
		private IEnumerator _legemiddelinfoEnum;
		/// <summary>
		/// Same role for TilknyttetEnhetEnum; kept per instance and never serialized.
		/// </summary>
		private IEnumerator _tilknyttetEnhetEnum;
		// ReSharper restore InconsistentNaming

		/// <summary>InformasjonOmForsendelsen</summary>
		[XmlElement(Type = typeof(InformasjonOmForsendelsen), ElementName = "InformasjonOmForsendelsen", IsNullable = false,
			Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public InformasjonOmForsendelsen __InformasjonOmForsendelsen;

		/// <summary>TilleggsopplysningPasient</summary>
		[XmlElement(Type = typeof(TilleggsopplysningPasient), ElementName = "TilleggsopplysningPasient", IsNullable = false,
			Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public TilleggsopplysningPasient __TilleggsopplysningPasient;

		/// <summary>ParorendeForesattCollection</summary>
		[XmlElement(Type = typeof(ParorendeForesatt), ElementName = "ParorendeForesatt", IsNullable = false,
			Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ParorendeForesattCollection __ParorendeForesattCollection;

		/// <summary>TilknyttetEnhetCollection</summary>
		[XmlElement(Type = typeof(TilknyttetEnhet), ElementName = "TilknyttetEnhet", IsNullable = false,
			Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public TilknyttetEnhetCollection __TilknyttetEnhetCollection;

		/// <summary>KontaktpersonHelsepersonell</summary>
		[XmlElement(Type = typeof(KontaktpersonHelsepersonell), ElementName = "KontaktpersonHelsepersonell", IsNullable = false,
			Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public KontaktpersonHelsepersonellCollection __KontaktpersonHelsepersonellCollection;

		/// <summary>AnsvarForRapport</summary>
		[XmlElement(Type = typeof(AnsvarForRapport), ElementName = "AnsvarForRapport", IsNullable = false,
			Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public AnsvarForRapportCollection __AnsvarForRapportCollection;

		/// <summary>SendtDokument</summary>
		[XmlElement(Type = typeof(SendtDokument), ElementName = "SendtDokument", IsNullable = false,
			Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public SendtDokumentCollection __SendtDokumentCollection;

		/// <summary>InnholdKonsultasjon</summary>
		[XmlElement(Type = typeof(InnholdKonsultasjon), ElementName = "InnholdKonsultasjon", IsNullable = false,
			Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public InnholdKonsultasjon __InnholdKonsultasjon;

		/// <summary>InfoMedisinskDiagnose</summary>
		[XmlElement(Type = typeof(InfoMedisinskDiagnose), ElementName = "InfoMedisinskDiagnose", IsNullable = false,
			Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public InfoMedisinskDiagnoseCollection __InfoMedisinskDiagnoseCollection;

		/// <summary>MedisinskfagligeOpplysninger</summary>
		[XmlElement(Type = typeof(MedisinskfagligeOpplysninger), ElementName = "MedisinskfagligeOpplysninger", IsNullable = false,
			Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public MedisinskfagligeOpplysninger __MedisinskfagligeOpplysninger;

		/// <summary>LegemiddelinfoCollection</summary>
		[XmlElement(Type = typeof(Legemiddelinfo), ElementName = "Legemiddelinfo", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/epj/epj3/2008-02-20")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public LegemiddelinfoCollection __LegemiddelinfoCollection;

		/// <summary>InfoAndreViktigeOpplysninger</summary>
		[XmlElement(Type = typeof(InfoAndreViktigeOpplysninger), ElementName = "InfoAndreViktigeOpplysninger", IsNullable = false,
			Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public InfoAndreViktigeOpplysninger __InfoAndreViktigeOpplysninger;

		/// <summary> Sykepleierdokumentasjon </summary>
		[XmlElement(Type = typeof(Sykepleierdokumentasjon), ElementName = "Sykepleierdokumentasjon", IsNullable = false,
			Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Sykepleierdokumentasjon __Sykepleierdokumentasjon;

		/// <summary>InfoKartleggingFunksjonsniva</summary>
		[XmlElement(Type = typeof(InfoKartleggingFunksjonsniva), ElementName = "InfoKartleggingFunksjonsniva", IsNullable = false,
			Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public InfoKartleggingFunksjonsniva __InfoKartleggingFunksjonsniva;

		/// <summary>InfoInformasjonGittCollection</summary>
		[XmlElement(Type = typeof(InfoInformasjonGitt), ElementName = "InfoInformasjonGitt", IsNullable = false,
			Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public InfoInformasjonGittCollection __InfoInformasjonGittCollection;

		/// <summary>InfoAssistertKommunikasjonCollection</summary>
		[XmlElement(Type = typeof(InfoAssistertKommunikasjon), ElementName = "InfoAssistertKommunikasjon", IsNullable = false,
			Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public InfoAssistertKommunikasjonCollection __InfoAssistertKommunikasjonCollection;

		/// <summary> InfoReservasjonCollection </summary>
		[XmlElement(Type = typeof(InfoReservasjon), ElementName = "InfoReservasjon", IsNullable = false,
			Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public InfoReservasjonCollection __InfoReservasjonCollection;

		/// <summary>
		/// LegemiddelinfoEnum
		/// </summary>
		[XmlIgnore]
		public IEnumerator LegemiddelinfoEnum
		{
			// Reads through the LegemiddelinfoCollection property rather than the field, so the
			// enumerator is built over whatever __LegemiddelinfoCollection holds at the moment of
			// the call, including null when nothing has been set or read from XML.
			get { return CollectionHelper.GetEnumerator(LegemiddelinfoCollection, ref _legemiddelinfoEnum); }
		}

		/// <summary>
		/// LegemiddelinfoCollection
		/// </summary>
		[XmlIgnore]
		public ArrayList LegemiddelinfoCollection
		{
			// Returns the backing field itself, so items added to the returned list end up in the
			// serialized Legemiddelinfo elements.
			get { return __LegemiddelinfoCollection; }
			// The field is passed by ref, so CollectionHelper.Copy decides what
			// __LegemiddelinfoCollection holds afterwards; the incoming list is not stored by
			// plain assignment here.
			set { CollectionHelper.Copy(value, ref __LegemiddelinfoCollection); }
		}

		/// <summary>
		/// Sykepleierdokumentasjon
		/// </summary>
		[XmlIgnore]
		public override Sykepleierdokumentasjon Sykepleierdokumentasjon
		{
			// Plain pass-through to the serialized field; with IsNullable false on the mapping, a
			// null value makes XmlSerializer leave the Sykepleierdokumentasjon element out rather
			// than write an empty nil element.
			get { return __Sykepleierdokumentasjon; }
			set { __Sykepleierdokumentasjon = value; }
		}

		/// <summary>
		/// InfoAndreViktigeOpplysninger
		/// </summary>
		[XmlIgnore]
		public override InfoAndreViktigeOpplysninger InfoAndreViktigeOpplysninger
		{
			// Overrides the abstract member of TverrfagligRapportBase and returns the same object
			// the serializer writes.
			get { return __InfoAndreViktigeOpplysninger; }
			set { __InfoAndreViktigeOpplysninger = value; }
		}

		/// <summary>
		/// InfoKartleggingFunksjonsniva
		/// </summary>
		[XmlIgnore]
		public override InfoKartleggingFunksjonsniva InfoKartleggingFunksjonsniva
		{
			// Same direct pass-through pattern as the other single-object properties.
			get { return __InfoKartleggingFunksjonsniva; }
			set { __InfoKartleggingFunksjonsniva = value; }
		}

		/// <summary>
		/// InfoInformasjonGittCollection
		/// </summary>
		[XmlIgnore]
		public override ArrayList InfoInformasjonGittCollection
		{
			// The field is the typed InfoInformasjonGittCollection but is handed out through the
			// ArrayList-typed property required by the base class.
			get { return __InfoInformasjonGittCollection; }
			// Setting goes through CollectionHelper.Copy with the field by ref, like every
			// collection setter in this class except InfoReservasjonCollection.
			set { CollectionHelper.Copy(value, ref __InfoInformasjonGittCollection); }
		}

		/// <summary>InfoReservasjonCollection</summary>
		[XmlIgnore]
		public override InfoReservasjonCollection InfoReservasjon
		{
			// InfoReservasjonEnum in the base class reads through this getter, so it gets null
			// until a collection is set or InfoReservasjonCollection has been read once.
			get { return __InfoReservasjonCollection; }
			// Goes through CollectionHelper.Copy, while the InfoReservasjonCollection setter below
			// assigns the same field directly.
			set { CollectionHelper.Copy(value, ref __InfoReservasjonCollection); }
		}

		/// <summary>
		/// InformasjonOmForsendelsen
		/// </summary>
		[XmlIgnore]
		public override InformasjonOmForsendelsen InformasjonOmForsendelsen
		{
			// Overrides an inherited member not declared in TverrfagligRapportBase; the value is
			// the InformasjonOmForsendelsen element of the XML.
			get { return __InformasjonOmForsendelsen; }
			set { __InformasjonOmForsendelsen = value; }
		}

		/// <summary>
		/// TilleggsopplysningPasient
		/// </summary>
		[XmlIgnore]
		public override TilleggsopplysningPasient TilleggsopplysningPasient
		{
			// Direct pass-through; a null value means no TilleggsopplysningPasient element is
			// written.
			get { return __TilleggsopplysningPasient; }
			set { __TilleggsopplysningPasient = value; }
		}

		/// <summary>
		/// InfoAssistertKommunikasjonCollectionEnum
		/// </summary>
		[XmlIgnore]
		public IEnumerator InfoAssistertKommunikasjonCollectionEnum
		{
			// Enumerates over the ArrayList view of __InfoAssistertKommunikasjonCollection and
			// caches the result in _infoAssistertKommunikasjonEnum through the ref parameter.
			get { return CollectionHelper.GetEnumerator(InfoAssistertKommunikasjonCollection, ref _infoAssistertKommunikasjonEnum); }
		}

		/// <summary>
		/// InfoAssistertKommunikasjonCollection
		/// </summary>
		[XmlIgnore]
		public ArrayList InfoAssistertKommunikasjonCollection
		{
			// Not an override; this list is declared here for
			// IInfoAssistertKommunikasjonCollectionParent rather than by a base class.
			get { return __InfoAssistertKommunikasjonCollection; }
			set { CollectionHelper.Copy(value, ref __InfoAssistertKommunikasjonCollection); }
		}

		/// <summary>
		/// AnsvarForRapportCollection
		/// </summary>
		[XmlIgnore]
		public override ArrayList AnsvarForRapportCollection
		{
			// Overrides an inherited member not declared in TverrfagligRapportBase; returns the
			// serialized AnsvarForRapport list or null.
			get { return __AnsvarForRapportCollection; }
			set { CollectionHelper.Copy(value, ref __AnsvarForRapportCollection); }
		}

		/// <summary>
		/// InfoMedisinskDiagnoseCollection
		/// </summary>
		[XmlIgnore]
		public override ArrayList InfoMedisinskDiagnoseCollection
		{
			// The base class InfoMedisinskDiagnoseEnum enumerates through this getter, so it sees
			// exactly this field.
			get { return __InfoMedisinskDiagnoseCollection; }
			set { CollectionHelper.Copy(value, ref __InfoMedisinskDiagnoseCollection); }
		}

		/// <summary>
		/// KontaktpersonHelsepersonellCollection
		/// </summary>
		[XmlIgnore]
		public override ArrayList KontaktpersonHelsepersonellCollection
		{
			// Returns the field backing the KontaktpersonHelsepersonell elements, null until set
			// or deserialized.
			get { return __KontaktpersonHelsepersonellCollection; }
			set { CollectionHelper.Copy(value, ref __KontaktpersonHelsepersonellCollection); }
		}

		/// <summary>
		/// MedisinskfagligeOpplysninger
		/// </summary>
		[XmlIgnore]
		public override MedisinskfagligeOpplysninger MedisinskfagligeOpplysninger
		{
			// Direct pass-through, the same object TverrfagligRapportBase exposes through its
			// abstract member.
			get { return __MedisinskfagligeOpplysninger; }
			set { __MedisinskfagligeOpplysninger = value; }
		}

		/// <summary>
		/// ParorendeForesattCollection
		/// </summary>
		[XmlIgnore]
		public override ArrayList ParorendeForesattCollection
		{
			// Returns the field behind the ParorendeForesatt elements; the getter never creates a
			// list.
			get { return __ParorendeForesattCollection; }
			set { CollectionHelper.Copy(value, ref __ParorendeForesattCollection); }
		}

		/// <summary>
		/// SendtDokumentCollection
		/// </summary>
		[XmlIgnore]
		public override ArrayList SendDokumentCollection
		{
			// The property name SendDokumentCollection differs from the field name, but both refer
			// to the SendtDokument elements.
			get { return __SendtDokumentCollection; }
			set { CollectionHelper.Copy(value, ref __SendtDokumentCollection); }
		}

		/// <summary>
		/// TilknyttetEnhetEnum
		/// </summary>
		[XmlIgnore]
		public override IEnumerator TilknyttetEnhetEnum
		{
			// Overrides an inherited enumerator and builds it over the TilknyttetEnhetCollection
			// property, cached in _tilknyttetEnhetEnum.
			get { return CollectionHelper.GetEnumerator(TilknyttetEnhetCollection, ref _tilknyttetEnhetEnum); }
		}

		/// <summary>
		/// TilknyttetEnhetCollection
		/// </summary>
		[XmlIgnore]
		public override TilknyttetEnhetCollection TilknyttetEnhetCollection
		{
			// Overrides an inherited member and returns the typed collection directly, unlike the
			// ArrayList-typed collection properties.
			get { return __TilknyttetEnhetCollection; }
			set { CollectionHelper.Copy(value, ref __TilknyttetEnhetCollection); }
		}

		/// <summary>InfoReservasjonCollection</summary>
		[XmlIgnore]
		public InfoReservasjonCollection InfoReservasjonCollection
		{
			// Second accessor over __InfoReservasjonCollection, next to InfoReservasjon; this one
			// never returns null.
			get
			{
				// Lazy creation: a fresh instance has no reservation list until one is set or read
				// from XML.
				if (__InfoReservasjonCollection == null)
				{
					// The new list is stored in the field, so after this read InfoReservasjon
					// returns the same object. For example, a new Konsultasjon gives
					// InfoReservasjon == null; after one read here both properties return one
					// empty collection, and XmlSerializer writes zero InfoReservasjon elements for
					// it.
					__InfoReservasjonCollection = new InfoReservasjonCollection();
				}
				// Callers can add items to the returned collection straight away and they will be
				// serialized.
				return __InfoReservasjonCollection;
			}
			// Assigns directly without CollectionHelper.Copy; setting null is accepted, and the
			// next read of this getter replaces it with a new empty collection.
			set { __InfoReservasjonCollection = value; }
		}
	}
}
