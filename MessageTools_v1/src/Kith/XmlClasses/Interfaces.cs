/*
 * Declares the Kith XML contracts. Parent interfaces pair a child property with a Create method
 * that returns the child through its interface. Data interfaces cover address, person, healthcare
 * professional, organisation, identifier and telecom values. The enums use XmlEnumAttribute values
 * to set the text written to and read from XML.
 */
using System;
using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using System.Xml.Serialization;



namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
	/// <summary>
	/// This IPatientParent is public, typed on IPerson and has a CreatePatient factory, unlike the
	/// internal IPatientParent interfaces of the Henvisning11, Labsvar and Labsvar_v14 XML
	/// namespaces, which expose concrete Patient classes.
	/// </summary>
	public interface IPatientParent
	{
		IPerson Patient
		{
			get;
			set;
		}

		IPerson CreatePatient();
	}
	
	internal interface IIdentCollectionParent
	{
		System.Collections.IEnumerator IdentEnumerator
		{
			get;
		}

		/// <summary>
		/// IdentCollection and TeleComCollection are untyped ArrayLists, so their items come back
		/// as object and need a cast when read.
		/// </summary>
		ArrayList IdentCollection
		{
			get;
			set;
		}

		IIdent CreateIdent();

	}	
	
	internal interface ITeleComCollectionParent
	{
		System.Collections.IEnumerator TeleComEnumerator
		{
			get;
		}
	
		ArrayList TeleComCollection
		{
			get;
			set;
		}

		ITeleCom CreateTeleCom();

	}	
	
	internal interface IAddressParent
	{
		IAddress Address
		{
			get;
			set;
		}

		IAddress CreateAddress();
	}
	
	public interface IPersonParent
	{
		IPerson Person
		{
			get;
			set;
		}

		IPerson CreatePerson();
	}	
	
	public interface IHealthcareProfessionalParent
	{
		IHealthcareProfessional HealthcareProfessional
		{
			get;
			set;
		}

		IHealthcareProfessional CreateHealthcareProfessional();
	}		
	
	public interface IOrganisationParent
	{
		IOrganisation OrganisationChild
		{
			get;
			set;
		}

		IOrganisation CreateOrganisation();
	}

	public interface IAddress : IConvertToType
	{
		CS Type
		{
			get;
			set;
		}

		string StreetAdr
		{
			get;
			set;
		}

		string PostalCode
		{
			get;
			set;
		}

		string City
		{
			get;
			set;
		}

		string Postbox
		{
			get;
			set;
		}

		CS County
		{
			get;
			set;
		}

		CS Country
		{
			get;
			set;
		}
	}

	public interface IHealthcareProfessional : IConvertToType
	{
		CS Nationality
		{
			get;
			set;
		}

		CS Sex
		{
			get;
			set;
		}

		/// <summary>
		/// DateOfBirthSpecified follows the XmlSerializer naming pattern in which a bool
		/// &lt;member&gt;Specified decides whether &lt;member&gt; is written. Here it is settable,
		/// while IPerson exposes it read-only.
		/// </summary>
		bool DateOfBirthSpecified
		{
			get;
			set;
		}

		DateTime? DateOfBirth
		{
			get;
			set;
		}

		string GivenName
		{
			get;
			set;
		}

		string MiddleName
		{
			get;
			set;
		}

		string FamilyName
		{
			get;
			set;
		}

		CV RoleToPatient
		{
			get;
			set;
		}

		CS TypeHealthcareProfessional
		{
			get;
			set;
		}
	}

	public interface IIdent
	{
		string Id
		{
			get;
			set;
		}

		CV TypeId
		{
			get;
			set;
		}
	}

	public interface IOrganisation : IConvertToType
	{
		string OrganisationName
		{
			get;
			set;
		}

		CV TypeOrganisation
		{
			get;
			set;
		}
	}

	public interface IPerson : IConvertToType
	{
		string FamilyName
		{
			get;
			set;
		}

		string MiddleName
		{
			get;
			set;
		}

		string GivenName
		{
			get;
			set;
		}

		DateTime? DateOfBirth
		{
			get;
			set;
		}

		CS Sex
		{
			get;
			set;
		}

		CS Nationality
		{
			get;
			set;
		}

		bool DateOfBirthSpecified
		{
			get;
		}
	}

	public interface ITeleCom
	{
		CS TypeTelecom
		{
			get;
			set;
		}

		IUrl TeleAddress
		{
			get;
			set;
		}

		/// <summary>
		/// CreateUrl returns the new address through IUrl, the same factory pattern as the Create
		/// methods on the parent interfaces.
		/// </summary>
		IUrl CreateUrl();
	}

	public interface IUrl : IConvertToType
	{
		string V
		{
			get;
			set;
		}
	}
	
	/// <summary>
	/// SchemaVersion is a const, so its value is copied into each referencing assembly at compile
	/// time, and a change only reaches those assemblies once they are recompiled.
	/// </summary>
	public struct Declarations
	{
		public const string SchemaVersion = "http://www.kith.no/xmlstds";
	};
	
	/// <summary>
	/// XmlEnumAttribute makes XmlSerializer write and read the given text instead of the member
	/// name. text_plain needs it because '/' cannot appear in a C# identifier, and SHA_1 below
	/// likewise stands for a text containing a hyphen.
	/// </summary>
	[System.Serializable()]
	public enum MT
	{
		[System.Xml.Serialization.XmlEnumAttribute("text/plain")]
		text_plain,
	}	
	
	[System.Serializable()]
	public enum COMPN
	{
		[System.Xml.Serialization.XmlEnumAttribute("DF")]
		DF,
		[System.Xml.Serialization.XmlEnumAttribute("GZ")]
		GZ,
		[System.Xml.Serialization.XmlEnumAttribute("ZL")]
		ZL,
		[System.Xml.Serialization.XmlEnumAttribute("Z")]
		Z,
	}	
	
	[System.Serializable()]
	public enum ICA
	{
		[System.Xml.Serialization.XmlEnumAttribute("SHA-1")]
		SHA_1,
	}
	
	/// <summary>
	/// NULL is a legal enum name because the C# keyword is lowercase null.
	/// </summary>
	[System.Serializable()]
	public enum NULL
	{
		[System.Xml.Serialization.XmlEnumAttribute("NI")]
		NI,		// no information
		[System.Xml.Serialization.XmlEnumAttribute("NA")]
		NA,		// not applicable
		[System.Xml.Serialization.XmlEnumAttribute("UNK")]
		UNK,		// unknown
		[System.Xml.Serialization.XmlEnumAttribute("NASK")]
		NASK,		// not asked
		[System.Xml.Serialization.XmlEnumAttribute("ASKU")]
		ASKU,		// asked but unknown
		[System.Xml.Serialization.XmlEnumAttribute("NAV")]
		NAV,		// temp unvailable
		[System.Xml.Serialization.XmlEnumAttribute("OTH")]
		OTH,		// other value is used
		[System.Xml.Serialization.XmlEnumAttribute("PINF")]
		PINF,		// positive information
		[System.Xml.Serialization.XmlEnumAttribute("NINF")]
		NINF,		// negative information
	}
}
