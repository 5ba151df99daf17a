/*
 * Keeps the children of a Content element as raw XmlElement nodes. The unfiltered XmlAnyElement
 * field collects every child element into Any, whatever its name or namespace, and writes them
 * back out as they are.
 */
#region using
using System;
using System.Xml.Serialization;
using System.Xml; 
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses; 
#endregion
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
{
[System.SerializableAttribute() , 
System.Xml.Serialization.XmlTypeAttribute(TypeName="Content")]
public class Content
	    {
		[System.Xml.Serialization.XmlAnyElementAttribute()]
		public XmlElement[] Any;

			} // Content
}//Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
