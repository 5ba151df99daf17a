namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses 
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	using System.Xml.Schema;

	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	/// <summary>
	/// Pasient
	/// </summary>
	[System.Serializable]
	[System.Xml.Serialization.XmlRootAttribute("Patient", IsNullable=false)]
	public class Patient : IAddressParent, IAdditionalIdCollectionParent, IPatientRelPartyCollectionParent, IPatRelHCPCollectionParent
	{
		/// <summary>
		/// Kjønn
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(CS), ElementName = "Sex", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __Sex;

		/// <summary>
		/// Fødselsdato
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(TS), ElementName = "DateOfBirth", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public TS __DateOfBirth;

		/// <summary>
		/// Dødsdato
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(TS), ElementName = "DateOfDeath", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public TS __DateOfDeath;

		/// <summary>
		/// Navn på person
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "Name", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __Name;

		/// <summary>
		/// Pasientens identifikasjon hos tjenesteyter
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "IdByServProvider", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __IdByServProvider;

		/// <summary>
		/// Pasientens identifikasjon hos rekvirent
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "IdByRequester", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __IdByRequester;
		
		/// <summary>
		/// Offentlig identifikator for personen
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "OffId", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string __OffId;

		/// <summary>
		/// Type person-, organisasjon- eller annen identifikator
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet	</para>
		/// <para>Dekkes iht 2.14 PersonIdType,</para> 
		/// 
		/// <para>Gyldige verdier iht codeTable:</para>
		/// <list type="bullet">
		/// <listheader>
		///	<term>External</term>
		///	<description>Description</description>
		/// </listheader>
		///		<item>
		///			<term>1</term>
		///			<description>Her betyr 1 at datafeltet inneholder fødsels- eller personnummer</description>
		///		</item>
		///		<item>
		///			<term>2</term>
		///			<description>Her betyr 2 at datafeltet inneholder at- eller dnummer</description>
		///		</item>
		///		<item>
		///			<term>9</term>
		///			<description>Her betyr 9 at datafeltet inneholder koden for den typen personidentifikator som ikke går an å angi med første eller andre kode. Personidentifikatoren vil normalt være angitt i et offentlig register og kan inneholde både hull og typiske hele tall.</description>
		///		</item>
		/// </list>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(CS), ElementName = "TypeOffId", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __TypeOffId;

		/// <summary>
		///  Forbehold som man f.eks. må ta vedr. bruk av planlagt tiltak (hindringer for behandling)
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet	</para>
		/// <para>Tilsv. 2.14 Advisement, PatientPrecaution				</para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(PatientPrecaution), ElementName = "PatientPrecaution", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public PatientPrecautionCollection __PatientPrecautionCollection;

		/// <summary>
		/// Personer eller organisasjoner som pasienten har relasjon til.
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet	</para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(PatientRelParty), ElementName = "PatientRelParty", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public PatientRelPartyCollection __PatientRelPartyCollection;

		/// <summary>
		/// Annen helsearbeider/helseinstitusjon som pasienten har relasjon til.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(PatRelHCP), ElementName = "PatRelHCP", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public PatRelHCPCollection __PatRelHCPCollection;

		/// <summary>
		/// Tilleggsidentifikasjon f.eks. trygdekontornummer og registreringsnummer i vevsregisteret for 2. regning
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet	</para>
		/// <para>Idag dekkes denne informasjonen delvis av Patient.OffId.
		/// Rev 1.2 Ny håndterer av trygdekontornummer og registreringsnummer i vevsregisteret for 2. regning
		/// </para>
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(AdditionalId), ElementName = "AdditionalId", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public AdditionalIdCollection __AdditionalIdCollection;

		/// <summary>
		/// Pasientens adresse
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(Address), ElementName = "Address", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Address __Address;

		/// <summary>
		/// Tilleggsidentifikasjon f.eks. trygdekontornummer og registreringsnummer i vevsregisteret for 2. regning
		/// </summary>
		/// <value>
		/// AdditionalIdCollection
		/// </value>
		[System.Xml.Serialization.XmlIgnore]
		public AdditionalIdCollection AdditionalIdCollection
		{
			// Returns the same collection object the serializer writes as repeated AdditionalId
			// elements, so changes made through this property show up in the output.
			get { return __AdditionalIdCollection; }
			// Replaces the serialized collection outright. Setting null means no AdditionalId
			// elements are written.
			set { __AdditionalIdCollection = value; _additionalIdEnumerator = null; }
		}

		/// <summary>
		/// Gets the enumerator for the AdditionalIdCollection collection. 
		/// Example: 
		/// while (MyObj.AdditionalIdCollection.Count>0) ...
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public IEnumerator AdditionalIdEnumerator
		{
			get 
			{ 
				// With no AdditionalId elements the collection field stays null, so callers get
				// null here rather than an empty enumerator and must test for it before calling
				// MoveNext.
				if (__AdditionalIdCollection== null)
				{
					return null;
				}
				// The enumerator is created on the first call after the collection is set and the same
				// instance is returned on every later call. All callers therefore share one position, and code that has
				// already run it to the end needs Reset before walking the additional ids again.
				if (_additionalIdEnumerator == null)
				{
					_additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
				}
				return _additionalIdEnumerator;
			}
		}


		/// <summary>
		/// Pasientens adresse
		/// </summary>
		/// <value>
		/// Address
		/// </value>
		[System.Xml.Serialization.XmlIgnore]
		public Address Address
		{
			// The property is XmlIgnore so Address is written only once, through the __Address
			// field.
			get { return __Address; }
			set { __Address = value; }
		}

		/// <summary>
		/// Forbehold som man f.eks. må ta vedr. bruk av planlagt tiltak (hindringer for behandling)
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet	</para>
		/// </remarks>
		/// <value>
		/// PatientPrecaution
		/// </value>
		[System.Xml.Serialization.XmlIgnore]
		public PatientPrecautionCollection PatientPrecautionCollection
		{
			// The property is marked XmlIgnore so only the backing field is serialized and the
			// elements are not written twice.
			get { return __PatientPrecautionCollection; }
			set { __PatientPrecautionCollection = value; }
		}

		/// <summary>
		/// Gets the enumerator for the PatientPrecaution collection. 
		/// Example: 
		/// while (MyObj.PatientPrecaution.Count>0) ...
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public IEnumerator PatientPrecautionEnumerator
		{
			get 
			{ 
				// A null collection gives a null enumerator, not an empty one, so callers must
				// check the result.
				if (__PatientPrecautionCollection== null)
				{
					return null;
				}
				// Cached after the first call and shared by every caller. It is not rebuilt when
				// PatientPrecautionCollection is later assigned.
				if (_patientPrecautionEnumerator == null)
				{
					_patientPrecautionEnumerator = __PatientPrecautionCollection.GetEnumerator();
				}
				return _patientPrecautionEnumerator;
			}
		}

		/// <summary>
		/// Gets the enumerator for the PatientRelParty collection. 
		/// Example: 
		/// while (MyObj.PatientRelParty.Count>0) ...
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public IEnumerator PatientRelPartyEnumerator
		{
			get 
			{ 
				// A message without PatientRelParty elements yields null here.
				if (__PatientRelPartyCollection == null)
				{
					return null;
				}
				// The enumerator is made once and then reused, so its position carries over
				// between reads of this property.
				if (_patientRelPartyEnumerator == null)
				{
					_patientRelPartyEnumerator = __PatientRelPartyCollection.GetEnumerator();
				}
				return _patientRelPartyEnumerator;
			}
		}

		/// <summary>
		/// Personer eller organisasjoner som pasienten har relasjon til.
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet	</para>
		/// </remarks>
		/// <value>
		/// PatientRelParty
		/// </value>
		[System.Xml.Serialization.XmlIgnore]
		public PatientRelPartyCollection PatientRelPartyCollection
		{
			// Shares the backing field that the serializer emits as repeated PatientRelParty
			// elements.
			get { return __PatientRelPartyCollection; }
			set { __PatientRelPartyCollection = value; }
		}

		/// <summary>
		/// Gets the enumerator for the PatRelHCP collection. 
		/// Example: 
		/// while (MyObj.PatRelHCP.Count>0) ...
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public IEnumerator PatRelHCPEnumerator
		{
			get 
			{ 
				// Returns null when no PatRelHCP elements were present or set.
				if (__PatRelHCPCollection == null)
				{
					return null;
				}
				// Created only on first use and kept afterwards. Later changes to
				// PatRelHCPCollection do not replace it.
				if (_patRelHCPEnumerator == null)
				{
					_patRelHCPEnumerator = __PatRelHCPCollection.GetEnumerator();
				}
				return _patRelHCPEnumerator;
			}
		}

		/// <summary>
		/// Annen helsearbeider/helseinstitusjon som pasienten har relasjon til
		/// </summary>
		/// <remarks>
		/// <para>FOR Samhandlingsprosjektet	</para>
		/// </remarks>
		/// <value>
		/// PatRelHCP
		/// </value>
		[System.Xml.Serialization.XmlIgnore]
		public PatRelHCPCollection PatRelHCPCollection
		{
			// Same object the serializer writes as PatRelHCP elements. Assigning null drops them
			// from the output.
			get { return __PatRelHCPCollection; }
			set { __PatRelHCPCollection = value; }
		}

		/// <summary>
		/// One cached enumerator per repeating part. None of them carries an XML attribute; the
		/// attributes decide what the serializer writes, and these fields are read only through the
		/// enumerator properties.
		/// </summary>
		private IEnumerator _additionalIdEnumerator;
		private IEnumerator _patientPrecautionEnumerator;
		private IEnumerator _patientRelPartyEnumerator;
		private IEnumerator _patRelHCPEnumerator;
	}

}
