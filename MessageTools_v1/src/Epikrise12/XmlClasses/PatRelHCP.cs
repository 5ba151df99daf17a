namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses 
{
	using System;
	using System.Xml.Serialization;
	using System.Xml.Schema;

	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	/// <summary>
	/// Annen helsearbeider/helseinstitusjon som pasienten har relasjon til
	/// </summary>
	[System.Serializable]
	[System.Xml.Serialization.XmlRootAttribute("PatRelHCP", IsNullable=false)]
	public class PatRelHCP : IHCPParent
	{
		/// <summary>
		/// Pasientens relasjon til helseinstitusjon
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet 		</para>
		/// <para>Terminologireferanse: SNOMED 900	</para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(CS), ElementName = "Relation", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __Relation;

		/// <summary>
		/// Pasientens relasjon til HCP - start dato
		/// </summary>
		/// <remarks>
		/// <para> FOR Samhandlingsprosjektet	</para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(TS), ElementName = "StartDateTime", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public TS __StartDateTime;

		/// <summary>
		/// Pasientens relasjon til HCP - slutt dato
		/// </summary>
		/// <remarks>
		/// <para> FOR Samhandlingsprosjektet	</para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(TS), ElementName = "EndDateTime", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public TS __EndDateTime;

		/// <summary>
		/// Pasientens relasjon til Helsepersonell
		/// </summary>
		/// <remarks>
		/// <para> FOR Samhandlingsprosjektet	</para>
		/// <para>	Tilsv. 2.14 PatRelHCP			</para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(HCP), ElementName = "HCP", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public HCP __HCP;

		/// <summary>
		/// Pasientens relasjon til Helsepersonell
		/// </summary>
		/// <remarks>
		/// <para> FOR Samhandlingsprosjektet	</para>
		/// </remarks>
		/// <value>
		/// HCP
		/// </value>
		[System.Xml.Serialization.XmlIgnore]
		public HCP Hcp
		{
			// Plain pass-through to the serialized HCP field, which is the only member of this
			// class that has an accessor property. Relation, StartDateTime and EndDateTime are
			// used through their fields directly.
			get { return __HCP; }
			// Assigning null leaves the HCP element out of the written message, because the
			// element is declared with IsNullable false.
			set { __HCP = value; }
		}
	}

}
