using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokRequest.XmlClasses {
	///<summary>
	///<para>Warning! DO NOT CHANGE THIS FILE</para>
	///<para>Format: 3.0</para>
	///<para>Generated: 07.07.2011 15:01:7</para>
	///<para>Parameters: LanguageSyntax=CS, NameSpaceId=SokRequest, RootClass=SokRequest, AdjustForCrossVersionMerge=True, Sort=False, NullableTypes=False, EnumTruncated=False</para>
	///</summary>
	[Serializable()]
	[XmlRootAttribute(ElementName="SokRequest", IsNullable=false)]
	public class SokRequest : ConvertToTypeBase {
		#region ===== Properties =====

		/// <summary>
		/// <para>Corresponds to XML Element: 'UtfortAvHelseenhet' with MaxOccurs = 1, MinOccurs = 1 (Required)</para>
		/// <para>Bruker som gjennomfører søket.
		/// Søket gjennomføres på vegne av bruker</para>
		/// </summary>
		[XmlElementAttribute(typeof(Ident), ElementName="UtfortAvHelseenhet", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Ident __UtfortAvHelseenhet; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'Ident' with MaxOccurs = 1, MinOccurs = 0 (Optional)</para>
		/// <para>Personident (fødselsnummer) eller D-nr.</para>
		/// </summary>
		[XmlElementAttribute(typeof(Ident), ElementName="Ident", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Ident __Ident; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'FodtFraOgMed' with MaxOccurs = 1, MinOccurs = 0 (Optional)</para>
		/// <para>Søker etter fødselsdato
		/// Format yyyy-mm-dd (iso-8601)</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(typeof(IsoDate), ElementName="FodtFraOgMed", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IsoDate __FodtFraOgMed; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'FodtTilOgMed' with MaxOccurs = 1, MinOccurs = 0 (Optional)</para>
		/// <para>Søker etter fødselsdato
		/// Format yyyy-mm-dd (iso-8601)</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(typeof(IsoDate), ElementName="FodtTilOgMed", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IsoDate __FodtTilOgMed; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'KjonnKode' with MaxOccurs = 1, MinOccurs = 0 (Optional)</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(ElementName="KjonnKode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="token")]
		public string __KjonnKode; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'Etternavn' with MaxOccurs = 1, MinOccurs = 0 (Optional)</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(typeof(UtvidetNavnSok), ElementName="Etternavn", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public UtvidetNavnSok __Etternavn; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'Fornavn' with MaxOccurs = 1, MinOccurs = 0 (Optional)</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(typeof(UtvidetNavnSok), ElementName="Fornavn", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public UtvidetNavnSok __Fornavn; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'Mellomnavn' with MaxOccurs = 1, MinOccurs = 0 (Optional)</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(typeof(NavnSok), ElementName="Mellomnavn", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public NavnSok __Mellomnavn; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'SokOmbytteAvFornavnOgEtternavn' with MaxOccurs = 1, MinOccurs = 0 (Optional)</para>
		/// </summary>
		[XmlElementAttribute(ElementName="SokOmbytteAvFornavnOgEtternavn", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __SokOmbytteAvFornavnOgEtternavn; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'Fylkenummer' with MaxOccurs = 1, MinOccurs = 0 (Optional)</para>
		/// </summary>
		[XmlElementAttribute(ElementName="Fylkenummer", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="token")]
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Fylkenummer; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'Kommunenummer' with MaxOccurs = 1, MinOccurs = 0 (Optional)</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(ElementName="Kommunenummer", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="token")]
		public string __Kommunenummer; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'Bydelnummer' with MaxOccurs = 1, MinOccurs = 0 (Optional)</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(ElementName="Bydelnummer", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="token")]
		public string __Bydelnummer; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'Postnummer' with MaxOccurs = 1, MinOccurs = 0 (Optional)</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(ElementName="Postnummer", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="token")]
		public string __Postnummer; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'Poststednavn' with MaxOccurs = 1, MinOccurs = 0 (Optional)</para>
		/// </summary>
		[XmlElementAttribute(typeof(NavnSok), ElementName="Poststednavn", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public NavnSok __Poststednavn; 

		/// <summary>
		/// <para>Corresponds to XML Element: 'OmsorgspersonIdent' with MaxOccurs = 1, MinOccurs = 0 (Optional)</para>
		/// </summary>
		[XmlElementAttribute(typeof(Ident), ElementName="OmsorgspersonIdent", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Ident __OmsorgspersonIdent; 


		/// <summary>
		/// Only the three name members have wrappers; the remaining criteria are set through their
		/// fields directly.
		/// </summary>
		[XmlIgnoreAttribute()]
		public UtvidetNavnSok Etternavn {
			// Reading Etternavn creates an empty UtvidetNavnSok, which then serializes as an
			// element even though the criterion is optional; use __Etternavn to test whether it
			// was given.
			get { if(__Etternavn==null) { __Etternavn=new UtvidetNavnSok(); } return __Etternavn; }
			set { __Etternavn=value; }
		}

		[XmlIgnoreAttribute()]
		public UtvidetNavnSok Fornavn {
			// Same lazy creation as Etternavn: a read alone makes an empty Fornavn element appear
			// in the search request.
			get { if(__Fornavn==null) { __Fornavn=new UtvidetNavnSok(); } return __Fornavn; }
			set { __Fornavn=value; }
		}

		[XmlIgnoreAttribute()]
		public NavnSok Mellomnavn {
			// Reading Mellomnavn creates an empty NavnSok, so an optional criterion can be sent
			// unintentionally.
			get { if(__Mellomnavn==null) { __Mellomnavn=new NavnSok(); } return __Mellomnavn; }
			set { __Mellomnavn=value; }
		}
		#endregion ===== Properties =====

		#region ===== Constructors =====

		/// <summary>
		/// All members start null and __SokOmbytteAvFornavnOgEtternavn starts false; being a plain
		/// bool with no specified flag, it is always written, as false unless set.
		/// </summary>
		public SokRequest() {
		}

		#endregion ===== Constructors =====
	}
}
