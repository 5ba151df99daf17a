namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
    /// <summary>
    /// One eb:PartyId of an ebXML MessageHeader: its type attribute and its value.
    /// </summary>
    public class EbXmlIdent
    {
        public string TypeId { get; set; }
        public string Ident { get; set; }
    }
}
