using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Admin;
using Galbemex.Samhandling.Link.LinkServer.ComHandlers;
using Xunit;
using P = Galbemex.Samhandling.Link.LinkBusiness.Classes.enumProtocolType;

namespace Tests.LinkGUI
{
    /// <summary>
    /// The protocols the admin GUI's protocol settings offer for each place (the control itself is WPF), against the
    /// server's ComHandler.
    /// </summary>
    public class ProtocolChoicesTests
    {
        /// <summary>An adapter of the protocol with the addresses its handler needs.</summary>
        private static ULadapter Adapter(P protocol)
        {
            return new ULadapter
            {
                ProtocolType = protocol,
                AdapterHdd = new ULadapterHdd { Directory = "/tmp" },
                AdapterNoarkExchange = new ULadapterNoarkExchange { Server = "localhost", Port = 8080 },
                AdapterOpusWs = new ULadapterOpusWs { Server = "localhost", Port = 8080 }
            };
        }

        [Fact]
        public void EachPlaceOffersTheProtocolsTheServerHandlesThere()
        {
            // EDI-Stor sends to a partner and reads the partner's envelope; the application adapters and Noark deliver to
            // the organisation's integration; the Noark server and web service take messages for integrations only.
            Assert.Equal(new[] { P.NoProtocol, P.Webservices, P.Hdd, P.Hspro, P.NoarkServer }, ProtocolChoices.FromIntegration);
            Assert.Equal(new[] { P.NoProtocol, P.Webservices, P.Hdd, P.Noark, P.Hspro, P.Profil, P.Bupdata, P.Opus, P.OpusWs }, ProtocolChoices.ToIntegration);
            Assert.Equal(new[] { P.Smtp, P.Hdd, P.EDIStor }, ProtocolChoices.Outserver);
            Assert.Equal(new[] { P.Pop3, P.Hdd, P.EDIStor }, ProtocolChoices.Postbox);

            // Each offered output has its handler (a web-service integration's messages wait in its outbox), and each
            // offered input the server polls has its handler (the web service and Noark server are hosts).
            foreach (var protocol in ProtocolChoices.ToIntegration.Concat(ProtocolChoices.Outserver).Except(new[] { P.NoProtocol, P.Webservices }))
                Assert.NotNull(ComHandler.GetOutputHandler(Adapter(protocol), null));
            foreach (var protocol in ProtocolChoices.FromIntegration.Concat(ProtocolChoices.Postbox).Except(new[] { P.NoProtocol, P.Webservices, P.NoarkServer }))
                Assert.NotNull(ComHandler.GetInputHandler(new InputEndpoint { Adapter = Adapter(protocol) }, null));
        }
    }
}
