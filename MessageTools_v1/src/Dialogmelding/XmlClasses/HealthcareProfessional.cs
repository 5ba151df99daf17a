/*
 * Holds one healthcare professional for XML serialization. Each public __ field maps to a
 * qualified element, and the XmlIgnore properties below wrap those same fields, so no value is
 * written twice. Ident and TeleCom items sit in typed collections that are written as repeated
 * elements. Each collection has a lazily created enumerator, which its setter discards. The date
 * of birth is paired with a Specified flag that decides whether the element is written at all; the
 * constructor fills the date with the current time but leaves the flag false.
 */
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.XmlClasses
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlRoot(ElementName="HealthcareProfessional", IsNullable=false)]
	public class HealthcareProfessional : ConvertToTypeBase , IHealthcareProfessional, IConvertToType, IAddressTarget, IPersonIdentCollectionParent, ITelecomCollectionParent {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(CS), ElementName="TypeHealthcareProfessional", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CS __TypeHealthcareProfessional;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(CV), ElementName="RoleToPatient", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CV __RoleToPatient;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="FamilyName", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __FamilyName;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="MiddleName", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __MiddleName;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="GivenName", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __GivenName;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="DateOfBirth", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
		public System.DateTime __DateOfBirth;

        /// <summary>
        /// XmlSerializer matches this flag by name (member name plus Specified): while it is false,
        /// __DateOfBirth is left out of the output, and reading a document that has a DateOfBirth
        /// element sets it to true.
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
        /// With XmlElement on a collection, each Ident is written as its own Ident element directly
        /// inside HealthcareProfessional, with no enclosing list element; a null collection writes
        /// none.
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
				// Only this setter drops the cached cursor; assigning __IdentCollection directly
				// leaves the old enumerator on the previous list.
				_identEnumerator = null;
			}
		}

        /// <summary>
        /// Created on first read and then reused, so every caller shares one cursor position;
        /// replacing the collection starts a new one.
        /// </summary>
        private System.Collections.IEnumerator _identEnumerator;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Collections.IEnumerator PersonIdentEnumerator
		{
			get
			{
				// Returns null rather than an empty enumerator when no collection is set, so
				// callers must check before calling MoveNext.
				if (__IdentCollection == null)
				{
					return null;
				}
				else if (_identEnumerator == null)
				{
					// An ArrayList enumerator throws on MoveNext once its list has changed, so
					// adding an Ident after this first read breaks the cached cursor until the
					// collection is reassigned; nothing here calls Reset, so after one full pass
					// later reads get a finished cursor.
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
				// Same rule as PersonIdentCollection: only this setter clears the cached TeleCom
				// cursor.
				_telecomEnumerator = null;
			}
		}

        private System.Collections.IEnumerator _telecomEnumerator;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Collections.IEnumerator TeleComEnumerator
		{
			get
			{
				if (__TeleComCollection == null)
				{
					return null;
				}
				else if (_telecomEnumerator == null)
				{
					// Cached like the Ident cursor: changing the list after this read invalidates
					// it, and it is never rewound here.
					_telecomEnumerator = __TeleComCollection.GetEnumerator();
				}
				return _telecomEnumerator;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CS Nationality
		{
			get
			{
				return __Nationality;
			}
			set
			{
				__Nationality = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CS Sex
		{
			get
			{
				return __Sex;
			}
			set
			{
				__Sex = value;
			}
		}

		/// <summary>
		/// Setting this to true without assigning a date serializes whatever __DateOfBirth holds,
		/// which is the construction time unless changed.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DateOfBirthSpecified
		{
			get
			{
				return __DateOfBirthSpecified;
			}
			set
			{
				__DateOfBirthSpecified = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Nullable<System.DateTime> DateOfBirth
		{
			// Returns null while DateOfBirthSpecified is false.
			get
			{
				return __DateOfBirthSpecified ? new System.Nullable<System.DateTime>(__DateOfBirth) : null;
			}
			set
			{
				// Clearing only lowers the flag and leaves __DateOfBirth as it was: after setting
				// a date D and then null, the getter returns null and no element is written, yet
				// the field still holds D.
				if (value == null)
				{
					__DateOfBirthSpecified = false;
					return;
				}
				__DateOfBirth = value.Value;
				__DateOfBirthSpecified = true;
				
			}
		}


		[System.Xml.Serialization.XmlIgnore]
		public string GivenName
		{
			get
			{
				return __GivenName;
			}

			set
			{
				__GivenName = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public string MiddleName
		{
			get
			{
				return __MiddleName;
			}

			set
			{
				__MiddleName = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public string FamilyName
		{
			get
			{
				return __FamilyName;
			}

			set
			{
				__FamilyName = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public CV RoleToPatient
		{
			get
			{
				return __RoleToPatient;
			}

			set
			{
				__RoleToPatient = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public CS TypeHealthcareProfessional
		{
			get
			{
				return __TypeHealthcareProfessional;
			}

			set
			{
				__TypeHealthcareProfessional = value;
			}
		}

		/// <summary>
		/// Returns a fresh Address without attaching it; the caller must assign it to Address for
		/// it to be serialized.
		/// </summary>
		public IAddress CreateAddress()
		{
			return new Address();
		}

        public HealthcareProfessional()
        {
            // Gives the date a defined value, but __DateOfBirthSpecified stays false, so a new
            // object writes no DateOfBirth element and DateOfBirth reads null until one is set.
            __DateOfBirth = System.DateTime.Now;
        }
	}
}
