namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    /// <summary>
    /// The xmldsig element Transform, with the content of TransformType.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Transform", Namespace="http://www.w3.org/2000/09/xmldsig#", IsNullable=false)]
    public class Transform : TransformType
    {
    }
}
