/*
 * Describes an InfItem element for XmlSerializer with nine public fields: nested ResultItem,
 * Medication and Observation objects, a Type code, three TS times, an Origin, and a RelHCProvider
 * list. Every field but the list maps to one qualified child element, and the list maps to any
 * number of repeated sibling elements. The class holds data only and checks nothing, so any mix of
 * its fields may be set or left null.
 */
#region using
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml; 
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses; 
#endregion
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
{
[System.SerializableAttribute() , 
System.Xml.Serialization.XmlRootAttribute("InfItem", IsNullable=false)]

public class InfItem
	    {
		/// <summary>
		/// ResultItem, Medication and Observation are separate fields, not one choice element, so
		/// the serializer writes each one that is non-null, in declaration order.
		/// </summary>
		[XmlElement("ResultItem", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.ResultItem), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.ResultItem __ResultItem;
		[XmlElement("Medication", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.Medication), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.Medication __Medication;
		[XmlElement("Observation", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.Observation), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.Observation __Observation;
		[XmlElement("Type", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;
		/// <summary>
		/// StartDateTime, EndDateTime and OrgDate are independent TS fields, and nothing here
		/// relates their values to one another.
		/// </summary>
		[XmlElement("StartDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __StartDateTime;
		[XmlElement("EndDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __EndDateTime;
		[XmlElement("OrgDate", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __OrgDate;
		/// <summary>
		/// Origin nests a Role and an HCP object inside an Origin element here.
		/// </summary>
		[XmlElement("Origin", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.Origin), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.Origin __Origin;
		/// <summary>
		/// XmlElement on a collection field drops any wrapper element: each item is written as its
		/// own RelHCProvider element directly inside InfItem, and on reading each such element is
		/// added to the collection. The typeof names the item type, which the untyped ArrayList
		/// base cannot supply. A null or empty collection writes no RelHCProvider element.
		/// </summary>
		[XmlElement("RelHCProvider", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.RelHCProvider), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.RelHCProviderCollection __RelHCProviderCollection;

			} // InfItem
}//Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
