/*
 * Maps a patient element for XmlSerializer. Single values such as sex, dates, name and identifiers
 * are fields written as one element each. The repeated parts (precautions, info items, related
 * professionals, translator needs, related persons, related institutions and additional
 * identifiers) are collection fields written as runs of sibling elements without a wrapper. Four
 * of those collections have XmlIgnore properties for plain-named access. Six enumerator properties
 * build their enumerator on first read and cache it in a private field, so every caller of a
 * property shares one position, while InfItemEnum hands its cache to CollectionHelper instead.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
		[Serializable()]
		[XmlRoot(ElementName="Patient", IsNullable=false)]
		public class Patient : IAddressParent, IConsentParent, IAdditionalIdCollectionParent
		{
			/// <summary>
			/// Every field below with IsNullable=false is omitted from the output when null, so a
			/// Patient with only some fields set serializes to only those elements.
			/// </summary>
			[XmlElement(Type=typeof(CS), ElementName="BasisForHealthServices", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public CS __BasisForHealthServices;
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(Type=typeof(CS), ElementName="Sex", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			public CS __Sex;
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(Type=typeof(TS), ElementName="DateOfBirth", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			public TS __DateOfBirth;
			[XmlElement(Type=typeof(TS), ElementName="DateOfDeath", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public TS __DateOfDeath;
			[XmlElement(ElementName="Name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public string __Name;
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(ElementName="IdByRequester", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
			public string __IdByRequester;
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(ElementName="OffId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
			public string __OffId;
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(Type=typeof(CS), ElementName="TypeOffId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			public CS __TypeOffId;
			/// <summary>
			/// With XmlElement on a collection field, the serializer writes each item as its own
			/// PatientPrecaution element directly under Patient and, on reading, gathers those
			/// elements back into this collection.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(Type=typeof(PatientPrecaution), ElementName="PatientPrecaution", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			public PatientPrecautionCollection __PatientPrecautionCollection;
			/// <summary>
			/// InfItemCollection has no plain-named property in this class; code reaches it through
			/// the field or through InfItemEnum.
			/// </summary>
			[XmlElement(Type=typeof(InfItem), ElementName="InfItem", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public InfItemCollection __InfItemCollection;
			[XmlElement(Type=typeof(PatRelHCP), ElementName="PatRelHCP", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public PatRelHCPCollection __PatRelHCPCollection;
			[XmlElement(Type=typeof(NeedTranslator), ElementName="NeedTranslator", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public NeedTranslatorCollection __NeedTranslatorCollection;
			/// <summary>
			/// CareSituation is a single element with no wrapper property, so code sets it through
			/// the field.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(Type=typeof(CareSituation), ElementName="CareSituation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			public CareSituation __CareSituation;
			/// <summary>
			/// PatRelpersonCollection and PatRelInstCollection have no collection property, so code
			/// reaches them through their fields and their enumerators.
			/// </summary>
			[XmlElement(Type=typeof(PatRelperson), ElementName="PatRelperson", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public PatRelpersonCollection __PatRelpersonCollection;
			[XmlElement(Type=typeof(PatRelInst), ElementName="PatRelInst", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public PatRelInstCollection __PatRelInstCollection;
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(Type=typeof(Consent), ElementName="Consent", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			public Consent __Consent;
			[XmlElement(Type=typeof(AdditionalId), ElementName="AdditionalId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public AdditionalIdCollection __AdditionalIdCollection;
			[XmlElement(Type=typeof(Address), ElementName="Address", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public Address __Address;
			/// <summary>
			/// Address and Consent are serializer-ignored aliases of their fields, matching the
			/// same-named members of PatRelperson.
			/// </summary>
			[XmlIgnore] public Address Address
			{
				get {return __Address; }
				set {__Address = value;}
			}

			[XmlIgnore] public Consent Consent
			{
				get {return __Consent; }
				set {__Consent = value;}
			}
			[XmlIgnore] public PatientPrecautionCollection PatientPrecautionCollection
			{
				get { return __PatientPrecautionCollection; }
				set { __PatientPrecautionCollection = value; }
			}


			/// <summary>
			/// A null collection gives a null result and nothing is cached, so a call made after
			/// the collection is assigned still creates the enumerator. After the first non-null
			/// read, the same enumerator is returned every time, and replacing
			/// PatientPrecautionCollection through its setter does not clear it.
			/// </summary>
			[XmlIgnore] public IEnumerator PatientPrecautionEnumerator
			{
				get 
				{
					if (__PatientPrecautionCollection == null) return null;
					if (_patientPrecautionEnumerator == null)
					{
						_patientPrecautionEnumerator = __PatientPrecautionCollection.GetEnumerator();
					}
					return _patientPrecautionEnumerator;
				}
			}
			/// <summary>
			/// Unlike its siblings, this enumerator is not built here: the field and its cache are
			/// passed to CollectionHelper.GetEnumerator, the cache by reference so the helper can
			/// store into it.
			/// </summary>
			public IEnumerator InfItemEnum
			{
				get {return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__InfItemCollection, ref _infItemEnum);}
			}
			/// <summary>
			/// This enumerator shares its position with every other caller of this property, so two
			/// loops over it interleave rather than each seeing every item.
			/// </summary>
			[XmlIgnore] public IEnumerator PatRelHCPEnumerator
			{
				get 
				{
					if (__PatRelHCPCollection == null) return null;
					if (_patRelHCPEnumerator == null)
					{
						_patRelHCPEnumerator = __PatRelHCPCollection.GetEnumerator();
					}
					return _patRelHCPEnumerator;
				}
			}
			[XmlIgnore] public PatRelHCPCollection PatRelHCPCollection
			{
				get { return __PatRelHCPCollection; }
				set { __PatRelHCPCollection = value; }
			}


			/// <summary>
			/// Cached like the others: the first read after __NeedTranslatorCollection is set fixes
			/// the enumerator for the life of this Patient.
			/// </summary>
			[XmlIgnore] public IEnumerator NeedTranslatorEnumerator
			{
				get 
				{
					if (__NeedTranslatorCollection == null) return null;
					if (_needTranslatorEnumerator == null)
					{
						_needTranslatorEnumerator = __NeedTranslatorCollection.GetEnumerator();
					}
					return _needTranslatorEnumerator;
				}
			}

			/// <summary>
			/// Walks the related-person list and returns null while that list is null.
			/// </summary>
			[XmlIgnore] public IEnumerator PatRelpersonEnumerator
			{
				get 
				{
					if (__PatRelpersonCollection == null) return null;
					if (_patRelpersonEnumerator == null)
					{
						_patRelpersonEnumerator = __PatRelpersonCollection.GetEnumerator();
					}
					return _patRelpersonEnumerator;
				}
			}
			/// <summary>
			/// The name uses a lowercase i in PatRelinstEnumerator, unlike PatRelInstCollection,
			/// and callers must use this spelling.
			/// </summary>
			[XmlIgnore] public IEnumerator PatRelinstEnumerator
			{
				get 
				{
					if (__PatRelInstCollection == null) return null;
					if (_patRelinstEnumerator == null)
					{
						_patRelinstEnumerator = __PatRelInstCollection.GetEnumerator();
					}
					return _patRelinstEnumerator;
				}
			}
			[XmlIgnore] public NeedTranslatorCollection NeedTranslatorCollection
			{
				get { return __NeedTranslatorCollection; }
				set { __NeedTranslatorCollection = value; }
			}


			[XmlIgnore] public AdditionalIdCollection AdditionalIdCollection
			{
				get { return __AdditionalIdCollection; }
				set { __AdditionalIdCollection = value; }
			}
			/// <summary>
			/// Same pattern as Inst.AdditionalIdEnumerator but with its own cache, so enumerating
			/// an Inst's identifiers does not move this one.
			/// </summary>
			[XmlIgnore] public IEnumerator AdditionalIdEnumerator
			{
				get 
				{
					if (__AdditionalIdCollection == null) return null;
					if (_additionalIdEnumerator == null)
					{
						_additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
					}
					return _additionalIdEnumerator;
				}
			}

			#region Helpmethods for generic handling
			/// <summary>
			/// There are seven private caches, one per collection enumerator; XmlSerializer skips
			/// private fields, so they never reach the XML.
			/// </summary>
			private IEnumerator _patientPrecautionEnumerator;
			private IEnumerator _infItemEnum;
			private IEnumerator _patRelHCPEnumerator;
			private IEnumerator _needTranslatorEnumerator;
			private IEnumerator _patRelpersonEnumerator;
			private IEnumerator _patRelinstEnumerator;
			private IEnumerator _additionalIdEnumerator;
			#endregion
		}
}
