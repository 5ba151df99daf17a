/*
 * Maps an institution related to the patient as three text elements and an Address element, with
 * the Address property as a serializer-ignored alias of the __Address field.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
		[Serializable()]
		[XmlRoot(ElementName="PatRelInst", IsNullable=false)]
		public class PatRelInst : IAddressParent
		{
			/// <summary>
			/// DataType="string" makes the serializer write these values as xs:string text, and a
			/// null string is omitted because IsNullable is false.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(ElementName="NameInst", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
			public string __NameInst;
			[XmlElement(ElementName="WorkingTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public string __WorkingTime;
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(ElementName="ContactPerson", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
			public string __ContactPerson;
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(Type=typeof(Address), ElementName="Address", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			public Address __Address;
			/// <summary>
			/// Setting Address replaces the reference held in __Address, so the next serialization
			/// writes the new object.
			/// </summary>
			[XmlIgnore] public Address Address
			{
				get {return __Address; }
				set {__Address = value;}
			}

		}
}
