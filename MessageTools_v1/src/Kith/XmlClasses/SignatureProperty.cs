namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    /// <summary>
    /// The xmldsig element SignatureProperty, with the content of SignaturePropertyType.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="SignatureProperty", Namespace="http://www.w3.org/2000/09/xmldsig#", IsNullable=false)]
    public class SignatureProperty : SignaturePropertyType
    {
    }
}
