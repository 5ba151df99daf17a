/*
 * Adds two ProcessingTests cases that run the whole pipeline from a postbox folder and check what
 * an integration's output leads to. In the first, the integration writes to an EPJ database
 * created for the test from opus.sql. The receipt from that database becomes a new message sent by
 * the default HDD outserver, so the test unpacks the MIME file in partner-out and looks for the
 * AppRec. In the second, the integration's output is web services, so nothing is written out. The
 * test instead opens the external client web service host and, as that client, lists, fetches and
 * accepts the message.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using Tests.Adapters;
using Tests.LinkBusiness.Edges;
using Tests.Server.ComHandlers;
using Xunit;

namespace Tests.Server.Processing
{
    /// <summary>
    /// The send stage's output to integrations on the running pipeline: to an EPJ database, whose
    /// application receipt the server enters as a new message that goes on its way, and to a web
    /// service integration, whose external client fetches the message from its outbox.
    /// </summary>
    public partial class ProcessingTests
    {
        [Fact]
        public void AnEpjDatabasesApplicationReceiptIsEnteredAsANewMessageAndSentToThePartner()
        {
            // The database is created per test and dropped in finally, even when an assertion
            // fails.
            string opus = AdapterData.CreateDatabase("esam_receipt", "opus.sql");
            try
            {
                string inbox = Folder("postbox"), partnerOut = Folder("partner-out");
                ULpostbox postbox;
                using (var bl = Backend())
                {
                    var org = StoreOrg(bl, "esamorg");
                    var partner = Stored(bl, StorePartner(bl, "esampartner", new ULPartnerAgreementPlain { OrgId = org.OrgId }));
                    var opusDb = new ULadapter { ProtocolType = enumProtocolType.OpusDocuBizz, AdapterOpus = new ULadapterOpus { DBConnection = new ULDBConnection { UseConnectionString = true, ConnectionString = opus } } };
                    // The integration reads an HDD folder but writes to the EPJ database. Its
                    // direct-link routing goes to the default node, whose single endpoint is the
                    // partner agreement added next.
                    var integration = new ULintegration { Name = "esamorg-epj", OrgId = org.OrgId, InSetting = Hdd(Folder("epj-in")), OutSetting = opusDb, ScheduleEntry = new ScheduleEntry { Interval = 60 }, Routing = new ULroutingDirectLink { DefaultNode = new ULroutingNodeDefault() } };
                    integration.Routing.DefaultNode.Endpoints.Add(new ULroutingEndpointPartnerAgreement(partner, partner.PartnerAgreements[0]));
                    bl.storeIntegration(integration);
                    // Whatever goes to the partner is written as files to partner-out.
                    bl.storeOutserver(new ULoutserver { Name = "esam-hdd", IsDefaultOutserver = true, Adapter = Hdd(partnerOut) });
                    postbox = StorePostbox(bl, "esambox", inbox);
                }
                // A dialog message from the partner to the organisation starts the chain that ends
                // with the receipt in partner-out.
                File.WriteAllText(Path.Combine(inbox, "m1.eml"), Mime("esampartner@partner.test", "esamorg@org.test", "Dialog", AdapterData.Text("dialogmelding.xml")));

                // One Run of the postbox must take the message through every stage, because only
                // partner-out is checked afterwards.
                Run(postbox);

                // Single fails unless exactly one .xml file arrived. That file is a MIME message
                // to the partner, and its first attachment holds the AppRec.
                byte[] sent = File.ReadAllBytes(Assert.Single(Directory.GetFiles(partnerOut, "*.xml")));
                Assert.Contains("esampartner@partner.test", Encoding.UTF8.GetString(sent));
                var mime = new Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.MimeMessage(new MemoryStream(sent), Log.Instance);
                string appRec = new StreamReader(mime.Attachments[0].GetAttachment()).ReadToEnd();
                Assert.Contains("<AppRec", appRec);
                Assert.Contains("6f1c2d3e-0000-4000-8000-000000000001", appRec);
            }
            finally
            {
                AdapterData.DropDatabase(opus);
            }
        }

        [Fact]
        public void AMessageForAWebServiceIntegrationIsLeftInItsOutboxForItsExternalClientToFetch()
        {
            string inbox = Folder("postbox");
            ULpostbox postbox;
            using (var bl = Backend())
            {
                var org = StoreOrg(bl, "wsorg");
                var integration = new ULintegration { Name = "wsorg-epj", OrgId = org.OrgId, ScheduleEntry = new ScheduleEntry { Interval = 60 }, Routing = new ULroutingDirectLink { DefaultNode = new ULroutingNodeDefault() } };
                // The web service settings are set on the integration's existing InSetting and
                // OutSetting. The user name and password are the ones the client below logs in
                // with.
                integration.InSetting.ProtocolType = enumProtocolType.WebServices;
                integration.InSetting.AdapterExternalClient.Username = "wsorg-epj";
                integration.InSetting.AdapterExternalClient.Password = "epj-secret";
                integration.OutSetting.ProtocolType = enumProtocolType.WebServices;
                bl.storeIntegration(integration);
                StorePartner(bl, "wspartner", new ULPartnerAgreementPlain { OrgId = org.OrgId });
                postbox = StorePostbox(bl, "wsbox", inbox);
            }
            File.WriteAllText(Path.Combine(inbox, "m1.eml"), Mime("wspartner@partner.test", "wsorg@org.test", "Test", "<Melding>til klienten</Melding>"));

            Run(postbox);

            // The web service host reads the same processing database and listens on
            // ComHandlerDatabase.Port(7).
            var config = new ULServerConfig { ULDBConnection = new ULDBConnection { UseConnectionString = true, ConnectionString = ProcessingDatabase.ConnectionString } };
            config.WSServerConfig.Port = ComHandlerDatabase.Port(7);
            var host = EdgesDatabase.Open(FactoryBusinessWebservice.createWebserviceServer(config));
            try
            {
                // Uses HTTP basic authentication without TLS, with the credentials stored on the
                // integration.
                var binding = new BasicHttpBinding(BasicHttpSecurityMode.TransportCredentialOnly);
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
                // The host is addressed by the machine's host name and the configured port.
                var factory = new ChannelFactory<IExternalClientWebserviceCompability>(binding, new EndpointAddress(string.Format("http://{0}:{1}/", Dns.GetHostName(), config.WSServerConfig.Port)));
                factory.Credentials.UserName.UserName = "wsorg-epj";
                factory.Credentials.UserName.Password = "epj-secret";
                var client = factory.CreateChannel();

                // Single fails unless exactly one message waits in the outbox. The body comes
                // Base64-encoded and is compared after trimming trailing whitespace.
                int messageId = client.ListMessagesCompability().Single();
                Assert.Equal("<Melding>til klienten</Melding>", Encoding.UTF8.GetString(Convert.FromBase64String(client.GetMessageCompability(messageId).MessageBase64)).TrimEnd());
                // Accepting the message takes it off the list, so the next listing is empty.
                client.AcceptMessageCompability(messageId);
                Assert.Empty(client.ListMessagesCompability());
            }
            finally
            {
                // The host is closed in finally, so its port is freed even when an assertion
                // fails.
                host.Close();
            }
        }
    }
}
