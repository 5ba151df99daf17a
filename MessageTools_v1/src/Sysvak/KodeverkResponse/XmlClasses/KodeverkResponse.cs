using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.XmlClasses {
	///<summary>
	///<para>Warning! DO NOT CHANGE THIS FILE</para>
	///<para>Format: 3.0</para>
	///<para>Generated: 06.09.2011 10:18:20</para>
	///<para>Parameters: LanguageSyntax=CS, NameSpaceId=KodeverkResponse, RootClass=KodeverkResponse, AdjustForCrossVersionMerge=True, Sort=False, NullableTypes=False, EnumTruncated=False</para>
	///</summary>
	[Serializable()]
	[XmlRootAttribute(ElementName="KodeverkResponse", IsNullable=false)]
	public class KodeverkResponse : ConvertToTypeBase, IBehandlingsresultatParent {
		/// <summary>
		/// One cached enumerator per code-list collection, each passed by reference to
		/// CollectionHelper from its matching Enum property.
		/// </summary>
		private IEnumerator _arsakTilManglendeVaksineringEnum;
		private IEnumerator _bydelEnum;
		private IEnumerator _fylkeEnum;
		private IEnumerator _helseenhetTypeIdEnum;
		private IEnumerator _kjonnEnum;
		private IEnumerator _kommuneEnum;
		private IEnumerator _personTypeIdEnum;
		private IEnumerator _poststedEnum;
		private IEnumerator _preparatEnum;
		private IEnumerator _vaksinandDokumentasjonTypeIdEnum;
		private IEnumerator _vaksinasjonDokumentasjonTypeIdEnum;
		private IEnumerator _vaksineEnum;
		private IEnumerator _varighetEnum;

		#region ===== Properties =====

		/// <summary>
		/// <para>Corresponds to XML Element: 'Behandlingsresultat' with MaxOccurs = 1, MinOccurs = 1 (Required)</para>
		/// <para>Datastructure to use as output from Messages-class. It wrap informations about result of procesing, and one or more value for the result.</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(typeof(Behandlingsresultat), ElementName="Behandlingsresultat", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Behandlingsresultat __Behandlingsresultat; 

		/// <summary>
		/// Returns null when unset instead of creating a result, so a response read without one
		/// shows null here.
		/// </summary>
		[XmlIgnoreAttribute()]
		public Behandlingsresultat Behandlingsresultat {
			get { return __Behandlingsresultat; }
			set { __Behandlingsresultat=value; }
		}

		/// <summary>
		/// <para>Corresponds to XML Element: 'Fylke' with MaxOccurs = unbounded, MinOccurs = 1 (Required)</para>
		/// <para>Answer fylkesinformation..</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(typeof(CS), ElementName="Fylke", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CSCollection __FylkeCollection; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'Kommune' with MaxOccurs = unbounded, MinOccurs = 1 (Required)</para>
		/// <para>Answer kommunenummer og navn</para>
		/// </summary>
		[XmlElementAttribute(typeof(CS), ElementName="Kommune", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CSCollection __KommuneCollection; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'Bydel' with MaxOccurs = unbounded, MinOccurs = 1 (Required)</para>
		/// <para>Placeholder</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(typeof(CS), ElementName="Bydel", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CSCollection __BydelCollection; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'Poststed' with MaxOccurs = unbounded, MinOccurs = 1 (Required)</para>
		/// <para>Answer poststed</para>
		/// </summary>
		[XmlElementAttribute(typeof(CS), ElementName="Poststed", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CSCollection __PoststedCollection; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'Kjonn' with MaxOccurs = unbounded, MinOccurs = 1 (Required)</para>
		/// <para>Answer kjønnskoden og verdien</para>
		/// </summary>
		[XmlElementAttribute(typeof(CS), ElementName="Kjonn", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CSCollection __KjonnCollection; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'PersonTypeId' with MaxOccurs = unbounded, MinOccurs = 1 (Required)</para>
		/// <para>Placeholder</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(typeof(CV), ElementName="PersonTypeId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CVCollection __PersonTypeIdCollection; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'VaksinandDokumentasjonTypeId' with MaxOccurs = unbounded, MinOccurs = 1 (Required)</para>
		/// <para>Answer dokumentasjontypeid for vaksinand</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(typeof(CV), ElementName="VaksinandDokumentasjonTypeId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CVCollection __VaksinandDokumentasjonTypeIdCollection; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'HelseenhetTypeId' with MaxOccurs = unbounded, MinOccurs = 1 (Required)</para>
		/// <para>Answer helseenhettypeid</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(typeof(CV), ElementName="HelseenhetTypeId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CVCollection __HelseenhetTypeIdCollection; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'VaksinasjonDokumentasjonTypeId' with MaxOccurs = unbounded, MinOccurs = 1 (Required)</para>
		/// <para>Placeholder</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(typeof(CV), ElementName="VaksinasjonDokumentasjonTypeId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CVCollection __VaksinasjonDokumentasjonTypeIdCollection; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'Vaksine' with MaxOccurs = unbounded, MinOccurs = 1 (Required)</para>
		/// <para>Answer  koder og kodeverdier for vaksiner</para>
		/// </summary>
		[XmlElementAttribute(typeof(CV), ElementName="Vaksine", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CVCollection __VaksineCollection; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'Preparat' with MaxOccurs = unbounded, MinOccurs = 1 (Required)</para>
		/// <para>Answer  koder og kodeverdier for preparater</para>
		/// </summary>
		[XmlElementAttribute(typeof(CV), ElementName="Preparat", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CVCollection __PreparatCollection; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'ArsakTilManglendeVaksinering' with MaxOccurs = unbounded, MinOccurs = 1 (Required)</para>
		/// <para> [SYSVAK] 
		/// Answer årsak til manglende vaksinering koder og kodeverdier</para>
		/// </summary>
		[XmlElementAttribute(typeof(CV), ElementName="ArsakTilManglendeVaksinering", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CVCollection __ArsakTilManglendeVaksineringCollection; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'Varighet' with MaxOccurs = unbounded, MinOccurs = 1 (Required)</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(typeof(CV), ElementName="Varighet", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CVCollection __VarighetCollection; 


		/// <summary>
		/// The Enum properties are ignored by the serializer; the underlying collections stay null
		/// when the response carried none of that element.
		/// </summary>
		[XmlIgnoreAttribute()]
		public IEnumerator ArsakTilManglendeVaksineringCollectionEnum {
			get { return CollectionHelper.GetEnumerator(__ArsakTilManglendeVaksineringCollection,ref _arsakTilManglendeVaksineringEnum); }
		}

		[XmlIgnoreAttribute()]
		public IEnumerator BydelCollectionEnum {
			// Each property shares state only with its own cached field, so iterating one code
			// list does not disturb another.
			get { return CollectionHelper.GetEnumerator(__BydelCollection,ref _bydelEnum); }
		}

		[XmlIgnoreAttribute()]
		public IEnumerator FylkeCollectionEnum {
			get { return CollectionHelper.GetEnumerator(__FylkeCollection,ref _fylkeEnum); }
		}

		[XmlIgnoreAttribute()]
		public IEnumerator HelseenhetTypeIdCollectionEnum {
			get { return CollectionHelper.GetEnumerator(__HelseenhetTypeIdCollection,ref _helseenhetTypeIdEnum); }
		}

		[XmlIgnoreAttribute()]
		public IEnumerator KjonnCollectionEnum {
			get { return CollectionHelper.GetEnumerator(__KjonnCollection,ref _kjonnEnum); }
		}

		[XmlIgnoreAttribute()]
		public IEnumerator KommuneCollectionEnum {
			get { return CollectionHelper.GetEnumerator(__KommuneCollection,ref _kommuneEnum); }
		}

		[XmlIgnoreAttribute()]
		public IEnumerator PersonTypeIdCollectionEnum {
			get { return CollectionHelper.GetEnumerator(__PersonTypeIdCollection,ref _personTypeIdEnum); }
		}

		[XmlIgnoreAttribute()]
		public IEnumerator PoststedCollectionEnum {
			get { return CollectionHelper.GetEnumerator(__PoststedCollection,ref _poststedEnum); }
		}

		[XmlIgnoreAttribute()]
		public IEnumerator PreparatCollectionEnum {
			get { return CollectionHelper.GetEnumerator(__PreparatCollection,ref _preparatEnum); }
		}

		[XmlIgnoreAttribute()]
		public IEnumerator VaksinandDokumentasjonTypeIdCollectionEnum {
			get { return CollectionHelper.GetEnumerator(__VaksinandDokumentasjonTypeIdCollection,ref _vaksinandDokumentasjonTypeIdEnum); }
		}

		[XmlIgnoreAttribute()]
		public IEnumerator VaksinasjonDokumentasjonTypeIdCollectionEnum {
			get { return CollectionHelper.GetEnumerator(__VaksinasjonDokumentasjonTypeIdCollection,ref _vaksinasjonDokumentasjonTypeIdEnum); }
		}

		[XmlIgnoreAttribute()]
		public IEnumerator VaksineCollectionEnum {
			get { return CollectionHelper.GetEnumerator(__VaksineCollection,ref _vaksineEnum); }
		}

		[XmlIgnoreAttribute()]
		public IEnumerator VarighetCollectionEnum {
			get { return CollectionHelper.GetEnumerator(__VarighetCollection,ref _varighetEnum); }
		}
		#endregion ===== Properties =====

		#region ===== Constructors =====

		/// <summary>
		/// All collections start null; none are created on access, so check for null before
		/// iterating them directly.
		/// </summary>
		public KodeverkResponse() {
		}

		#endregion ===== Constructors =====
	}
}
