/*
 * Holds one name search term for XML serialization: the value goes in the qualified SokVerdi
 * element, and a SokOperator goes in SokOperator. The SokOperator element is written only when its
 * Specified flag is set.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokRequest.XmlClasses 
{
 
			
	[XmlType(TypeName = @"NavnSok")]
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class NavnSok
    {
       
		
		[XmlElement(ElementName = "SokVerdi", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType = @"string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __SokVerdi;

		[XmlElement(ElementName = "SokOperator", IsNullable = false, Form = XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public SokOperator __SokOperator; 

		/// <summary>
		/// XmlSerializer pairs this flag with __SokOperator by name. When it is false, SokOperator
		/// is left out on write, and reading sets it when the element is present.
		/// </summary>
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __SokOperatorSpecified;
	
		[XmlIgnore()]
		public SokOperator SokOperator
		{
			get
			{
                return __SokOperator;
			}
			set
			{
				// Sets the flag too, so the operator is written. Assigning __SokOperator directly
				// leaves the flag false.
				__SokOperator = value;
				__SokOperatorSpecified = true;
			}
		}


    }
}
