/*
 * Maps the OrienteringOmTjenestetilbud XML root element onto a class that XmlSerializer can read
 * and write, with the message parts shared across Pomelding messages coming through PomeldingBase.
 * The public double-underscore fields hold the data and carry every XML mapping. The XmlIgnore
 * properties wrap those fields. Collection setters pass the backing field by ref to
 * CollectionHelper.Copy, and the three enumerator properties pass a cached IEnumerator field by
 * ref to CollectionHelper.GetEnumerator. The overridden properties let code typed to PomeldingBase
 * reach the same storage the serializer fills.
 */
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses 
{
	/// <summary>
	/// The root element name is fixed here, independent of any renaming of the class.
	/// </summary>
	[SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="OrienteringOmTjenestetilbud", IsNullable=false)]
	public class OrienteringOmTjenestetilbud : PomeldingBase, IEksisterendeTjenesteCollectionParent, IAssistertKommunikasjonCollectionParent
	{
		/// <summary>
		/// Each of these three cached enumerators is passed by ref from exactly one Enum getter, so
		/// the helper can update the state of one collection without touching another's.
		/// </summary>
		private IEnumerator _eksisterendeTjenesteEnum;
		private IEnumerator _assistertKommunikasjonEnum;
		private IEnumerator _tilknyttetEnhetEnum;
		/// <summary>
		/// Every element in this class is qualified in the poKomponent namespace, and
		/// IsNullable=false makes the serializer leave out a null field rather than write an
		/// xsi:nil element.
		/// </summary>
		[XmlElement(Type=typeof(InformasjonOmForsendelsen), ElementName="InformasjonOmForsendelsen", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public InformasjonOmForsendelsen __InformasjonOmForsendelsen;
		[XmlElement(Type=typeof(TilleggsopplysningPasient), ElementName="TilleggsopplysningPasient", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public TilleggsopplysningPasient __TilleggsopplysningPasient;
		/// <summary>
		/// XmlElement on a collection field writes each item as a repeated ParorendeForesatt
		/// sibling with no wrapper element, and Type names that item type.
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
		[XmlElement(Type=typeof(EksisterendeTjeneste), ElementName="EksisterendeTjeneste", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public EksisterendeTjenesteCollection __EksisterendeTjenesteCollection;
		[XmlElement(Type=typeof(AssistertKommunikasjon), ElementName="AssistertKommunikasjon", IsNullable=false, Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
		public AssistertKommunikasjonCollection __AssistertKommunikasjonCollection;

		/// <summary>
		/// XmlIgnore keeps the serializer off this property, so only the backing field is mapped to
		/// XML.
		/// </summary>
		[XmlIgnore]
		public override ArrayList ParorendeForesattCollection
		{
			get
			{
				// The typed collection is returned through the ArrayList type that the base
				// property declares.
				return __ParorendeForesattCollection;
			}
			set
			{
				// The field goes by ref, so CollectionHelper.Copy can create or replace the typed
				// collection itself and not just a local reference.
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
		/// This property's name differs from its SendtDokument backing field, and the XML element
		/// name comes only from the field's attribute.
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

		[XmlIgnore]
		public IEnumerator EksisterendeTjenesteCollectionEnum
		{
			get
			{
				// This reads through the EksisterendeTjenesteCollection property rather than the
				// field, and hands the cached enumerator over by ref so the helper may reuse or
				// replace it on later calls.
				return CollectionHelper.GetEnumerator(EksisterendeTjenesteCollection, ref _eksisterendeTjenesteEnum);
			}
		}

		[XmlIgnore]
		public ArrayList EksisterendeTjenesteCollection
		{
			get
			{
				return __EksisterendeTjenesteCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref __EksisterendeTjenesteCollection);
			}
		}

		[XmlIgnore]
		public override InformasjonOmForsendelsen InformasjonOmForsendelsen
		{
			get
			{
				return __InformasjonOmForsendelsen;
			}
			set
			{
				// Single parts are stored by plain assignment, unlike the collections, which go
				// through CollectionHelper.Copy.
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
		public IEnumerator AssistertKommunikasjonCollectionEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator(AssistertKommunikasjonCollection, ref _assistertKommunikasjonEnum);
			}
		}

		[XmlIgnore]
		public ArrayList AssistertKommunikasjonCollection
		{
			get
			{
				return __AssistertKommunikasjonCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref __AssistertKommunikasjonCollection);
			}
		}

		/// <summary>
		/// As an override, base-typed code enumerating TilknyttetEnhet uses this instance's
		/// _tilknyttetEnhetEnum.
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
	}
}
