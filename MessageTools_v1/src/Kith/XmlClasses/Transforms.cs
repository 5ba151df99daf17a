namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    /// <summary>
    /// The xmldsig element Transforms, with the content of TransformsType.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Transforms", Namespace="http://www.w3.org/2000/09/xmldsig#", IsNullable=false)]
    public class Transforms : TransformsType
    {
    }
}
