namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses 
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	using System.Xml.Schema;

	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	/// <summary>
	/// Person eller organisasjon som pasienten har relasjon til.
	/// </summary>
	[System.Serializable]
	[System.Xml.Serialization.XmlRootAttribute("PatientRelParty", IsNullable = false)]
	public class PatientRelParty : IAddressParent, ITeleAddressCollectionParent
	{
		/// <summary>
		/// Pasientens relasjon til organisasjonen
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(CS), ElementName = "Relation", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __Relation;

		/// <summary>
		/// Navn på organisasjon som representerer personen der utvekslingen dreier seg om samhandling med ytterkommunikasjon mellom institusjon og primærhelsetjeneste.
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet	</para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "Name", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __Name;

		/// <summary>
		/// Off.id til organisasjon
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet	</para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "RelPartyOffId", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __RelPartyOffId;

		/// <summary>
		/// Adresse til pasientens kontakt
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet	</para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(Address), ElementName = "Address", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Address __Address;

		/// <summary>
		/// Adressen til pasientens kontakt
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet	</para>
		/// </remarks>
		/// <value>
		/// Address
		/// </value>
		[System.Xml.Serialization.XmlIgnore]
		public Address Address
		{
			get { return __Address; }
			set { __Address = value; _teleAddressEnumerator = null; }
		}

		/// <summary>
		/// Not a serialized element of its own. It forwards to the tele address collection inside
		/// Address.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public URLCollection TeleAddressCollection
		{
			get 
			{ 
				// Tele addresses live inside Address, so with no address there is nothing to
				// return. Callers get null.
				if (__Address == null)
				{
					return null;
				}

				// Exposes the address's own collection rather than a copy, so edits here change
				// what is serialized under Address.
				return __Address.__TeleAddressCollection; 
			}
			set 
			{ 
				// Setting tele addresses while Address is null is silently ignored. An Address
				// must be assigned first for the value to be kept.
				if (__Address != null)
				{
					__Address.__TeleAddressCollection = value; 
					_teleAddressEnumerator = null;
				}
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public IEnumerator TeleAddressEnumerator
		{
			get 
			{ 
				// Both a missing address and a missing tele address collection give a null
				// enumerator.
				if (__Address == null)
				{
					return null;
				}

				if (__Address.__TeleAddressCollection == null)
				{
					return null;
				}
				// Cached on first use from the collection present at that moment. Assigning a new
				// Address or collection here rebuilds it.
				if (_teleAddressEnumerator == null)
				{
					_teleAddressEnumerator = __Address.__TeleAddressCollection.GetEnumerator();
				}
				return _teleAddressEnumerator;
			}
		}

		/// <summary>
		/// Shared enumerator state; every caller of TeleAddressEnumerator advances the same
		/// position.
		/// </summary>
		private IEnumerator _teleAddressEnumerator;
	}
}
