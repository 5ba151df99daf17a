namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    /// <summary>
    /// The xmldsig element Signature, with the content of SignatureType.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Signature", Namespace="http://www.w3.org/2000/09/xmldsig#", IsNullable=false)]
    public class Signature : SignatureType
    {
    }
}
