using System;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    /// <remarks/>
	[System.Xml.Serialization.XmlRootAttribute(ElementName="REF", Namespace="http://www.kith.no/xmlstds", IsNullable=false)]
	[System.Serializable()]
	public class REF : URL {
	
	} // REF
} // End Namespace
