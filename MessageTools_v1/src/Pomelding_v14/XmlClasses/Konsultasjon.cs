/*
 * Konsultasjon maps a consultation report to and from XML. XmlSerializer reads and writes only the
 * public double-underscore fields, which carry XmlElement attributes. Every property is marked
 * XmlIgnore and forwards to one of those fields, so each element appears once in the output.
 * Single-value properties assign their field directly. Collection properties return the typed
 * field as an ArrayList and pass writes to CollectionHelper.Copy with the field by ref. Three Enum
 * properties pair a collection with a private cached enumerator that
 * CollectionHelper.GetEnumerator receives by ref, and most other properties override
 * TverrfagligRapportBase members so base-typed code reaches these fields.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Collections;
using System.ComponentModel;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	/// <summary>
	/// XmlRoot sets the element name used when a Konsultasjon is serialized as the document root,
	/// and Serializable lets the same fields take part in runtime serialization outside XML.
	/// </summary>
	[XmlRoot(ElementName="Konsultasjon", IsNullable=false)]
	[Serializable()]
	public class Konsultasjon : TverrfagligRapportBase, 
		IInfoAssistertKommunikasjonCollectionParent,
		IParorendeForesattCollectionParent,
		IKontaktpersonHelsepersonellCollectionParent,
		IAnsvarForRapportCollectionParent,
		ISendtDokumentCollectionParent,
		IInfoMedisinskDiagnoseCollectionParent,
		IMedisinskfagligeOpplysningerParent,
		IInfoKontaktepisodeCollectionParent,
		ILegemiddelinfoCollectionParent
	{
		/// <summary>
		/// Enumerator caches, one for each collection that has an Enum property. Being private,
		/// they are never written to XML, and each instance keeps its own. They hold whatever
		/// CollectionHelper.GetEnumerator leaves in them between reads.
		/// </summary>
		private IEnumerator _infoKontaktepisodeEnum;
		private IEnumerator _infoAssistertKommunikasjonEnum;
		private IEnumerator _legemiddelinfoEnum;

		/// <summary>
		/// Reads LegemiddelinfoCollection afresh on every call and hands the cache field over by
		/// ref, so the helper works with the list currently stored and can keep or replace the
		/// saved enumerator.
		/// </summary>
		[XmlIgnore]
		public IEnumerator LegemiddelinfoEnum
		{
			get { return CollectionHelper.GetEnumerator(LegemiddelinfoCollection, ref _legemiddelinfoEnum); }
		}

		/// <summary>
		/// The getter returns the typed field as an ArrayList, so LegemiddelinfoCollection must
		/// convert to ArrayList. The setter never assigns directly: CollectionHelper.Copy gets the
		/// field by ref and decides what the field holds afterwards.
		/// </summary>
		[XmlIgnore()]	
		public ArrayList LegemiddelinfoCollection
		{
			get { return __LegemiddelinfoCollection; }
			set { CollectionHelper.Copy(value, ref __LegemiddelinfoCollection); }
		}

		/// <summary>
		/// XmlSerializer writes these fields in the order declared, as elements qualified with the
		/// given namespace, and that order sets the element order in the message. With
		/// IsNullable=false a null field is left out rather than written as nil.
		/// EditorBrowsable(Advanced) keeps them out of default IntelliSense lists.
		/// </summary>
		[XmlElement("InformasjonOmForsendelsen", typeof(InformasjonOmForsendelsen), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced)]
		public InformasjonOmForsendelsen __InformasjonOmForsendelsen;

		[XmlElement("TilleggsopplysningPasient", typeof(TilleggsopplysningPasient), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public TilleggsopplysningPasient __TilleggsopplysningPasient;

		/// <summary>
		/// On a collection field, XmlElement names the item type, so each item is written as its
		/// own repeated ParorendeForesatt element with no wrapping list element.
		/// </summary>
		[XmlElement("ParorendeForesatt", typeof(ParorendeForesatt), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public ParorendeForesattCollection __ParorendeForesattCollection;

		[XmlElement("KontaktpersonHelsepersonell", typeof(KontaktpersonHelsepersonell), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public KontaktpersonHelsepersonellCollection __KontaktpersonHelsepersonellCollection;

		[XmlElement("AnsvarForRapport", typeof(AnsvarForRapport), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public AnsvarForRapportCollection __AnsvarForRapportCollection;

		[XmlElement("SendtDokument", typeof(SendtDokument), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public SendtDokumentCollection __SendtDokumentCollection;

		/// <summary>
		/// InnholdKonsultasjon has no property in this class, so it is read and set only through
		/// this public field.
		/// </summary>
		[XmlElement("InnholdKonsultasjon", typeof(InnholdKonsultasjon), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public InnholdKonsultasjon __InnholdKonsultasjon;

		[XmlElement("InfoKontaktepisode", typeof(InfoKontaktepisode), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public InfoKontaktepisodeCollection __InfoKontaktepisodeCollection;

		[XmlElement("InfoMedisinskDiagnose", typeof(InfoMedisinskDiagnose), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public InfoMedisinskDiagnoseCollection __InfoMedisinskDiagnoseCollection;

		[XmlElement("MedisinskfagligeOpplysninger", typeof(MedisinskfagligeOpplysninger), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public MedisinskfagligeOpplysninger __MedisinskfagligeOpplysninger;

        /// <summary>
        /// This is the one element here qualified with the epj3 namespace rather than poKomponent,
        /// so readers of the XML must expect a second namespace inside the same message.
        /// </summary>
        [XmlElement("Legemiddelinfo", typeof(Legemiddelinfo), IsNullable = false, Form = XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/epj/epj3/2008-02-20")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public LegemiddelinfoCollection __LegemiddelinfoCollection;

		[XmlElement("InfoAndreViktigeOpplysninger", typeof(InfoAndreViktigeOpplysninger), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public InfoAndreViktigeOpplysninger __InfoAndreViktigeOpplysninger;

		[XmlElement("Sykepleierdokumentasjon", typeof(Sykepleierdokumentasjon), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public Sykepleierdokumentasjon __Sykepleierdokumentasjon;

		[XmlElement("InfoKartleggingFunksjonsniva", typeof(InfoKartleggingFunksjonsniva), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public InfoKartleggingFunksjonsniva __InfoKartleggingFunksjonsniva;

		[XmlElement("InfoInformasjonGitt", typeof(InfoInformasjonGitt), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public InfoInformasjonGittCollection __InfoInformasjonGittCollection;

		[XmlElement("InfoAssistertKommunikasjon", typeof(InfoAssistertKommunikasjon), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public InfoAssistertKommunikasjonCollection __InfoAssistertKommunikasjonCollection;

		/// <summary>
		/// The property exposing this field is named InfoReservasjon, without the Collection
		/// suffix, because it overrides that member name from the base class.
		/// </summary>
		[XmlElement("InfoReservasjon", typeof(InfoReservasjon), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public InfoReservasjonCollection __InfoReservasjonCollection;

		/// <summary>
		/// Single-value overrides read and write the field directly, so setting one to null drops
		/// its element from the next serialization.
		/// </summary>
		[XmlIgnore()]	
		public override Sykepleierdokumentasjon Sykepleierdokumentasjon 
		{
			get{return __Sykepleierdokumentasjon;}
			set{__Sykepleierdokumentasjon = value;}
		}
			
		[XmlIgnore()]	
		public override InfoAndreViktigeOpplysninger InfoAndreViktigeOpplysninger 
		{
			get{return __InfoAndreViktigeOpplysninger;}
			set{__InfoAndreViktigeOpplysninger = value;}
		}
		
		[XmlIgnore()]	
		public override InfoKartleggingFunksjonsniva InfoKartleggingFunksjonsniva 
		{
			get{return __InfoKartleggingFunksjonsniva;}
			set{__InfoKartleggingFunksjonsniva = value;}
		}
		
		/// <summary>
		/// Same pattern as the other collection overrides: the getter returns the typed field as an
		/// ArrayList, and assignments go through CollectionHelper.Copy, not straight into
		/// __InfoInformasjonGittCollection.
		/// </summary>
		[XmlIgnore()]	
		public override ArrayList InfoInformasjonGittCollection 
		{
			get{return __InfoInformasjonGittCollection;}
			set{CollectionHelper.Copy(value, ref __InfoInformasjonGittCollection);}
		}
		
		[XmlIgnore()]	
		public override ArrayList InfoReservasjon 
		{
			get{return __InfoReservasjonCollection;}
			set{CollectionHelper.Copy(value, ref __InfoReservasjonCollection);}
		}
		
		[XmlIgnore()]	
		public override InformasjonOmForsendelsen InformasjonOmForsendelsen 
		{
			get{return __InformasjonOmForsendelsen;}
			set{__InformasjonOmForsendelsen = value;}
		}
		
		[XmlIgnore()]	
		public override TilleggsopplysningPasient TilleggsopplysningPasient 
		{
			get{return __TilleggsopplysningPasient;}
			set{__TilleggsopplysningPasient = value;}
		}

		/// <summary>
		/// Declared here rather than overridden, so it is reachable only through Konsultasjon or an
		/// interface it implements, not through TverrfagligRapportBase.
		/// </summary>
		[XmlIgnore()]
		public IEnumerator InfoAssistertKommunikasjonCollectionEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator(InfoAssistertKommunikasjonCollection, ref _infoAssistertKommunikasjonEnum);
			}
		}

		[XmlIgnore()]
		public ArrayList InfoAssistertKommunikasjonCollection
		{
			get { return __InfoAssistertKommunikasjonCollection; }
			set { CollectionHelper.Copy(value, ref __InfoAssistertKommunikasjonCollection); }
		}

		[XmlIgnore()]
		public override ArrayList AnsvarForRapportCollection 
		{
			get{return __AnsvarForRapportCollection;}
			set{CollectionHelper.Copy(value, ref __AnsvarForRapportCollection);}
		}
		
		/// <summary>
		/// Goes through the typed property, so the enumerator is built from whatever collection the
		/// field holds at the moment of the call.
		/// </summary>
		[XmlIgnore()]
		public IEnumerator InfoKontaktepisodeEnum 
		{
			get{return CollectionHelper.GetEnumerator(this.InfoKontaktepisodeCollection, ref _infoKontaktepisodeEnum);}
		}
		
		/// <summary>
		/// Unlike the other collection properties, this one is typed as
		/// InfoKontaktepisodeCollection rather than ArrayList. Assigning a plain ArrayList to it
		/// does not compile.
		/// </summary>
		[XmlIgnore()]	
		public InfoKontaktepisodeCollection InfoKontaktepisodeCollection 
		{
			get{return __InfoKontaktepisodeCollection;}
			set{CollectionHelper.Copy(value, ref __InfoKontaktepisodeCollection);}
		}
		
		[XmlIgnore()]	
		public override ArrayList InfoMedisinskDiagnoseCollection 
		{
			get{return __InfoMedisinskDiagnoseCollection;}
			set{CollectionHelper.Copy(value, ref __InfoMedisinskDiagnoseCollection);}
		}
		
		[XmlIgnore()]	
		public override ArrayList KontaktpersonHelsepersonellCollection 
		{
			get{return __KontaktpersonHelsepersonellCollection;}
			set{CollectionHelper.Copy(value, ref __KontaktpersonHelsepersonellCollection);}
		}
		
		[XmlIgnore()]	
		public override MedisinskfagligeOpplysninger MedisinskfagligeOpplysninger 
		{
			get{return __MedisinskfagligeOpplysninger;}
			set{__MedisinskfagligeOpplysninger = value;}
		}
		
		[XmlIgnore()]	
		public override ArrayList ParorendeForesattCollection 
		{
			get{return __ParorendeForesattCollection;}
			set{CollectionHelper.Copy(value, ref __ParorendeForesattCollection);}
		}
		
		/// <summary>
		/// The base member is named SendDokumentCollection while the field and XML element are
		/// SendtDokument; this property links the two names.
		/// </summary>
		[XmlIgnore()]	
		public override ArrayList SendDokumentCollection 
		{
			get{return __SendtDokumentCollection;}
			set{CollectionHelper.Copy(value, ref __SendtDokumentCollection);}
		}
	}
}
