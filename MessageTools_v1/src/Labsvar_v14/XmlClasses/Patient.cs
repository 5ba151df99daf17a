/*
 * Holds one patient block of the result message as public fields bound to XmlSerializer: coded
 * values such as sex and relation, timestamps, name and identifier strings, a responsible
 * clinician, a location, an address and repeating child lists. Three of the lists have an
 * [XmlIgnore] property over the same field and a lazily created enumerator. That enumerator is
 * cached in a private field and returned to every caller. A Patient element can hold another
 * Patient, and ResultItem and AnalysedSubject lists hang below it, so one message can form a tree
 * of patients and results.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using System;
    using System.Collections;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	[System.Serializable]
	[System.Xml.Serialization.XmlRootAttribute(IsNullable=false, ElementName="Patient")]
	public class Patient : IAnalysedSubjectCollectionParent, IAdditionalIdCollectionParent, IAddressParent, IPatientParent, IResultItemCollectionParent
    {	
		/// <summary>
		/// Cursor caches for the three enumerator properties; each stays null until its property is
		/// first read while the matching collection is non-null.
		/// </summary>
		private IEnumerator _additionalIdEnumerator;
		
		private IEnumerator _analysedSubjectEnumerator;
		
		private IEnumerator _resultItemEnumerator;
		
		[System.Xml.Serialization.XmlElementAttribute("BasisForHealthServices", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CS __BasisForHealthServices;

		[System.Xml.Serialization.XmlElementAttribute("Sex", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CS __Sex;

		[System.Xml.Serialization.XmlElementAttribute("DateOfBirth", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __DateOfBirth;

		/// <summary>
		/// DateOfBirth and DateOfDeath use the shared TS timestamp type; either may be null, and
		/// then its element is not written.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("DateOfDeath", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __DateOfDeath;

		[System.Xml.Serialization.XmlElementAttribute("Name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Name;

		[System.Xml.Serialization.XmlElementAttribute("IdByServProvider", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __IdByServProvider;

		[System.Xml.Serialization.XmlElementAttribute("IdByRequester", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __IdByRequester;

		/// <summary>
		/// OffId is a plain string and TypeOffId a separate coded element beside it; nothing in
		/// this class links or checks one against the other.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("OffId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __OffId;

		[System.Xml.Serialization.XmlElementAttribute("TypeOffId", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CS __TypeOffId;

		[System.Xml.Serialization.XmlElementAttribute("Relation", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CS __Relation;

		[System.Xml.Serialization.XmlElementAttribute("ResponsibleHcp", IsNullable=false, Type=typeof(ResponsibleHcp), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public ResponsibleHcp __ResponsibleHcp;

		[System.Xml.Serialization.XmlElementAttribute("AdmLocation", IsNullable=false, Type=typeof(AdmLocation), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public AdmLocation __AdmLocation;

		/// <summary>
		/// Repeated AdditionalId elements are read into and written from this collection as flat
		/// siblings under Patient, with no wrapper element around them.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("AdditionalId", IsNullable=false, Type=typeof(AdditionalId), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public AdditionalIdCollection __AdditionalIdCollection;

		/// <summary>
		/// Reads and writes the same field the serializer uses, so changes made here appear in the
		/// next serialized output; the setter leaves _additionalIdEnumerator as it is, so an
		/// enumerator already handed out keeps walking the earlier collection.
		/// </summary>
		[XmlIgnore]
		public AdditionalIdCollection AdditionalIdCollection {
			get { return __AdditionalIdCollection; }
			set { __AdditionalIdCollection = value; }
		}

		[XmlIgnore]
		public System.Collections.IEnumerator AdditionalIdEnumerator
		{
			// Returns null while the collection field is null. Otherwise the first read builds the
			// enumerator and later reads hand back that same object, so two loops share one
			// position and a second loop continues where the first stopped instead of starting
			// over.
			get
			{
				if (__AdditionalIdCollection == null)
					return null;

				if (_additionalIdEnumerator == null)
					_additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();

				return _additionalIdEnumerator;
			}	
		}
		
		[System.Xml.Serialization.XmlElementAttribute("Address", IsNullable=false, Type=typeof(Address), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Address __Address;

		/// <summary>
		/// Address is a single optional element; setting it to null leaves it out on write.
		/// </summary>
		[XmlIgnore]
		public Address Address {
			get { return __Address; }
			set { __Address = value; }
		}

		/// <summary>
		/// InfItem elements are mapped only through this field; unlike the other lists here, they
		/// have no property or enumerator.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("InfItem", IsNullable=false, Type=typeof(InfItem), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public InfItemCollection __InfItemCollection;
				
		[System.Xml.Serialization.XmlElementAttribute("AnalysedSubject", IsNullable=false, Type=typeof(AnalysedSubject), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public AnalysedSubjectCollection __AnalysedSubjectCollection;

		[XmlIgnore]
		public AnalysedSubjectCollection AnalysedSubjectCollection {
			get { return __AnalysedSubjectCollection; }
			set { __AnalysedSubjectCollection = value; }
		}

		/// <summary>
		/// Uses the same caching as AdditionalIdEnumerator: null without a collection, then one
		/// shared cursor created on the first read.
		/// </summary>
		[XmlIgnore]
		public System.Collections.IEnumerator AnalysedSubjectEnumerator
		{
			get
			{
				if (__AnalysedSubjectCollection == null)
					return null;

				if (_analysedSubjectEnumerator == null)
					_analysedSubjectEnumerator = __AnalysedSubjectCollection.GetEnumerator();

				return _analysedSubjectEnumerator;
			}	
		}
		
		[System.Xml.Serialization.XmlElementAttribute("ResultItem", IsNullable=false, Type=typeof(ResultItem), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public ResultItemCollection __ResultItemCollection;

		[XmlIgnore]
		public ResultItemCollection ResultItemCollection {
			get { return __ResultItemCollection; }
			set { __ResultItemCollection = value; }
		}

		/// <summary>
		/// The same pattern for result items; callers must call MoveNext before reading Current, as
		/// with any IEnumerator.
		/// </summary>
		[XmlIgnore]
		public System.Collections.IEnumerator ResultItemEnumerator
		{
			get
			{
				if (__ResultItemCollection == null)
					return null;

				if (_resultItemEnumerator == null)
					_resultItemEnumerator = __ResultItemCollection.GetEnumerator();

				return _resultItemEnumerator;
			}	
		}
		
		/// <summary>
		/// A Patient field inside Patient lets the XML nest one Patient element in another. Each
		/// level is serialized recursively, and a null field ends the nesting.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Patient", IsNullable=false, Type=typeof(Patient), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Patient __Patient;

		/// <summary>
		/// C# forbids a member with the same name as its enclosing type, so this accessor for
		/// __Patient cannot be called Patient.
		/// </summary>
		[XmlIgnore]
		public Patient patient {
			get { return __Patient; }
			set { __Patient = value; }
		}
	}
}
