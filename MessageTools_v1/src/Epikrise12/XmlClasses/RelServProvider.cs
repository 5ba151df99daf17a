namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses 
{
	using System;
	using System.Xml.Serialization;
	using System.Xml.Schema;

	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	/// <summary>
	/// Relatert tjenesteyter
	/// </summary>
	[System.Serializable]
	[System.Xml.Serialization.XmlRootAttribute("RelServProvider", IsNullable = false)]
	public class RelServProvider : IHCPParent
	{
		/// <summary>
		/// Referansens type
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet		</para>
		/// <para>Datadomene iht 2.14 CS				</para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(CS), ElementName = "Relation", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __Relation;

		/// <summary>
		/// Relasjonens funksjon/rolle
		/// </summary>
		/// <remarks>
		/// <para>	FOR Samhandlingsprosjektet</para>
		/// <para>	Datadomene iht 2.14 CS	  </para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(CS), ElementName = "Role", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __Role;

		/// <summary>
		/// ESB-referanse
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet		</para>
		/// <para>Tilsv datadomene iht 2.14 RelServProvider.HCP </para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(HCP), ElementName = "HCP", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public HCP __HCP;

		/// <summary>
		/// ESB-referanse
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet		</para>
		/// <para>Tilsv datadomene iht 2.14 RelServProvider.HCP </para>
		/// </remarks>
		/// <value>
		/// Hcp
		/// </value>
		[System.Xml.Serialization.XmlIgnore]
		public HCP Hcp
		{
			// Pass-through to the serialized HCP field. The property itself is XmlIgnore, so the
			// element is written once.
			get { return __HCP; }
			// A null value means no HCP element is written, since the element is declared with
			// IsNullable false. Relation and Role have no accessors and are used through their
			// fields.
			set { __HCP = value; }
		}
	}

}
