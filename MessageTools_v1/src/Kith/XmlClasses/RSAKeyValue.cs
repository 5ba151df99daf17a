namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    /// <summary>
    /// The xmldsig element RSAKeyValue, with the content of RSAKeyValueType.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="RSAKeyValue", Namespace="http://www.w3.org/2000/09/xmldsig#", IsNullable=false)]
    public class RSAKeyValue : RSAKeyValueType
    {
    }
}
