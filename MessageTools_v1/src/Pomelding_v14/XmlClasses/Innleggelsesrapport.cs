/*
 * Describes the XML shape of an admission report message so that XmlSerializer can read and write
 * it. The public double-underscore fields set the element names, namespaces and order. The
 * XmlIgnore properties give callers and the base class typed access to the same storage.
 * List-valued elements sit in ArrayList-based collection fields and are set through
 * CollectionHelper.Copy, while single elements are plain field assignments. The medication list
 * can also be reached as one item, its first entry, through Legemiddelinfo, and three enumerator
 * properties keep an enumerator in private fields between reads.
 */
using System;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	/// <summary>
	/// XmlRoot fixes the root element name, so renaming the class does not change the XML.
	/// IsNullable=false on the root means a null report is not written as a nil element.
	/// </summary>
	[Serializable()]
	[XmlRoot(IsNullable=false, ElementName="Innleggelsesrapport")]
	public class Innleggelsesrapport: TverrfagligRapportBase, IInfoAssistertKommunikasjonCollectionParent, IParorendeForesattCollectionParent, ILegemiddelinfoSingleParent, ILegemiddelinfoCollectionParent, IKontaktpersonHelsepersonellCollectionParent, IAnsvarForRapportCollectionParent, ISendtDokumentCollectionParent, IInfoMedisinskDiagnoseCollectionParent, IOpplysningerAndreFaggrupperParent, IMedisinskfagligeOpplysningerParent, IEksisterendeTjenesteCollectionParent, IOpplysningerOmHjelpemidlerParent
	{
		#region Fields

		/// <summary>
		/// Each public field maps to one child element, and XmlSerializer writes them in
		/// declaration order, so moving a field changes the element sequence. IsNullable=false
		/// leaves a null field out of the document instead of writing a nil element.
		/// EditorBrowsable Advanced hides these fields from default IntelliSense listings; the
		/// properties below give typed access to them.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]      
		[XmlElement(IsNullable=false, ElementName="InformasjonOmForsendelsen", Type=typeof(InformasjonOmForsendelsen), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		public InformasjonOmForsendelsen __InformasjonOmForsendelsen;

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]      
		[XmlElement(IsNullable=false, ElementName="TilleggsopplysningPasient", Type=typeof(TilleggsopplysningPasient), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		public TilleggsopplysningPasient __TilleggsopplysningPasient;

		/// <summary>
		/// XmlElement on a collection field writes a flat run of repeated ParorendeForesatt
		/// elements with no wrapper element. The Type argument names the item type the serializer
		/// expects inside the ArrayList-based collection, and an empty or null collection produces
		/// no elements.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]      
		[XmlElement(IsNullable=false, ElementName="ParorendeForesatt", Type=typeof(ParorendeForesatt), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		public ParorendeForesattCollection __ParorendeForesattCollection;

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]      
		[XmlElement(IsNullable=false, ElementName="KontaktpersonHelsepersonell", Type=typeof(KontaktpersonHelsepersonell), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		public KontaktpersonHelsepersonellCollection __KontaktpersonHelsepersonellCollection;

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]      
		[XmlElement(IsNullable=false, ElementName="AnsvarForRapport", Type=typeof(AnsvarForRapport), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		public AnsvarForRapportCollection __AnsvarForRapportCollection;

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]      
		[XmlElement(IsNullable=false, ElementName="SendtDokument", Type=typeof(SendtDokument), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		public SendtDokumentCollection __SendtDokumentCollection;

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]      
		[XmlElement(IsNullable=false, ElementName="InfoMedisinskDiagnose", Type=typeof(InfoMedisinskDiagnose), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		public InfoMedisinskDiagnoseCollection __InfoMedisinskDiagnoseCollection;

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]      
		[XmlElement(IsNullable=false, ElementName="MedisinskfagligeOpplysninger", Type=typeof(MedisinskfagligeOpplysninger), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		public MedisinskfagligeOpplysninger __MedisinskfagligeOpplysninger;

		/// <summary>
		/// Medication entries use the EPJ legemiddel class and are qualified with a different XML
		/// namespace from every other field here.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]      
		[XmlElement(IsNullable=false, ElementName="Legemiddelinfo", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses.Legemiddelinfo), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj3/2008-02-20")]
		public LegemiddelinfoCollection __LegemiddelinfoCollection;

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]      
		[XmlElement(IsNullable=false, ElementName="EksisterendeTjeneste", Type=typeof(EksisterendeTjeneste), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		public EksisterendeTjenesteCollection __EksisterendeTjenesteCollection;

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]      
		[XmlElement(IsNullable=false, ElementName="InfoKartleggingFunksjonsniva", Type=typeof(InfoKartleggingFunksjonsniva), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		public InfoKartleggingFunksjonsniva __InfoKartleggingFunksjonsniva;

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]      
		[XmlElement(IsNullable=false, ElementName="InfoAndreViktigeOpplysninger", Type=typeof(InfoAndreViktigeOpplysninger), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		public InfoAndreViktigeOpplysninger __InfoAndreViktigeOpplysninger;

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]      
		[XmlElement(IsNullable=false, ElementName="Sykepleierdokumentasjon", Type=typeof(Sykepleierdokumentasjon), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		public Sykepleierdokumentasjon __Sykepleierdokumentasjon;

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]      
		[XmlElement(IsNullable=false, ElementName="OpplysningerAndreFaggrupper", Type=typeof(OpplysningerAndreFaggrupper), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		public OpplysningerAndreFaggrupper __OpplysningerAndreFaggrupper;

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]      
		[XmlElement(IsNullable=false, ElementName="OpplysningerOmHjelpemidler", Type=typeof(OpplysningerOmHjelpemidler), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		public OpplysningerOmHjelpemidler __OpplysningerOmHjelpemidler;

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]      
		[XmlElement(IsNullable=false, ElementName="InfoAssistertKommunikasjon", Type=typeof(InfoAssistertKommunikasjon), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		public InfoAssistertKommunikasjonCollection __InfoAssistertKommunikasjonCollection;

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]      
		[XmlElement(IsNullable=false, ElementName="InfoReservasjon", Type=typeof(InfoReservasjon), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		public InfoReservasjonCollection __InfoReservasjonCollection;

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]      
		[XmlElement(IsNullable=false, ElementName="InfoInformasjonGitt", Type=typeof(InfoInformasjonGitt), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		public InfoInformasjonGittCollection __InfoInformasjonGittCollection;

		#endregion


		/// <summary>
		/// XmlSerializer needs a public parameterless constructor. Every field starts null, so the
		/// collection getters return null until a value is set or deserialized.
		/// </summary>
		public Innleggelsesrapport()
		{
		}
			
		#region Public properties

		/// <summary>
		/// XmlIgnore keeps the element from being written twice: it is written once, through its
		/// backing field. The getter returns the backing field itself, so callers may see null. The
		/// setter passes the field by reference to CollectionHelper.Copy, which lets the helper
		/// assign it.
		/// </summary>
		[XmlIgnore]
		public override System.Collections.ArrayList ParorendeForesattCollection
		{
			get
			{
				return this.__ParorendeForesattCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref this.__ParorendeForesattCollection);
			}
		}

		[XmlIgnore]
		public override System.Collections.ArrayList KontaktpersonHelsepersonellCollection
		{
			get
			{
				return this.__KontaktpersonHelsepersonellCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref this.__KontaktpersonHelsepersonellCollection);
			}
		}

		/// <summary>
		/// This is a single-item view of the medication list that reads and writes slot 0 of
		/// __LegemiddelinfoCollection. Both accessors call InitCollection first, and the Count
		/// checks that follow depend on that call leaving the field non-null.
		/// </summary>
		[XmlIgnore]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses.Legemiddelinfo Legemiddelinfo
		{
			get
			{
				CollectionHelper.InitCollection(ref this.__LegemiddelinfoCollection);
				// An empty list gives null. With entries [A, B] the getter returns A and ignores
				// B.
				if (__LegemiddelinfoCollection.Count <= 0) return null; else return __LegemiddelinfoCollection[0];
			}
			set
			{
				CollectionHelper.InitCollection(ref this.__LegemiddelinfoCollection);
				// On an empty list the value is appended and becomes the only entry. Otherwise
				// only index 0 is replaced, so [A, B] set to C becomes [C, B]. A null value is
				// stored as given in both cases.
				if (this.__LegemiddelinfoCollection.Count <= 0) this.__LegemiddelinfoCollection.Add(value); else this.__LegemiddelinfoCollection[0] = value;
			}
		}

		[XmlIgnore]
		public OpplysningerAndreFaggrupper OpplysningerAndreFaggrupper
		{
			get
			{
				return this.__OpplysningerAndreFaggrupper;
			}
			set
			{
				this.__OpplysningerAndreFaggrupper = value;
			}
		}

		/// <summary>
		/// The cached enumerator field is passed by reference, so CollectionHelper can replace the
		/// instance held in _infoAssistertKommunikasjonEnum. What this property returns may
		/// therefore depend on that field's state from earlier reads.
		/// </summary>
		[XmlIgnore]
		public System.Collections.IEnumerator InfoAssistertKommunikasjonCollectionEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator( this.InfoAssistertKommunikasjonCollection, ref _infoAssistertKommunikasjonEnum);
			}
		}

		/// <summary>
		/// This list is the source that InfoAssistertKommunikasjonCollectionEnum enumerates. It is
		/// written as repeated InfoAssistertKommunikasjon elements through its backing field.
		/// </summary>
		[XmlIgnore]
		public System.Collections.ArrayList InfoAssistertKommunikasjonCollection
		{
			get
			{
				return this.__InfoAssistertKommunikasjonCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref this.__InfoAssistertKommunikasjonCollection);
			}
		}

		[XmlIgnore]
		public override System.Collections.ArrayList AnsvarForRapportCollection
		{
			get
			{
				return this.__AnsvarForRapportCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref this.__AnsvarForRapportCollection);
			}
		}

		/// <summary>
		/// The property name SendDokumentCollection differs from the backing field and the
		/// SendtDokument element name. Only the field attribute sets the XML name, so the property
		/// name has no effect on output.
		/// </summary>
		[XmlIgnore]
		public override System.Collections.ArrayList SendDokumentCollection
		{
			get
			{
				return this.__SendtDokumentCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref this.__SendtDokumentCollection);
			}
		}

		[XmlIgnore]
		public override System.Collections.ArrayList InfoMedisinskDiagnoseCollection
		{
			get
			{
				return this.__InfoMedisinskDiagnoseCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref this.__InfoMedisinskDiagnoseCollection);
			}
		}

		/// <summary>
		/// Single-element properties like this one assign the field directly with no helper call.
		/// Setting null drops the element from the next serialized output because of
		/// IsNullable=false.
		/// </summary>
		[XmlIgnore]
		public override Sykepleierdokumentasjon Sykepleierdokumentasjon
		{
			get
			{
				return this.__Sykepleierdokumentasjon;
			}
			set
			{
				this.__Sykepleierdokumentasjon = value;
			}
		}

		[XmlIgnore]
		public override MedisinskfagligeOpplysninger MedisinskfagligeOpplysninger
		{
			get
			{
				return this.__MedisinskfagligeOpplysninger;
			}
			set
			{
				this.__MedisinskfagligeOpplysninger = value;
			}
		}

		[XmlIgnore]
		public override InfoAndreViktigeOpplysninger InfoAndreViktigeOpplysninger
		{
			get
			{
				return this.__InfoAndreViktigeOpplysninger;
			}
			set
			{
				this.__InfoAndreViktigeOpplysninger = value;
			}
		}

		[XmlIgnore]
		public override InfoKartleggingFunksjonsniva InfoKartleggingFunksjonsniva
		{
			get
			{
				return this.__InfoKartleggingFunksjonsniva;
			}
			set
			{
				this.__InfoKartleggingFunksjonsniva = value;
			}
		}

		[XmlIgnore]
		public override System.Collections.ArrayList InfoInformasjonGittCollection
		{
			get
			{
				return this.__InfoInformasjonGittCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref this.__InfoInformasjonGittCollection);
			}
		}

		/// <summary>
		/// Although the name InfoReservasjon has no Collection suffix, this property returns and
		/// sets the list __InfoReservasjonCollection, which is written as repeated InfoReservasjon
		/// elements.
		/// </summary>
		[XmlIgnore]
		public override System.Collections.ArrayList InfoReservasjon
		{
			get
			{
				return this.__InfoReservasjonCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref this.__InfoReservasjonCollection);
			}
		}

		[XmlIgnore]
		public override InformasjonOmForsendelsen InformasjonOmForsendelsen
		{
			get
			{
				return this.__InformasjonOmForsendelsen;
			}
			set
			{
				this.__InformasjonOmForsendelsen = value;
			}
		}

		[XmlIgnore]
		public override TilleggsopplysningPasient TilleggsopplysningPasient
		{
			get
			{
				return this.__TilleggsopplysningPasient;
			}
			set
			{
				this.__TilleggsopplysningPasient = value;
			}
		}

		/// <summary>
		/// This enumerates LegemiddelinfoCollection, the same list behind the single-item
		/// Legemiddelinfo property, so an entry set through Legemiddelinfo comes first here. The
		/// enumerator is held in _legemiddelinfoEnum between reads.
		/// </summary>
		[XmlIgnore]
		public System.Collections.IEnumerator LegemiddelinfoEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator(this.LegemiddelinfoCollection, ref _legemiddelinfoEnum);
			}
		}

		/// <summary>
		/// The field is returned without InitCollection. Unlike Legemiddelinfo, this getter can
		/// return null on a fresh instance.
		/// </summary>
		[XmlIgnore]
		public System.Collections.ArrayList LegemiddelinfoCollection
		{
			get
			{
				return this.__LegemiddelinfoCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref this.__LegemiddelinfoCollection);
			}
		}

		/// <summary>
		/// This uses _eksisterendeTjenesteEnum the same way the other two enumerator properties use
		/// their cache fields.
		/// </summary>
		[XmlIgnore]
		public System.Collections.IEnumerator EksisterendeTjenesteCollectionEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator( this.EksisterendeTjenesteCollection, ref _eksisterendeTjenesteEnum);
			}
		}

		[XmlIgnore]
		public System.Collections.ArrayList EksisterendeTjenesteCollection
		{
			get
			{
				return this.__EksisterendeTjenesteCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref this.__EksisterendeTjenesteCollection);
			}
		}
		/// <summary>
		/// This is a plain field-backed property declared here, not an override. Null leaves the
		/// OpplysningerOmHjelpemidler element out of the output.
		/// </summary>
		[XmlIgnore]
		public OpplysningerOmHjelpemidler OpplysningerOmHjelpemidler
		{
			get
			{
				return this.__OpplysningerOmHjelpemidler;
			}
			set
			{
				this.__OpplysningerOmHjelpemidler = value;
			}
		}


		#endregion

		#region Fields (implmix)
		/// <summary>
		/// These are private enumerator caches used only by the three Enum properties.
		/// XmlSerializer handles only public members, so they never appear in the XML and are not
		/// restored by deserialization.
		/// </summary>
		System.Collections.IEnumerator _infoAssistertKommunikasjonEnum;
		System.Collections.IEnumerator _legemiddelinfoEnum;
		System.Collections.IEnumerator _eksisterendeTjenesteEnum;
		#endregion
	}
}
