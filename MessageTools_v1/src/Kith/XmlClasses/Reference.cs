namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    /// <summary>
    /// The xmldsig element Reference, with the content of ReferenceType.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Reference", Namespace="http://www.w3.org/2000/09/xmldsig#", IsNullable=false)]
    public class Reference : ReferenceType
    {
    }
}
