/*
 * Maps the OverforingMedisinskeOpplysninger root element for XmlSerializer. It carries the parts
 * shared through PomeldingBase plus diagnosis, medical, functional-level, medication, service-need
 * and reservation data. Public double-underscore fields hold the data and carry the XML mapping,
 * while XmlIgnore properties wrap them. Single parts are assigned directly, and collections are
 * set through CollectionHelper.Copy with the field passed by ref. Seven enumerator properties each
 * pair one collection with its own cached IEnumerator field through
 * CollectionHelper.GetEnumerator. Every element is in the poKomponent namespace except
 * Legemiddelinfo, which uses the epj3 namespace and an item type from the imported EPJLegemiddel
 * classes.
 */
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses 
{
	/// <summary>
	/// The root element name is fixed here, and IsNullable=false applies to the root itself.
	/// </summary>
	[SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="OverforingMedisinskeOpplysninger", IsNullable=false)]
	public class OverforingMedisinskeOpplysninger : PomeldingBase, IInfoMedisinskDiagnoseParent, IMedisinskfagligeOpplysningerParent, IInfoKartleggingFunksjonsnivaParent, IInfoInformasjonGittCollectionParent, IInfoAssistertKommunikasjonCollectionParent, ILegemiddelinfoCollectionParent, IOpplysningerAndreFaggrupperCollectionParent, ITjenesteBehovCollectionParent, IInfoAndreViktigeOpplysningerParent, IInfoReservasjonCollectionParent, IOpplysningerTilSoknadParent, ITypeInnholdIMeldingParent
	{
		/// <summary>
		/// There is one cached enumerator per collection that has an Enum property, seven in all,
		/// and each is passed by ref only from its own getter, so enumerating one collection never
		/// changes another's state.
		/// </summary>
		private IEnumerator _legemiddelinfoEnum;
		private IEnumerator _infoInformasjonGittEnum;
		private IEnumerator _infoAssistertKommunikasjonEnum;
		private IEnumerator _tilknyttetEnhetEnum;
		private IEnumerator _opplysningerAndreFaggrupperEnum;
		private IEnumerator _tjenesteBehovEnum;
		private IEnumerator _infoReservasjonEnum;
		/// <summary>
		/// The fields from here through __SendtDokumentCollection are the parts that the overridden
		/// PomeldingBase properties further down expose.
		/// </summary>
		[XmlElement(Type=typeof(InformasjonOmForsendelsen), ElementName="InformasjonOmForsendelsen", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public InformasjonOmForsendelsen __InformasjonOmForsendelsen;
		[XmlElement(Type=typeof(TilleggsopplysningPasient), ElementName="TilleggsopplysningPasient", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public TilleggsopplysningPasient __TilleggsopplysningPasient;
		/// <summary>
		/// Collection fields map to repeated sibling elements named after the item type, with no
		/// wrapper element around them.
		/// </summary>
		[XmlElement(Type=typeof(ParorendeForesatt), ElementName="ParorendeForesatt", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public ParorendeForesattCollection __ParorendeForesattCollection;
		[XmlElement(Type=typeof(TilknyttetEnhet), ElementName="TilknyttetEnhet", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public TilknyttetEnhetCollection __TilknyttetEnhetCollection;
		[XmlElement(Type=typeof(KontaktpersonHelsepersonell), ElementName="KontaktpersonHelsepersonell", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public KontaktpersonHelsepersonellCollection __KontaktpersonHelsepersonellCollection;
		[XmlElement(Type=typeof(AnsvarForRapport), ElementName="AnsvarForRapport", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public AnsvarForRapportCollection __AnsvarForRapportCollection;
		[XmlElement(Type=typeof(SendtDokument), ElementName="SendtDokument", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public SendtDokumentCollection __SendtDokumentCollection;
		/// <summary>
		/// From this field on, the parts belong to this message alone, and any property wrapping
		/// them is a plain, non-override member.
		/// </summary>
		[XmlElement(Type=typeof(TypeInnholdIMelding), ElementName="TypeInnholdIMelding", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public TypeInnholdIMelding __TypeInnholdIMelding;
		[XmlElement(Type=typeof(OpplysningerTilSoknad), ElementName="OpplysningerTilSoknad", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public OpplysningerTilSoknad __OpplysningerTilSoknad;
		//Elementet Medisinsk diagnose m/liste over andre diagnoser (kan returneres uendret i melding i retur)
		[XmlElement(Type=typeof(InfoMedisinskDiagnose), ElementName="InfoMedisinskDiagnose", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public InfoMedisinskDiagnose __InfoMedisinskDiagnose;
		//Elementet for overføring av medisinske fagspesifikke opplysninger som eksisterende kroniske sykdommer og terapeutiske tiltak som trengs av hensyn til kontinuitet i behandling etter utskrivning, inkludert hvilke andre tjenester som trengs (apotek, hjemmesykepleie, rehabilitering)
		[XmlElement(Type=typeof(MedisinskfagligeOpplysninger), ElementName="MedisinskfagligeOpplysninger", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public MedisinskfagligeOpplysninger __MedisinskfagligeOpplysninger;
		/// <summary>
		/// This is the only element qualified in the epj3 namespace instead of poKomponent, so its
		/// items follow the EPJ schema rather than the po component schema.
		/// </summary>
		[XmlElement(Type=typeof(Legemiddelinfo), ElementName="Legemiddelinfo", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj3/2008-02-20")]
		public LegemiddelinfoCollection __LegemiddelinfoCollection;
		/// <summary>
		/// No property wraps this field, so callers read and write it directly while the XmlElement
		/// mapping still applies.
		/// </summary>
		[XmlElement(Type=typeof(InfoIPLOSrelevantInformasjon), ElementName="InfoIPLOSrelevantInformasjon", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public InfoIPLOSrelevantInformasjon __InfoIPLOSrelevantInformasjon;
		[XmlElement(Type=typeof(OpplysningerAndreFaggrupper), ElementName="OpplysningerAndreFaggrupper", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public OpplysningerAndreFaggrupperCollection __OpplysningerAndreFaggrupperCollection;
		//Elementet Kartlegging funksjonsnivå. (ref Fase 1). Se eget diagram nedenfor.
		[XmlElement(Type=typeof(InfoKartleggingFunksjonsniva), ElementName="InfoKartleggingFunksjonsniva", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public InfoKartleggingFunksjonsniva __InfoKartleggingFunksjonsniva;
		[XmlElement(Type=typeof(InfoAssistertKommunikasjon), ElementName="InfoAssistertKommunikasjon", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public InfoAssistertKommunikasjonCollection __InfoAssistertKommunikasjonCollection;
		[XmlElement(Type=typeof(InfoInformasjonGitt), ElementName="InfoInformasjonGitt", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public InfoInformasjonGittCollection __InfoInformasjonGittCollection;
		[XmlElement(Type=typeof(TjenesteBehov), ElementName="TjenesteBehov", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public TjenesteBehovCollection __TjenesteBehovCollection;
		[XmlElement(Type=typeof(InfoAndreViktigeOpplysninger), ElementName="InfoAndreViktigeOpplysninger", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public InfoAndreViktigeOpplysninger __InfoAndreViktigeOpplysninger;
		[XmlElement(Type=typeof(InfoReservasjon), ElementName="InfoReservasjon", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public InfoReservasjonCollection __InfoReservasjonCollection;

		/// <summary>
		/// This reads through the LegemiddelinfoCollection property and hands _legemiddelinfoEnum
		/// to the helper by ref, so the cached enumerator may be reused or replaced between calls.
		/// </summary>
		[XmlIgnore]
		public IEnumerator LegemiddelinfoEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator(LegemiddelinfoCollection, ref _legemiddelinfoEnum);
			}
		}

		/// <summary>
		/// The property is exposed as ArrayList although the field is a LegemiddelinfoCollection,
		/// and the setter leaves storage to CollectionHelper.Copy, which receives the field by ref.
		/// </summary>
		[XmlIgnore]
		public ArrayList LegemiddelinfoCollection
		{
			get
			{
				return __LegemiddelinfoCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref __LegemiddelinfoCollection);
			}
		}

		/// <summary>
		/// These overrides let code holding a PomeldingBase reference read and write the same
		/// backing fields that the serializer fills and empties.
		/// </summary>
		[XmlIgnore]
		public override ArrayList ParorendeForesattCollection
		{
			get
			{
				return __ParorendeForesattCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref __ParorendeForesattCollection);
			}
		}

		[XmlIgnore]
		public override ArrayList KontaktpersonHelsepersonellCollection
		{
			get
			{
				return __KontaktpersonHelsepersonellCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref __KontaktpersonHelsepersonellCollection);
			}
		}

		[XmlIgnore]
		public override ArrayList AnsvarForRapportCollection
		{
			get
			{
				return __AnsvarForRapportCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref __AnsvarForRapportCollection);
			}
		}

		/// <summary>
		/// The property name drops the t of the SendtDokument field, and because the element name
		/// comes from the field attribute, renaming this property leaves the XML unchanged.
		/// </summary>
		[XmlIgnore]
		public override ArrayList SendDokumentCollection
		{
			get
			{
				return __SendtDokumentCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref __SendtDokumentCollection);
			}
		}

		/// <summary>
		/// Single parts are assigned with no copy, so the object the caller passes in is the one
		/// that gets serialized.
		/// </summary>
		[XmlIgnore]
		public InfoMedisinskDiagnose InfoMedisinskDiagnose
		{
			get
			{
				return __InfoMedisinskDiagnose;
			}
			set
			{
				__InfoMedisinskDiagnose = value;
			}
		}

		[XmlIgnore]
		public MedisinskfagligeOpplysninger MedisinskfagligeOpplysninger
		{
			get
			{
				return __MedisinskfagligeOpplysninger;
			}
			set
			{
				__MedisinskfagligeOpplysninger = value;
			}
		}

		[XmlIgnore]
		public InfoKartleggingFunksjonsniva InfoKartleggingFunksjonsniva
		{
			get
			{
				return __InfoKartleggingFunksjonsniva;
			}
			set
			{
				__InfoKartleggingFunksjonsniva = value;
			}
		}

		/// <summary>
		/// The enumerator state for InfoInformasjonGitt lives only in _infoInformasjonGittEnum and
		/// is separate from the other collections.
		/// </summary>
		[XmlIgnore]
		public IEnumerator InfoInformasjonGittEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator(InfoInformasjonGittCollection, ref _infoInformasjonGittEnum);
			}
		}

		[XmlIgnore]
		public ArrayList InfoInformasjonGittCollection
		{
			get
			{
				return __InfoInformasjonGittCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref __InfoInformasjonGittCollection);
			}
		}

		[XmlIgnore]
		public IEnumerator InfoAssistertKommunikasjonCollectionEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator(InfoAssistertKommunikasjonCollection, ref _infoAssistertKommunikasjonEnum);
			}
		}

		[XmlIgnore]
		public ArrayList InfoAssistertKommunikasjonCollection
		{
			get
			{
				return __InfoAssistertKommunikasjonCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref __InfoAssistertKommunikasjonCollection);
			}
		}

		/// <summary>
		/// This is set directly like the other single parts, and a null value leaves the element
		/// out of the output because IsNullable is false.
		/// </summary>
		[XmlIgnore]
		public override InformasjonOmForsendelsen InformasjonOmForsendelsen
		{
			get
			{
				return __InformasjonOmForsendelsen;
			}
			set
			{
				__InformasjonOmForsendelsen = value;
			}
		}

		[XmlIgnore]
		public override TilleggsopplysningPasient TilleggsopplysningPasient
		{
			get
			{
				return __TilleggsopplysningPasient;
			}
			set
			{
				__TilleggsopplysningPasient = value;
			}
		}

		[XmlIgnore]
		public InfoAndreViktigeOpplysninger InfoAndreViktigeOpplysninger
		{
			get
			{
				return __InfoAndreViktigeOpplysninger;
			}
			set
			{
				__InfoAndreViktigeOpplysninger = value;
			}
		}

		/// <summary>
		/// This overrides the base enumerator property, and its state lives in _tilknyttetEnhetEnum
		/// on this instance.
		/// </summary>
		[XmlIgnore]
		public override IEnumerator TilknyttetEnhetEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator(TilknyttetEnhetCollection, ref _tilknyttetEnhetEnum);
			}
		}

		[XmlIgnore]
		public override TilknyttetEnhetCollection TilknyttetEnhetCollection
		{
			get
			{
				return __TilknyttetEnhetCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref __TilknyttetEnhetCollection);
			}
		}

		[XmlIgnore]
		public IEnumerator OpplysningerAndreFaggrupperEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator(OpplysningerAndreFaggrupperCollection, ref _opplysningerAndreFaggrupperEnum);
			}
		}

		/// <summary>
		/// Unlike LegemiddelinfoCollection, this property keeps the typed collection in its
		/// signature, so callers get OpplysningerAndreFaggrupperCollection members without a cast.
		/// </summary>
		[XmlIgnore]
		public OpplysningerAndreFaggrupperCollection OpplysningerAndreFaggrupperCollection
		{
			get
			{
				return __OpplysningerAndreFaggrupperCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref __OpplysningerAndreFaggrupperCollection);
			}
		}

		[XmlIgnore]
		public IEnumerator TjenesteBehovEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator(TjenesteBehovCollection, ref _tjenesteBehovEnum);
			}
		}

		/// <summary>
		/// This follows the same typed-signature pattern as OpplysningerAndreFaggrupperCollection,
		/// with Copy receiving the field by ref.
		/// </summary>
		[XmlIgnore]
		public TjenesteBehovCollection TjenesteBehovCollection
		{
			get
			{
				return __TjenesteBehovCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref __TjenesteBehovCollection);
			}
		}

		[XmlIgnore]
		public IEnumerator InfoReservasjonEnum
		{
			get
			{
				// This enumerates through the InfoReservasjon property, whose name has no
				// Collection suffix even though it returns the InfoReservasjonCollection field.
				return CollectionHelper.GetEnumerator(InfoReservasjon, ref _infoReservasjonEnum);
			}
		}

		[XmlIgnore]
		public InfoReservasjonCollection InfoReservasjon
		{
			get
			{
				return __InfoReservasjonCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref __InfoReservasjonCollection);
			}
		}

		/// <summary>
		/// This is a plain get and set over the field, and a null value means no
		/// OpplysningerTilSoknad element is written.
		/// </summary>
		[XmlIgnore]
		public OpplysningerTilSoknad OpplysningerTilSoknad
		{
			get
			{
				return __OpplysningerTilSoknad;
			}
			set
			{
				__OpplysningerTilSoknad = value;
			}
		}

		/// <summary>
		/// Like the other single parts, this value is stored exactly as given, and a null value
		/// omits the element.
		/// </summary>
		[XmlIgnore]
		public TypeInnholdIMelding TypeInnholdIMelding
		{
			get
			{
				return __TypeInnholdIMelding;
			}
			set
			{
				__TypeInnholdIMelding = value;
			}
		}
	}
}
