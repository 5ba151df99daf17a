namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    /// <summary>
    /// Constants of the Link protocol shared by the server, the GUI and the adapters.
    /// </summary>
    public static class LinkConstants
    {
        /// <summary>
        /// The data contract namespace of the message classes sent over WCF.
        /// </summary>
        public const string LinkProtocolNamespace = "http://www.galbemex.net/samhandling/link/";
    }
}
