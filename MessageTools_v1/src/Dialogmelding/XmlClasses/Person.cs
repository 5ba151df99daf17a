/*
 * Holds a person for XML serialization as qualified elements: the given, middle and family names,
 * the date of birth, sex, nationality, repeated Ident elements, an address and repeated TeleCom
 * elements. Names, sex and nationality are used through their public __ fields, while Address, the
 * two collections and the date have wrapper properties. Each collection lazily creates one
 * enumerator that is shared until its setter discards it. The date is written only after its
 * Specified flag is raised.
 */
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.XmlClasses
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlRoot(ElementName="Person", IsNullable=false)]
	public class Person : IAddressTarget, IPersonIdentCollectionParent, ITelecomCollectionParent {
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="GivenName", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __GivenName;


		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="MiddleName", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __MiddleName;


		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="FamilyName", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __FamilyName;


		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="DateOfBirth", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
		public System.DateTime __DateOfBirth;

		/// <summary>
		/// XmlSerializer pairs this flag with __DateOfBirth by name: while it is false, no
		/// DateOfBirth element is written, and reading one sets it to true.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __DateOfBirthSpecified;


		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(CS), ElementName="Sex", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __Sex;


		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(CS), ElementName="Nationality", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __Nationality;


		/// <summary>
		/// Each Ident is written as its own Ident element directly inside Person, with no wrapper;
		/// a null collection writes none.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(Ident), ElementName="Ident", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public IdentCollection __IdentCollection;


		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(Address), ElementName="Address", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Address __Address;


		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(TeleCom), ElementName="TeleCom", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public TeleComCollection __TeleComCollection;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Address Address
		{
			get
			{
				return __Address;
			}
			set
			{
				__Address = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public IdentCollection PersonIdentCollection
		{
			get
			{
				return __IdentCollection;
			}
			set
			{
				__IdentCollection = value;
				// Only this setter clears the cached cursor; assigning __IdentCollection directly
				// keeps the enumerator over the old list.
				_identEnumerator = null;
			}
		}

		/// <summary>
		/// Created on first read and then shared, so reading it from two places moves one cursor;
		/// replacing PersonIdentCollection starts a new one.
		/// </summary>
		private System.Collections.IEnumerator _identEnumerator;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Collections.IEnumerator PersonIdentEnumerator
		{
			get
			{
				// Null, not an empty enumerator, when no collection is set; callers must check
				// before calling MoveNext.
				if (__IdentCollection == null)
				{
					return null;
				}
				else if (_identEnumerator == null)
				{
					// Built once from the current list; adding or removing an Ident afterwards
					// makes the ArrayList enumerator throw on MoveNext, and nothing here rewinds
					// it after a full pass.
					_identEnumerator = __IdentCollection.GetEnumerator();
				}
				return _identEnumerator;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public TeleComCollection TeleComCollection
		{
			get
			{
				return __TeleComCollection;
			}
			set
			{
				__TeleComCollection = value;
				_telecomEnumerator = null;
			}
		}
		/// <summary>
		/// Same lazy, shared cursor as the Ident enumerator; replacing TeleComCollection starts a
		/// new one.
		/// </summary>
		private System.Collections.IEnumerator _telecomEnumerator;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Collections.IEnumerator TeleComEnumerator
		{
			get
			{
				// Same null rule as PersonIdentEnumerator when no TeleCom collection is set.
				if (__TeleComCollection == null)
				{
					return null;
				}
				else if (_telecomEnumerator == null)
				{
					// Cached like the Ident cursor, so changing the TeleCom list after this read
					// invalidates it until the collection is reassigned.
					_telecomEnumerator = __TeleComCollection.GetEnumerator();
				}
				return _telecomEnumerator;
			}
		}
		/// <summary>
		/// Not nullable like HealthcareProfessional.DateOfBirth: the getter returns the stored
		/// value even while the flag is false, so a person whose date was never set reports its
		/// construction time.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime DateOfBirth
		{
			get
			{
				return __DateOfBirth;
			}
			set
			{
				__DateOfBirth = value;
				// Any assignment marks the date for output; nothing here lowers the flag again, so
				// omitting it requires writing __DateOfBirthSpecified directly.
				__DateOfBirthSpecified = true;
				
			}
		}
		public Person ()
		{
			// Gives the date a defined value but leaves the flag false, so a new Person writes no
			// DateOfBirth element until the property setter runs.
			__DateOfBirth = System.DateTime.Now;
		}

       
	}
}
