/*
 * Adds a read-only message type string to the inherited ebXML process description contract.
 */
namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;

    public interface ILinkProcessDescription : IEbXmlProcessDescription
    {
        string MessageType { get; }
    }
}
