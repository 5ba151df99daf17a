using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// The protocols ProtocolSettingsControl offers in each place: those the server's ComHandler
    /// handles there. The application adapters and Noark need the receiving organisation and
    /// integration, EDI-Stor sends to a partner and reads the partner's envelope, and the web
    /// service and Noark server take messages for integrations only.
    /// </summary>
    public static class ProtocolChoices
    {
        public static readonly enumProtocolType[] FromIntegration = { enumProtocolType.NoProtocol, enumProtocolType.Webservices,
            enumProtocolType.Hdd, enumProtocolType.Hspro, enumProtocolType.NoarkServer };

        public static readonly enumProtocolType[] ToIntegration = { enumProtocolType.NoProtocol, enumProtocolType.Webservices,
            enumProtocolType.Hdd, enumProtocolType.Noark, enumProtocolType.Hspro, enumProtocolType.Profil, enumProtocolType.Bupdata,
            enumProtocolType.Opus, enumProtocolType.OpusWs };

        public static readonly enumProtocolType[] Outserver = { enumProtocolType.Smtp, enumProtocolType.Hdd, enumProtocolType.EDIStor };

        public static readonly enumProtocolType[] Postbox = { enumProtocolType.Pop3, enumProtocolType.Hdd, enumProtocolType.EDIStor };
    }
}
