/*
 * Models the interdisciplinary discharge report of the v15 message as an object graph that
 * XmlSerializer writes and reads under a TverrfagligEpikrise root element. All of its content
 * lives in public double-underscore fields. Each field's XmlElement attribute fixes the element
 * name, the concrete item type and the XML namespace. The public properties over those fields
 * carry XmlIgnore, so the serializer meets each element once, through its field. Collection
 * setters pass the incoming value, with the field by ref, to CollectionHelper.Copy, and enumerator
 * properties pass a collection plus a private cached enumerator to CollectionHelper.GetEnumerator.
 * Many properties override abstract members of the base class, so code written against the base
 * reaches this message's data.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	/// <summary>
	/// The root element name is fixed here rather than taken from the class name. No Namespace is
	/// given, so the root is not put in the poKomponent namespace that the child fields use unless
	/// the caller supplies a default namespace to the serializer. Serializable concerns runtime
	/// serialization and is separate from this XML mapping.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(IsNullable=false, ElementName="TverrfagligEpikrise")]
	[Serializable]	
	public class TverrfagligEpikrise : TverrfagligRapportBase,IInfoAssistertKommunikasjonCollectionParent, IParorendeForesattCollectionParent, IKontaktpersonHelsepersonellCollectionParent,IOpplysningerAndreFaggrupperCollectionParent,ISykepleierdokumentasjonParent,IOpplysningerOmHjelpemidlerParent,ITjenesteBehovCollectionParent,ITypeInnholdIMeldingParent
	{
		#region Feltvariabler

		/// <summary>
		/// These public fields are what XmlSerializer actually maps, since every property over them
		/// is ignored. Form=Qualified writes each element in the poKomponent namespace. The
		/// serializer generally follows declaration order, so moving a field can reorder the output
		/// elements and break the order the schema expects. IsNullable=false makes a null field
		/// drop out of the output instead of appearing as a nil element.
		/// </summary>
		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InformasjonOmForsendelsen), ElementName="InformasjonOmForsendelsen", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InformasjonOmForsendelsen __InformasjonOmForsendelsen;		
		
		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.TilleggsopplysningPasient), ElementName="TilleggsopplysningPasient", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.TilleggsopplysningPasient __TilleggsopplysningPasient;		
        
		/// <summary>
		/// Because the XmlElement attribute on a collection field names the item type, each item is
		/// written as a repeated ParorendeForesatt element directly under the root, with no
		/// wrapper. On read, the items are added to this field's collection type.
		/// </summary>
		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.ParorendeForesatt), ElementName="ParorendeForesatt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.ParorendeForesattCollection __ParorendeForesattCollection;		

		/// <summary>
		/// TilknyttetEnhetCollection and TilknyttetEnhetEnum read this field, and both override
		/// base members, so a change of type here must still satisfy the base signatures.
		/// </summary>
		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.TilknyttetEnhet), ElementName="TilknyttetEnhet", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.TilknyttetEnhetCollection __TilknyttetEnhetCollection;					

		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.KontaktpersonHelsepersonell), ElementName="KontaktpersonHelsepersonell", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.KontaktpersonHelsepersonellCollection __KontaktpersonHelsepersonellCollection;

		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.AnsvarForRapport), ElementName="AnsvarForRapport", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.AnsvarForRapportCollection __AnsvarForRapportCollection;
				
		/// <summary>
		/// The property over this field is spelled SendDokumentCollection, without the t. Search by
		/// the field name when tracing where sent documents are read or set.
		/// </summary>
		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.SendtDokument), ElementName="SendtDokument", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.SendtDokumentCollection __SendtDokumentCollection;		
		
		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.TypeInnholdIMelding), ElementName="TypeInnholdIMelding", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.TypeInnholdIMelding __TypeInnholdIMelding;		

		/// <summary>
		/// No collection property wraps this field. Code reads it only through
		/// OpplysningOppholdEnum below, or by touching the field itself.
		/// </summary>
		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.OpplysningOpphold), ElementName="OpplysningOpphold", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.OpplysningOppholdCollection __OpplysningOppholdCollection;		
			
		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InfoMedisinskDiagnose), ElementName="InfoMedisinskDiagnose", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InfoMedisinskDiagnoseCollection __InfoMedisinskDiagnoseCollection;		

		/// <summary>
		/// The short type name here resolves to the Sykepleierdokumentasjon of this class's own
		/// namespace. That is the same type the field is declared with, because types in the
		/// enclosing namespace take precedence over those brought in by using directives.
		/// </summary>
		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Sykepleierdokumentasjon), ElementName="Sykepleierdokumentasjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.Sykepleierdokumentasjon __Sykepleierdokumentasjon;		
		
		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.MedisinskfagligeOpplysninger), ElementName="MedisinskfagligeOpplysninger", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.MedisinskfagligeOpplysninger __MedisinskfagligeOpplysninger;	
		
		/// <summary>
		/// This is the one field whose item type comes from the EPJLegemiddel classes. Its elements
		/// are written in the epj3 namespace rather than poKomponent, so the output mixes two XML
		/// namespaces under one root.
		/// </summary>
		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ), System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses.Legemiddelinfo), ElementName="Legemiddelinfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj3/2008-02-20")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses.LegemiddelinfoCollection __LegemiddelinfoCollection;		

		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InfoAndreViktigeOpplysninger), ElementName="InfoAndreViktigeOpplysninger", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InfoAndreViktigeOpplysninger __InfoAndreViktigeOpplysninger;		

		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.OpplysningerAndreFaggrupper), ElementName="OpplysningerAndreFaggrupper", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.OpplysningerAndreFaggrupperCollection __OpplysningerAndreFaggrupperCollection;		

		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InfoKartleggingFunksjonsniva), ElementName="InfoKartleggingFunksjonsniva", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InfoKartleggingFunksjonsniva __InfoKartleggingFunksjonsniva;		

		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.TjenesteBehov), ElementName="TjenesteBehov", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.TjenesteBehovCollection __TjenesteBehovCollection;		

		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InfoInformasjonGitt), ElementName="InfoInformasjonGitt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InfoInformasjonGittCollection __InfoInformasjonGittCollection;

		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InfoAssistertKommunikasjon), ElementName="InfoAssistertKommunikasjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InfoAssistertKommunikasjonCollection __InfoAssistertKommunikasjonCollection;
		
		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InfoReservasjon), ElementName="InfoReservasjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InfoReservasjonCollection __InfoReservasjonCollection;
		
		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InfoKontrolltime), ElementName="InfoKontrolltime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InfoKontrolltimeCollection __InfoKontrolltimeCollection;		

		[ System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Advanced ),System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.OpplysningerOmHjelpemidler), ElementName="OpplysningerOmHjelpemidler", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.OpplysningerOmHjelpemidler __OpplysningerOmHjelpemidler;		

		/// <summary>
		/// Holds one cached enumerator for each of six collections. Each is passed by ref to
		/// CollectionHelper.GetEnumerator, so the helper can keep or replace it between calls to
		/// the matching Enum property. Being private, these fields are never seen by XmlSerializer.
		/// </summary>
		private System.Collections.IEnumerator
			_infoAssistertKommunikasjonEnum,
			_opplysningerAndreFaggrupperEnum,
			_opplysningOppholdEnum,
			_infoKontrolltimeEnum,
			_tilknyttetEnhetEnum,	
			_tjenesteBehovEnum;

		#endregion

		#region Egenskaper

		/// <summary>
		/// Overrides an ArrayList-typed base property. Returning the typed field compiles because
		/// the collection type is assignable to ArrayList. XmlIgnore stops the serializer from
		/// writing the same items a second time beside the field.
		/// </summary>
		[ System.Xml.Serialization.XmlIgnore ]
		public override System.Collections.ArrayList ParorendeForesattCollection
		{
			get
			{
				return __ParorendeForesattCollection;
			}
			set
			{
				// The setter does not assign directly. The value and the field, by ref, go to
				// CollectionHelper.Copy typed as ParorendeForesattCollection, so that helper
				// decides what the field holds afterwards, including when the value is null. Every
				// collection setter in this class follows the same pattern.
				CollectionHelper.Copy<ParorendeForesattCollection>(value,ref __ParorendeForesattCollection);
			}
		}

		[ System.Xml.Serialization.XmlIgnore ]
		public override System.Collections.ArrayList KontaktpersonHelsepersonellCollection
		{
			get
			{
				return __KontaktpersonHelsepersonellCollection;
			}
			set
			{
				// Any ArrayList is accepted here. Turning it into a
				// KontaktpersonHelsepersonellCollection is left to CollectionHelper.Copy through
				// its type argument.
				CollectionHelper.Copy<KontaktpersonHelsepersonellCollection>(value, ref __KontaktpersonHelsepersonellCollection);
			}
		}

		[ System.Xml.Serialization.XmlIgnore ]
		public override System.Collections.ArrayList AnsvarForRapportCollection
		{
			get
			{
				return __AnsvarForRapportCollection;
			}
			set
			{
				CollectionHelper.Copy<AnsvarForRapportCollection>(value, ref __AnsvarForRapportCollection);
			}
		}

		/// <summary>
		/// The name keeps the base member's spelling, SendDokument, while the field and the element
		/// use SendtDokument. Renaming either side breaks the override or the XML mapping.
		/// </summary>
		[ System.Xml.Serialization.XmlIgnore ]
		public override System.Collections.ArrayList SendDokumentCollection
		{
			get
			{
				return __SendtDokumentCollection;
			}
			set
			{
				CollectionHelper.Copy<SendtDokumentCollection>(value, ref __SendtDokumentCollection);
			}
		}

		[ System.Xml.Serialization.XmlIgnore ]
		public override System.Collections.ArrayList InfoMedisinskDiagnoseCollection
		{
			get
			{
				return __InfoMedisinskDiagnoseCollection;
			}
			set
			{
				// Diagnoses set through the base-typed ArrayList end up in the typed field that
				// the serializer writes as repeated InfoMedisinskDiagnose elements.
				CollectionHelper.Copy<InfoMedisinskDiagnoseCollection>(value, ref __InfoMedisinskDiagnoseCollection);
			}
		}

		/// <summary>
		/// Single-object properties like this one assign the field directly. Setting null clears
		/// the element, because a null field with IsNullable=false is left out of the XML.
		/// </summary>
		[ System.Xml.Serialization.XmlIgnore ]
		public override Sykepleierdokumentasjon Sykepleierdokumentasjon
		{
			get
			{
				return __Sykepleierdokumentasjon;
			}
			set
			{
				__Sykepleierdokumentasjon = value;
			}
		}		
		
		[ System.Xml.Serialization.XmlIgnore ]		
		public override MedisinskfagligeOpplysninger MedisinskfagligeOpplysninger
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

		[ System.Xml.Serialization.XmlIgnore ]
		public System.Collections.IEnumerator OpplysningerAndreFaggrupperEnum
		{
			get
			{
				// Goes through the public property rather than the field, so it sees whatever the
				// property getter returns. The cached _opplysningerAndreFaggrupperEnum is handed
				// over by ref for the helper to keep or replace.
				return CollectionHelper.GetEnumerator (this.OpplysningerAndreFaggrupperCollection, ref this._opplysningerAndreFaggrupperEnum);
			}
		}	

		/// <summary>
		/// This property is not an override and is typed as the concrete collection, so unlike the
		/// ArrayList overrides its setter only accepts an OpplysningerAndreFaggrupperCollection
		/// before passing it on to Copy.
		/// </summary>
		[ System.Xml.Serialization.XmlIgnore ]
		public OpplysningerAndreFaggrupperCollection OpplysningerAndreFaggrupperCollection 
		{
			get
			{
				return __OpplysningerAndreFaggrupperCollection;
			}
			set
			{
				CollectionHelper.Copy<OpplysningerAndreFaggrupperCollection>(value, ref __OpplysningerAndreFaggrupperCollection);
			}
		}
			
		[ System.Xml.Serialization.XmlIgnore ]
		public override InfoAndreViktigeOpplysninger InfoAndreViktigeOpplysninger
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

		[ System.Xml.Serialization.XmlIgnore ]
		public override InfoKartleggingFunksjonsniva  InfoKartleggingFunksjonsniva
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

		[ System.Xml.Serialization.XmlIgnore ]
		public override System.Collections.ArrayList InfoInformasjonGittCollection
		{
			get
			{
				return __InfoInformasjonGittCollection;
			}
			set
			{
				// The base declares this property as ArrayList. The typed
				// InfoInformasjonGittCollection is only produced inside CollectionHelper.Copy.
				CollectionHelper.Copy<InfoInformasjonGittCollection>(value, ref __InfoInformasjonGittCollection);
			}
		}

		[ System.Xml.Serialization.XmlIgnore ]
		public System.Collections.IEnumerator InfoAssistertKommunikasjonCollectionEnum
		{
			get
			{
				// Enumerates through the ArrayList-typed InfoAssistertKommunikasjonCollection
				// property. The cached enumerator field is kept between calls by ref.
				return CollectionHelper.GetEnumerator (this.InfoAssistertKommunikasjonCollection, ref this._infoAssistertKommunikasjonEnum);
			}
		}

		/// <summary>
		/// Exposed as ArrayList even though nothing here is overridden, so callers may pass any
		/// ArrayList. The typing to InfoAssistertKommunikasjonCollection happens in the Copy call.
		/// </summary>
		[ System.Xml.Serialization.XmlIgnore ]
		public System.Collections.ArrayList InfoAssistertKommunikasjonCollection 
		{
			get
			{
				return __InfoAssistertKommunikasjonCollection;
			}
			set
			{
				CollectionHelper.Copy<InfoAssistertKommunikasjonCollection>(value,ref __InfoAssistertKommunikasjonCollection);
			}
		}

		/// <summary>
		/// Despite the name without a Collection suffix, this returns the whole
		/// InfoReservasjonCollection and overrides the base member of the same name.
		/// </summary>
		[ System.Xml.Serialization.XmlIgnore ]	
		public override InfoReservasjonCollection InfoReservasjon 
		{
			get
			{
				return __InfoReservasjonCollection;
			}
			set
			{
				CollectionHelper.Copy<InfoReservasjonCollection>(value,ref __InfoReservasjonCollection);
			}
		}
						
		/// <summary>
		/// Reads the field directly instead of a property, and has no XmlIgnore. Being a get-only
		/// IEnumerator, it is still not written by XmlSerializer.
		/// </summary>
		public System.Collections.IEnumerator OpplysningOppholdEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator (this.__OpplysningOppholdCollection, ref this._opplysningOppholdEnum);
			}
		}

		/// <summary>
		/// Same pattern as OpplysningOppholdEnum: the helper gets the raw field and the cached
		/// _infoKontrolltimeEnum by ref. No collection property wraps InfoKontrolltime in this
		/// class.
		/// </summary>
		public System.Collections.IEnumerator InfoKontrolltimeEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator (this.__InfoKontrolltimeCollection, ref this._infoKontrolltimeEnum);
			}
		}
			
		[ System.Xml.Serialization.XmlIgnore ]
		public override InformasjonOmForsendelsen InformasjonOmForsendelsen
		{
			get
			{
				return __InformasjonOmForsendelsen;
			}
			set
			{
				// Assigning null removes the InformasjonOmForsendelsen element from the serialized
				// output, since the field is not nullable in XML.
				__InformasjonOmForsendelsen = value;
			}
		}

		[ System.Xml.Serialization.XmlIgnore ]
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

		/// <summary>
		/// Like its neighbours, this property carries the XmlIgnore attribute.
		/// </summary>
		[ System.Xml.Serialization.XmlIgnore ]
		public OpplysningerOmHjelpemidler OpplysningerOmHjelpemidler
		{
			get
			{
				return __OpplysningerOmHjelpemidler;
			}
			set
			{
				// A null value here leaves out the OpplysningerOmHjelpemidler element when
				// serializing.
				__OpplysningerOmHjelpemidler = value;
			}
		}
		
		[ System.Xml.Serialization.XmlIgnore ]
		public override System.Collections.IEnumerator TilknyttetEnhetEnum
		{
			get
			{
				// Fills in a get-only abstract enumerator from the base class, using the
				// overriding TilknyttetEnhetCollection property and the cached
				// _tilknyttetEnhetEnum.
				return CollectionHelper.GetEnumerator (this.TilknyttetEnhetCollection, ref this._tilknyttetEnhetEnum);
			}
		}

		/// <summary>
		/// The base types this property as TilknyttetEnhetCollection rather than ArrayList, so only
		/// that concrete type can be assigned before Copy runs.
		/// </summary>
		[ System.Xml.Serialization.XmlIgnore ]
		public override TilknyttetEnhetCollection TilknyttetEnhetCollection 
		{
			get
			{
				return __TilknyttetEnhetCollection;
			}
			set
			{
				CollectionHelper.Copy<TilknyttetEnhetCollection>(value,ref __TilknyttetEnhetCollection);
			}
		}

		[ System.Xml.Serialization.XmlIgnore ]
		public System.Collections.IEnumerator TjenesteBehovEnum
		{
			get
			{
				// Uses the TjenesteBehovCollection property, so whatever CollectionHelper.Copy
				// left in the field is what gets enumerated.
				return CollectionHelper.GetEnumerator (this.TjenesteBehovCollection, ref this._tjenesteBehovEnum);
			}
		}

		[ System.Xml.Serialization.XmlIgnore ]
		public TjenesteBehovCollection TjenesteBehovCollection 
		{
			get
			{
				return __TjenesteBehovCollection;
			}
			set
			{
				CollectionHelper.Copy<TjenesteBehovCollection>(value,ref __TjenesteBehovCollection);
			}
		}

		[ System.Xml.Serialization.XmlIgnore ]
		public TypeInnholdIMelding TypeInnholdIMelding
		{
			get
			{
				return __TypeInnholdIMelding;
			}
			set
			{
				// This is a plain pass-through to the field. Null omits the TypeInnholdIMelding
				// element on write.
				__TypeInnholdIMelding = value;
			}
		}
		
		#endregion
	}
}
