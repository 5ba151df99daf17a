namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    /// <summary>
    /// The xmldsig element CanonicalizationMethod, with the content of CanonicalizationMethodType.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CanonicalizationMethod", Namespace="http://www.w3.org/2000/09/xmldsig#", IsNullable=false)]
    public class CanonicalizationMethod : CanonicalizationMethodType
    {
    }
}
