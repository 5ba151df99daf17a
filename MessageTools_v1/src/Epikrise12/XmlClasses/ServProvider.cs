namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses 
{
	using System;
	using System.Xml.Serialization;
	using System.Xml.Schema;

	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	/// <summary>
	/// Informasjon om tjenesteytende helsepersonell, primær				
	/// </summary>
	/// <remarks>
	/// <para>FOR Samhandlingsprosjektet										</para>
	/// <para>Dekkes iht 2.14 Service./ServProvider	som tilsvarer ReferingHCP</para>
	/// </remarks>
	[System.Serializable]
	[System.Xml.Serialization.XmlRootAttribute("ServProvider", IsNullable = false)]
	public class ServProvider : IHCPParent
	{
		/// <summary>
		/// Innringers funksjon overfor aktuell pasient
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet						</para>
		/// <para>Dekkes iht 2.14 Service.ServProvider.Role	som tilsvarer ReferingHCP.Role</para>
		/// <para>Datadomene iht 2.14 CS						</para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(CS), ElementName = "Role", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __Role;

		/// <summary>
		/// Kommunikasjonsform
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet                                   	</para>
		/// <para>Dekkes iht 2.14 Service.ServProvider.ComMethod	som tilsvarer ReferingHCP.ComMethod</para>
		/// <para>Datadomene iht 2.14 CS							</para>
		/// <para>Terminologireferanse: SNOMED 484, 485, 486			</para>
		/// 
		/// <para>Gyldige verdier iht codeTable:					</para>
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
		/// Helsepersonellets entydige identifikasjon eller informasjon om organisasjonen
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet											</para>
		/// <para>Dekkes iht 2.14 Service.ServProvider.HCP				</para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(HCP), ElementName = "HCP", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public HCP __HCP;

		/// <summary>
		/// Helsepersonellets entydige identifikasjon eller informasjon om organisasjonen
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet											</para>
		/// <para>Dekkes iht 2.14 Service.ServProvider.HCP				</para>
		/// </remarks>
		/// <value>
		/// Hcp
		/// </value>
		[System.Xml.Serialization.XmlIgnore]
		public HCP Hcp
		{
			// Pass-through to the HCP field that carries the identity of the primary service
			// provider. Only the field is serialized, because this property is XmlIgnore.
			get { return __HCP; }
			// Null omits the HCP element, since IsNullable is false. Role and ComMethod are set
			// through their public fields, and ComMethod follows the code table in the remarks
			// above it.
			set { __HCP = value; }
		}
	}

}
