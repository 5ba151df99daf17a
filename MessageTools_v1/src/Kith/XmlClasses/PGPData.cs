namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    /// <summary>
    /// The xmldsig element PGPData, with the content of PGPDataType.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="PGPData", Namespace="http://www.w3.org/2000/09/xmldsig#", IsNullable=false)]
    public class PGPData : PGPDataType
    {
    }
}
