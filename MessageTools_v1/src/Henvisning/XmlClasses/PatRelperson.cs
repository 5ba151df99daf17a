/*
 * Maps a person related to the patient for XmlSerializer. Personal details are plain strings or
 * coded CS values, the birth date is a TS, and Relation, Address and Consent are nested objects.
 * Every field is written as a single namespace-qualified element and is left out when null.
 * Consent and Address are also exposed through XmlIgnore properties that read and write the same
 * fields, so each value is serialized only once.
 */
using System;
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

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
		[Serializable()]
		[XmlRoot(ElementName="PatRelperson", IsNullable=false)]
		public class PatRelperson : IConsentParent, IAddressParent
		{
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(ElementName="Description", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
			public string __Description;
			/// <summary>
			/// DateOfBirth and Sex use the same TS and CS element types as the matching fields in
			/// Patient.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(Type=typeof(TS), ElementName="DateOfBirth", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			public TS __DateOfBirth;
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(Type=typeof(CS), ElementName="Sex", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			public CS __Sex;
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(Type=typeof(CS), ElementName="Occupation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			public CS __Occupation;
			/// <summary>
			/// Role is free text here, while Requester types its Role as a CS code.
			/// </summary>
			[XmlElement(ElementName="Role", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public string __Role;
			[XmlElement(Type=typeof(CS), ElementName="EthnicBelonging", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public CS __EthnicBelonging;
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(ElementName="Name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
			public string __Name;
			/// <summary>
			/// OffId is plain text and TypeOffId is a separate CS element; the class sets no rule
			/// that one must appear together with the other.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(ElementName="OffId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
			public string __OffId;
			[XmlElement(Type=typeof(CS), ElementName="TypeOffId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public CS __TypeOffId;
			/// <summary>
			/// Relation is a nested element type of its own here, unlike PatRelHCP, where the
			/// Relation element is a CS code.
			/// </summary>
			[XmlElement(Type=typeof(Relation), ElementName="Relation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public Relation __Relation;
			[XmlElement(Type=typeof(Address), ElementName="Address", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public Address __Address;
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(Type=typeof(Consent), ElementName="Consent", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			public Consent __Consent;
			/// <summary>
			/// Consent and Address wrap the fields above and are marked XmlIgnore, so the
			/// serializer does not write the Consent and Address elements twice.
			/// </summary>
			[XmlIgnore] public Consent Consent
			{
				get {return __Consent; }
				set {__Consent = value;}
			}

			[XmlIgnore] public Address Address
			{
				get {return __Address; }
				set {__Address = value;}
			}

		}
}
