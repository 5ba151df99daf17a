namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses 
{
	using System;
	using System.Xml.Serialization;
	using System.Xml.Schema;

	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	/// <summary>
	/// Den som har rekvirert tjenesten (tilvising)
	/// </summary>
	[System.Serializable]
	[System.Xml.Serialization.XmlRootAttribute("Requester", IsNullable = false)]
	public class Requester : IHCPParent
	{
		/// <summary>
		/// Rekvirerende helsepersonells funksjon overfor aktuell pasient
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet	</para>
		/// <para>	Datadomene iht 2.14 CS		</para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(CS), ElementName = "Role", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __Role;

		/// <summary>
		/// Kommunikasjonsform
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet					</para>
		/// <para>Datadomene iht 2.14 CS						</para>
		/// <para>Terminologireferanse: SNOMED 484, 485, 486	</para>
		/// 
		/// <para>Gyldige verdier iht codeTable:				</para>
		///	<list type="bullet">
		/// <listheader>
		///	<term>External</term>
		///	<description>Description</description>
		/// </listheader>
		///		<item>
		///			<term>INDIRECT</term>
		///			<description>Communication properties being arranged remotely from another care setting.</description>
		///		</item>
		///		<item>
		///			<term>TELEPHONE</term>
		///			<description>Communication properties being arranged remotely through a telephone conversation.</description>
		///		</item>
		///		<item>
		///			<term>WRITTEN</term>
		///			<description>Communication properties being arranged remotely through accompanying paper based instructions.</description>
		///		</item>
		/// </list>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(CS), ElementName = "ComMethod", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __ComMethod;

		/// <summary>
		/// ESB-referanse
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet		</para>
		/// <para>Tilsv datadomene iht 2.14 Requester.HCP </para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(HCP), ElementName = "HCP", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public HCP __HCP;

		/// <summary>
		/// ESB-referanse
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet		</para>
		/// <para>Tilsv datadomene iht 2.14 Requester.HCP </para>
		/// </remarks>
		/// <value>
		/// Hcp
		/// </value>
		[System.Xml.Serialization.XmlIgnore]
		public HCP Hcp
		{
			// Direct accessor for the serialized HCP field. The requester's Role and ComMethod are
			// read and written only through their public fields, and ComMethod follows the code
			// table listed in the remarks above it.
			get { return __HCP; }
			// Setting null drops the HCP element from the output rather than writing an empty or
			// nil element, since IsNullable is false.
			set { __HCP = value; }
		}
	}

}
