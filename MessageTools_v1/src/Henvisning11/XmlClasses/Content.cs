/*
 * Holds arbitrary XML under a Content element: XmlAnyElement gathers each child element into Any
 * and writes each one back out.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute("Content")]
	public class Content {
        
		[System.Xml.Serialization.XmlAnyElementAttribute()]
		public XmlElement[] Any;
    
    }
}
