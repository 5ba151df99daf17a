namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    /// <summary>
    /// The xmldsig element SPKIData, with the content of SPKIDataType.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="SPKIData", Namespace="http://www.w3.org/2000/09/xmldsig#", IsNullable=false)]
    public class SPKIData : SPKIDataType
    {
    }
}
