namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses 
{
	using System;
	using System.Xml.Serialization;
	using System.Xml.Schema;

	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	/// <summary>
	/// Hvert rapportert resultat
	/// </summary>
	[System.Serializable]
	[System.Xml.Serialization.XmlRootAttribute("ResultItem", IsNullable = false)]
	public class ResultItem 
	{
		/// <summary>
		/// Tekstlig resultat
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(TextResult), ElementName = "TextResult", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public TextResult __TextResult;

		/// <summary>
		/// Numerisk intervall som resultatene rapporteres innenfor
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(Interval), ElementName = "Interval", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Interval __Interval;

		/// <summary>
		/// Numerisk resultat
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(NumResult), ElementName = "NumResult", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public NumResult __NumResult;

		/// <summary>
		/// Datoresultat
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(DateResult), ElementName = "DateResult", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public DateResult __DateResult;

		/// <summary>
		/// Hvilke type aktuelle tiltak som ligger til grunn for prøve.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(CS), ElementName = "ServType", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __ServType;
		
		/// <summary>
		/// Dato for laboratorierapporten/røntgenresultater / hvilket datofelt svarenn skal sorteres etter.
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet					</para>
		/// <para>Tilsv. 2.14 Service.IssueDate				</para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(TS), ElementName = "InvDate", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public TS __InvDate;

		/// <summary>
		/// Tekstlig svar fra laboratoriet / ytterligere opplysninger fra rekvirerende lege som er viktig for analysen / interne merknader knyttet til svaret som er relevant å presisere
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet					</para>
		/// <para>Tilsv. 2.14 Service.Comment					</para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(string), ElementName = "Comment", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string __Comment;
		
		/// <summary>
		/// For en endelig eller foreløpig rapport.
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet					</para>
		/// <para>Dekkes iht 2.14 RelatedService, Result.DevResultInd	</para>
		/// 
		/// <para>Gyldige verdier iht codeTable:				</para>
		///	<list type="bullet">
		/// <listheader>
		///	<term>External</term>
		///	<description>Description</description>
		/// </listheader>
		///		<item>
		///			<term>F</term>
		///			<description>Definitive</description>
		///		</item>
		///		<item>
		///			<term>P</term>
		///			<description>Progress</description>
		///		</item>
		/// </list>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(CS), ElementName = "DevResultInd", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __DevResultInd;

		/// <summary>
		/// Røntgennummer (tilvenstings nummeret)
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet						</para>
		/// <para>Rev 1.3 Lagt til ny informasjon i Xrays 			</para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(ClinInv), ElementName = "ClinInv", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public ClinInv __ClinInv;

		/// <summary>
		/// Rapporteringens diagnostiske kommentar
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet						</para>
		/// <para>Rev 1.3 Lagt til ny informasjon i Xrays 			</para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(DiagComment), ElementName = "DiagComment", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public DiagComment __DiagComment;
	}

}
