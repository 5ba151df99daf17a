/*
 * Provides XmlSerializer mappings for two elements in the kith namespace: gyldighetsperiode, a
 * validity period with optional dateTime bounds, and komponentlink, a link to another component
 * with a link type and a link strength. A DateTime cannot be null, so each bound uses a Specified
 * flag, and the wrapper properties raise that flag on assignment.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJTilleggsinfo.XmlClasses
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;
	
	[XmlRoot(ElementName="gyldighetsperiode", Namespace="http://www.kith.no/xmlstds", IsNullable=false)]
	[Serializable()]
	public class gyldighetsperiode
	{
		/// <summary>
		/// Written only while __gyldigFraSpecified is true.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "gyldigFra", Type=typeof(System.DateTime), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds", DataType="dateTime")]
		public System.DateTime __gyldigFra;
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlIgnore]
		public bool __gyldigFraSpecified;
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "gyldigTil", Type=typeof(System.DateTime), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds", DataType="dateTime")]
		public System.DateTime __gyldigTil;
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlIgnore]
		public bool __gyldigTilSpecified;
		
		/// <summary>
		/// Assigning through this property marks the bound as present. Writing __gyldigFra directly
		/// leaves it unserialized unless the flag is also set.
		/// </summary>
		[XmlIgnore]
		public System.DateTime gyldigFra
		{
			get
			{
				return __gyldigFra;
			}
			set
			{
				__gyldigFra = value;
				__gyldigFraSpecified = true;
			}
		}
		
		[XmlIgnore]
		public System.DateTime gyldigTil
		{
			get
			{
				return __gyldigTil;
			}
			set
			{
				__gyldigTil = value;
				__gyldigTilSpecified = true;
			}
		}
	}
	
	/// <summary>
	/// With IsNullable=false, a null field is left out of the output instead of being written as a
	/// nil element.
	/// </summary>
	[XmlRoot(ElementName="komponentlink", Namespace="http://www.kith.no/xmlstds", IsNullable=false)]
	[Serializable()]
	public class komponentlink
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "linkTilKomponent", Type=typeof(string), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds", DataType="string")]
		public string __linkTilKomponent;
		
		/// <summary>
		/// A coded value given as a CV, while linkstyrke below uses a CS.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "linktype", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __linktype;
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "linkstyrke", Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __linkstyrke;
	}
}
