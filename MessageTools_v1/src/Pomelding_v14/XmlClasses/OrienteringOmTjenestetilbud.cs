/*
 * OrienteringOmTjenestetilbud is the XML shape of a service-information message built on
 * PomeldingBase. XmlSerializer writes its eight public fields as poKomponent-qualified elements in
 * declaration order, and every property is XmlIgnore so nothing is written twice. Six properties
 * override base members. EksisterendeTjeneste and AssistertKommunikasjon instead get a plain
 * ArrayList property plus an Enum property, which passes that collection and a private cached
 * enumerator by ref to CollectionHelper.GetEnumerator.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Collections;
using System.ComponentModel;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	[XmlRoot(ElementName="OrienteringOmTjenestetilbud", IsNullable=false)]
	[Serializable()]
	public class OrienteringOmTjenestetilbud : PomeldingBase , 
		IEksisterendeTjenesteCollectionParent,
		IAssistertKommunikasjonCollectionParent
	{
		/// <summary>
		/// Per-instance enumerator caches for the two Enum properties. Being private, they are
		/// never serialized, and their contents are whatever CollectionHelper.GetEnumerator stores
		/// through the ref.
		/// </summary>
		private IEnumerator _eksisterendeTjenesteEnum;
		private IEnumerator _assistertKommunikasjonEnum;

		[XmlElement("InformasjonOmForsendelsen", typeof(InformasjonOmForsendelsen), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced)]
		public InformasjonOmForsendelsen __InformasjonOmForsendelsen;

		[XmlElement("TilleggsopplysningPasient", typeof(TilleggsopplysningPasient), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced)]
		public TilleggsopplysningPasient __TilleggsopplysningPasient;

		[XmlElement("ParorendeForesatt", typeof(ParorendeForesatt), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced)]
		public ParorendeForesattCollection __ParorendeForesattCollection;

		[XmlElement("KontaktpersonHelsepersonell", typeof(KontaktpersonHelsepersonell), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced)]
		public KontaktpersonHelsepersonellCollection __KontaktpersonHelsepersonellCollection;

		[XmlElement("AnsvarForRapport", typeof(AnsvarForRapport), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced)]
		public AnsvarForRapportCollection __AnsvarForRapportCollection;

		[XmlElement("SendtDokument", typeof(SendtDokument), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced)]
		public SendtDokumentCollection __SendtDokumentCollection;

		/// <summary>
		/// A collection field with XmlElement naming the item type, so each EksisterendeTjeneste is
		/// written as a repeated element directly under the root, with no wrapper.
		/// </summary>
		[XmlElement("EksisterendeTjeneste", typeof(EksisterendeTjeneste), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced)]
		public EksisterendeTjenesteCollection __EksisterendeTjenesteCollection;

		[XmlElement("AssistertKommunikasjon", typeof(AssistertKommunikasjon), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced)]
		public AssistertKommunikasjonCollection __AssistertKommunikasjonCollection;

		
		/// <summary>
		/// Returning the typed field as ArrayList requires each collection type here to convert to
		/// ArrayList. The setter hands the value to CollectionHelper.Copy instead of assigning it.
		/// </summary>
		[XmlIgnore()]	
		public override ArrayList ParorendeForesattCollection 
		{
			get{return __ParorendeForesattCollection;}
			set{CollectionHelper.Copy(value, ref __ParorendeForesattCollection);}
		}
		
		[XmlIgnore()]	
		public override ArrayList KontaktpersonHelsepersonellCollection 
		{
			get{return __KontaktpersonHelsepersonellCollection;}
			set{CollectionHelper.Copy(value, ref __KontaktpersonHelsepersonellCollection);}
		}
		
		[XmlIgnore()]	
		public override ArrayList AnsvarForRapportCollection 
		{
			get{return __AnsvarForRapportCollection;}
			set{CollectionHelper.Copy(value, ref __AnsvarForRapportCollection);}
		}
		
		[XmlIgnore()]	
		public override ArrayList SendDokumentCollection 
		{
			get{return __SendtDokumentCollection;}
			set{CollectionHelper.Copy(value, ref __SendtDokumentCollection);}
		}
		
		/// <summary>
		/// Reads the EksisterendeTjenesteCollection property on every call, so the helper always
		/// receives the list currently in the field together with the cache to update.
		/// </summary>
		[XmlIgnore()]	
		public IEnumerator EksisterendeTjenesteCollectionEnum 
		{
			get{return CollectionHelper.GetEnumerator(this.EksisterendeTjenesteCollection, ref _eksisterendeTjenesteEnum);}
		}
		
		/// <summary>
		/// Not an override, so this collection is reachable through this class or its interfaces
		/// but not through PomeldingBase.
		/// </summary>
		[XmlIgnore()]	
		public ArrayList EksisterendeTjenesteCollection 
		{
			get{return __EksisterendeTjenesteCollection;}
			set{CollectionHelper.Copy(value, ref __EksisterendeTjenesteCollection);}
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
		/// Same pairing as EksisterendeTjeneste: the current AssistertKommunikasjonCollection and
		/// its cache field go to the helper on each read.
		/// </summary>
		[XmlIgnore()]
		public IEnumerator AssistertKommunikasjonCollectionEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator(AssistertKommunikasjonCollection, ref _assistertKommunikasjonEnum);
			}
		}

		/// <summary>
		/// The getter returns the typed field as an ArrayList. Writes go through
		/// CollectionHelper.Copy with the field by ref, which decides what the field holds
		/// afterwards.
		/// </summary>
		[XmlIgnore()]
		public ArrayList AssistertKommunikasjonCollection
		{
			get { return __AssistertKommunikasjonCollection; }
			set { CollectionHelper.Copy(value, ref __AssistertKommunikasjonCollection); }
		}
	}
}
