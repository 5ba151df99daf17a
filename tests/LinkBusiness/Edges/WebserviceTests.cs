/*
 * Builds one running copy of the server's web service for all tests in WebserviceTests, then
 * drives it three ways. The WebserviceHost fixture seeds the checkout's database through
 * BusinessLayer and opens the host on its port; xUnit hands that same instance to each test
 * through IClassFixture and disposes it after the last one. The tests then call the service
 * through raw WCF channels from Client<T>, through the GUI's BusinessWebservice, and through a
 * BusinessLayer straight on the database to see what the calls stored. Other test classes write to
 * the same database. Message checks therefore subtract a snapshot of processing message ids taken
 * before a call and also filter by content.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Tools;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;
using Xunit;

namespace Tests.LinkBusiness.Edges
{
    /// <summary>
    /// The server's web service (FactoryBusinessWebservice.createWebserviceServer, as WebserviceListener
    /// starts it) on the edge tests' database, with an admin user of the GUI and two organisations,
    /// the second with the organisation number the messages are sent to.
    /// </summary>
    public class WebserviceHost : IDisposable
    {
        /// <summary>
        /// The organisation number of the second organisation, the only seeded org with an
        /// org-number ident; the external-client and Noark tests address messages to it, and
        /// "111111111" is their number with no organisation behind it.
        /// </summary>
        public const string ReceiverOrgnr = "987654321";
        /// <summary>
        /// Offset 0 of this checkout's block of 16 ports: with a CheckoutHash of 5 this is 30000 +
        /// 5 * 16 + 0 = 30080.
        /// </summary>
        public readonly int Port = EdgesDatabase.Port(0);
        public readonly ServiceHost Host;
        /// <summary>
        /// The id storeOrg returned for the first organisation; tests make it the owner of their
        /// integrations and look it up again over the service.
        /// </summary>
        public readonly int SenderOrgId;

        public WebserviceHost()
        {
            // Direct() runs EdgesDatabase.Create first, which drops and rebuilds the database the
            // first time it is called in the test process, so the seed rows below are written to
            // the rebuilt schema.
            using (var backend = new BusinessLayer(EdgesDatabase.Direct().ULDBConnection.CreateConnectionString()))
            {
                // The password is stored as its MD5Crypt form, while every login in the tests
                // sends the plain "secret".
                backend.StoreUser(new User { Username = "admin", Password = MD5Crypt.crypt("secret"), Firstname = "Kari", Lastname = "Admin", IsAdministrator = true });
                SenderOrgId = backend.storeOrg(new ULorg { Name = "Fjordby legekontor", EmailAddress = "post@fjordby.example" });
                var receiver = new ULorg { Name = "Havnefjord sykehus", EmailAddress = "post@havnefjord.example" };
                // This ident of type ULident.OrgIdTypeId is what the "ENH" sends and the Noark
                // GetCanReceiveMessage calls look the receiver up by.
                receiver.OrgIdents.Add(new ULident { TypeId = ULident.OrgIdTypeId, Ident = ReceiverOrgnr });
                backend.storeOrg(receiver);
            }

            // StartWSServer and Port are the settings set here; the database connection is the
            // same one the seed data went through.
            var config = new ULServerConfig();
            config.ULDBConnection = EdgesDatabase.Direct().ULDBConnection;
            config.WSServerConfig.Port = Port;
            config.WSServerConfig.StartWSServer = true;
            // Open raises each endpoint's send and receive timeouts to two minutes and opens the
            // host on a separate thread, rethrowing any failure here.
            Host = EdgesDatabase.Open(FactoryBusinessWebservice.createWebserviceServer(config));
        }

        /// <summary>
        /// A new ChannelFactory per call, so each client carries its own credentials.
        /// TransportCredentialOnly sends them as HTTP Basic over plain http, which is why a refused
        /// login surfaces as an exception naming 401.
        /// </summary>
        public T Client<T>(string username, string password)
        {
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.TransportCredentialOnly);
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
            // The machine's host name, not localhost, is the address the client connects to.
            var factory = new ChannelFactory<T>(binding, new EndpointAddress(string.Format("http://{0}:{1}/", Dns.GetHostName(), Port)));
            factory.Credentials.UserName.UserName = username;
            factory.Credentials.UserName.Password = password;
            return factory.CreateChannel();
        }

        public void Dispose()
        {
            // Runs once, after the last test of the class, because xUnit owns the fixture.
            Host.Close();
        }
    }

    public class WebserviceTests : IClassFixture<WebserviceHost>
    {
        private readonly WebserviceHost _host;

        public WebserviceTests(WebserviceHost host)
        {
            _host = host;
        }

        private static BusinessLayer Backend()
        {
            // A fresh BusinessLayer on the connection string; each caller disposes it with using.
            return new BusinessLayer(EdgesDatabase.ConnectionString);
        }

        /// <summary>The messages stored since before whose content holds the text (other tests store messages beside these).</summary>
        private static List<int> NewMessages(BusinessLayer backend, IEnumerable<int> before, string text)
        {
            // Subtracts the earlier id snapshot from the current processing messages, then decodes
            // each remaining message's latest part as UTF-8 and keeps the ids whose text contains
            // the given text. For example, with before {1, 2} and now {1, 2, 3, 4}, where only 4
            // holds the text, the result is [4].
            return backend.getProcessingMessages().Except(before)
                .Where(id => Encoding.UTF8.GetString(StreamHelper.ReadAll(backend.getMessageLeafById(id).LatestMessagePartsCollection.Message)).Contains(text))
                .ToList();
        }

        [Fact]
        public void TheWebServiceAnswersAUserOfTheDatabaseAndRefusesAWrongPassword()
        {
            // The admin user seeded by the fixture, logging in with the plain password.
            var users = _host.Client<IGalbemexLinkService>("admin", "secret").GetUsers();
            Assert.True(users.Single(u => u.Username == "admin").IsAdministrator);

            // A wrong password must fail at the HTTP layer, with 401 in the message; an unknown
            // user must fail too, but only the throw is checked.
            var refused = Assert.ThrowsAny<Exception>(() => _host.Client<IGalbemexLinkService>("admin", "wrong").GetUsers());
            Assert.Contains("401", refused.Message);
            Assert.ThrowsAny<Exception>(() => _host.Client<IGalbemexLinkService>("nobody", "secret").GetUsers());
        }

        /// <summary>The GUI's data source on a web-service connection to the host, as the login dialog makes it.</summary>
        private BusinessWebservice Gui()
        {
            var connection = new ServiceConnection { ConnectionType = ConnectionType.WSConnection };
            connection.WSConnection.Host = Dns.GetHostName();
            connection.WSConnection.Port = _host.Port;
            connection.WSConnection.Username = "admin";
            connection.WSConnection.Password = "secret";
            // A 60 second call timeout for the GUI's client.
            connection.WSConnection.TimeoutMilliseconds = 60000;
            // The login dialog hands on a copy of the chosen connection.
            return new BusinessWebservice(Cloner.Clone(connection));
        }

        [Fact]
        public void BusinessWebserviceAsAClientOfTheWebServiceReadsWhatTheServerStored()
        {
            // Two data sources on the same database: one direct, one over the web service. Each
            // setting is written through one and read through the other, so both directions are
            // checked.
            using (var direct = new BusinessWebservice(EdgesDatabase.Direct()))
            using (var client = Gui())
            {
                direct.setDisableAccessLogPopup(true);
                Assert.True(client.getDisableAccessLogPopup());
                // The sender organisation was stored by the fixture through BusinessLayer, not
                // through the service.
                Assert.Equal("post@fjordby.example", client.getOrgs().Single(o => o.OrgId == _host.SenderOrgId).EmailAddress);

                client.setDisableAccessLogPopup(false);
                Assert.False(direct.getDisableAccessLogPopup());
            }
        }

        [Fact]
        public void WhatTheGuiStoresOverTheWebServiceKeepsWhatItsDialogsSet()
        {
            using (var gui = Gui())
            {
                var org = new ULorg { Name = "Idents legekontor", EmailAddress = "post@idents.example" };
                org.OrgIdents.Add(new ULident { TypeId = ULident.OrgIdTypeId, Ident = "912345678" });
                // The org, its idents and the partner below are all stored and read back over the
                // web service, not through the database.
                int orgId = gui.storeOrg(org);
                Assert.Equal("912345678", gui.getOrg(orgId).OrgIdents.Single().Ident);

                var partner = new ULpartner { Name = "Idents sykehus", EmailAddress = "post@idents-sykehus.example" };
                partner.PartnerIdents.Add(new ULident { TypeId = ULident.HerIdTypeId, Ident = "8765432" });
                // The symmetric agreement is given only its OrgId; its DES setting is left as the
                // constructor makes it.
                partner.PartnerAgreements.Add(new ULPartnerAgreementSymCrypt { OrgId = orgId });
                int partnerId = gui.storePartner(partner);
                var partnerBack = gui.getPartners().Single(p => p.PartnerId == partnerId);
                Assert.Equal("8765432", partnerBack.PartnerIdents.Single().Ident);
                // CipherMode is never set in this test; the assertion pins the value the
                // agreement's DES setting holds after the store and read.
                Assert.Equal(System.Security.Cryptography.CipherMode.CBC, ((ULPartnerAgreementSymCrypt)partnerBack.PartnerAgreements.Single()).SymCryptSetting.DESSetting.CipherMode);

                // An Opus web-service output, a database adapter's connection, a default routing node that fails and PSWinCom SMS.
                var integration = new ULintegration { Name = "Opus", OrgId = orgId, Routing = new ULroutingPayloadImplicit { DefaultNode = new ULroutingNodeDefault() } };
                integration.InSetting.ProtocolType = enumProtocolType.Hspro;
                integration.InSetting.AdapterHspro.DBConnection = new ULDBConnection { Server = "epj.example", Database = "HsPro", Username = "link", Password = "epj-secret" };
                integration.OutSetting.ProtocolType = enumProtocolType.OpusWs;
                integration.OutSetting.AdapterOpusWs = new ULadapterOpusWs { Server = "opus.example", Port = 8731, Path = "Opus/" };
                integration.SMSProviderSettings = new ULSMSProviderSettingsPsWinCom { Username = "sms" };
                int integrationId = gui.storeIntegration(integration);
                var back = gui.getIntegrations().Single(i => i.IntegrationId == integrationId);
                Assert.Equal("http://opus.example:8731/Opus/", back.OutSetting.AdapterOpusWs.Url);
                Assert.Equal(new[] { "epj.example", "HsPro", "link", "epj-secret" }, new[] { back.InSetting.AdapterHspro.DBConnection.Server, back.InSetting.AdapterHspro.DBConnection.Database, back.InSetting.AdapterHspro.DBConnection.Username, back.InSetting.AdapterHspro.DBConnection.Password });
                // Fail was not set on the default node; true is what comes back after the store
                // and read.
                Assert.True(back.Routing.DefaultNode.Fail);
                Assert.Equal("sms", ((ULSMSProviderSettingsPsWinCom)back.SMSProviderSettings).Username);
            }
        }

        [Fact]
        public void AnExternalClientSendsListsGetsAcceptsAndRejectsTheMessagesOfItsIntegration()
        {
            int integrationId;
            using (var backend = Backend())
            {
                // WebServices as the in-protocol, with the user name and password the external
                // client logs in with below.
                var integration = new ULintegration { Name = "EPJ", OrgId = _host.SenderOrgId, Routing = new ULroutingPayloadImplicit() };
                integration.InSetting.ProtocolType = enumProtocolType.WebServices;
                integration.InSetting.AdapterExternalClient.Username = "epj";
                integration.InSetting.AdapterExternalClient.Password = "epj-secret";
                integrationId = backend.storeIntegration(integration);
            }
            // A raw channel on the external-client contract, authenticated as the integration's
            // own login rather than a GUI user.
            var client = _host.Client<IExternalClientWebserviceCompability>("epj", "epj-secret");

            // What the client sends is stored as a message from its integration; the server's send
            // process leaves messages for it in the integration's outbox.
            Func<string, int> send = text =>
            {
                using (var backend = Backend())
                {
                    // The snapshot taken before the send, so NewMessages sees only what this send
                    // stored.
                    var before = backend.getProcessingMessages();
                    // Addresses the receiver by its "ENH" ident, carrying the seeded organisation
                    // number, with the text as a base64 body.
                    client.SendMessageCompability(
                        new List<ExternalClientIdentCompability> { new ExternalClientIdentCompability { TypeId = "ENH", Ident = WebserviceHost.ReceiverOrgnr } },
                        new ExternalClientMessageCompability { MessageBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(text)), MessageType = "DIALOG" });
                    // Single fails if the send stored no message with this text, or more than one.
                    int messageId = NewMessages(backend, before, text).Single();
                    // Puts the message in this integration's outbox by hand, in place of the
                    // server's send process, so the client's list shows it.
                    backend.addMessageSatellite(messageId, new ULMessageInfoOutbox(enumMessageInfoSatelliteType.MessageInfoOutbox) { IntegrationId = integrationId });
                    return messageId;
                }
            };
            // Distinct texts, so NewMessages can tell the two stored messages apart.
            int accepted = send("<melding>1</melding>");
            int rejected = send("<melding>2</melding>");

            Assert.Contains(accepted, client.ListMessagesCompability());
            Assert.Equal("<melding>1</melding>", Encoding.UTF8.GetString(Convert.FromBase64String(client.GetMessageCompability(accepted).MessageBase64)));
            client.AcceptMessageCompability(accepted);
            // Accepting takes the message off the integration's list.
            Assert.DoesNotContain(accepted, client.ListMessagesCompability());

            client.RejectMessageCompability(rejected, "not ours");
            // Empty holds because this test's integration is new: both of its messages are now
            // handled.
            Assert.Empty(client.ListMessagesCompability());
            // A rejected message can no longer be fetched.
            Assert.ThrowsAny<Exception>(() => client.GetMessageCompability(rejected));

            // Nothing of the unknown receiver is stored, and the client's login opens no admin call.
            Assert.ThrowsAny<Exception>(() => client.SendMessageCompability(
                new List<ExternalClientIdentCompability> { new ExternalClientIdentCompability { TypeId = "ENH", Ident = "111111111" } },
                new ExternalClientMessageCompability { MessageBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes("x")) }));
            // The admin contract, called with the external client's credentials, must be refused
            // with "Access denied".
            var denied = Assert.ThrowsAny<Exception>(() => _host.Client<IGalbemexLinkService>("epj", "epj-secret").getOrgs());
            Assert.Contains("Access denied", denied.Message);

            // Nor does an external client call that ran before on the same BusinessLayer.
            using (var backend = Backend())
            {
                // The external client's user is set as the current data user on one BusinessLayer.
                // An allowed external-client call then runs first, and getOrgs must still be
                // refused afterwards.
                backend.currentDataUser = backend.getDatabaseUser("epj", "epj-secret");
                backend.ListMessages();
                Assert.Contains("Access denied", Assert.ThrowsAny<Exception>(() => backend.getOrgs()).Message);
            }
        }

        [Fact]
        public void TheNoarkServerTakesAMessageForAKnownReceiverAndRefusesAnUnknownOne()
        {
            // Offset 1 of the checkout's port block, the one the Noark server listens on.
            int port = EdgesDatabase.Port(1);
            using (var backend = Backend())
            {
                var integration = new ULintegration { Name = "Arkiv", OrgId = _host.SenderOrgId, Routing = new ULroutingPayloadImplicit() };
                integration.InSetting.ProtocolType = enumProtocolType.NoarkServer;
                integration.InSetting.AdapterNoarkExchangeServer.Port = port;
                // The Noark server's port is stored on the integration's in-adapter.
                backend.storeIntegration(integration);
            }
            var url = new Uri("http://localhost:" + port + "/");
            // Taken before the calls: Mono's HttpListener closes a kept-alive connection that waits 15 s
            // for its next request, and a put sent as it closes fails, so no slow call stands between them.
            List<int> before;
            using (var backend = Backend())
                before = backend.getProcessingMessages();
            // The Noark host is opened with the same raised timeouts as the web service.
            var host = EdgesDatabase.Open(FactoryBusinessWebservice.CreateNoarkServer(url, EdgesDatabase.Direct().ULDBConnection));
            try
            {
                // A plain BasicHttpBinding with no credentials, used for the can-receive queries.
                var exchange = new ChannelFactory<INoarkExchange>(new BasicHttpBinding(), new EndpointAddress(url)).CreateChannel();
                Func<string, bool> canReceive = orgnr => exchange.GetCanReceiveMessage(new GetCanReceiveMessageRequest(
                    new GetCanReceiveMessageRequestType { receiver = new AddressType { orgnr = orgnr } })).GetCanReceiveMessageResponse1.result;
                // Only the seeded receiver's number is known; the second number has no
                // organisation.
                Assert.True(canReceive(WebserviceHost.ReceiverOrgnr));
                Assert.False(canReceive("111111111"));

                // Each request gets a new conversation id, and the payload carries the receiver's
                // number, so NewMessages can match each put by its text.
                Func<string, PutMessageRequestType> request = orgnr => new PutMessageRequestType
                {
                    envelope = new EnvelopeType { sender = new AddressType { orgnr = "123456789" }, receiver = new AddressType { orgnr = orgnr }, conversationId = Guid.NewGuid().ToString() },
                    payload = "<Melding>arkiv " + orgnr + "</Melding>"
                };
                using (var backend = Backend())
                {
                    new NoarkBase(url.ToString()).PutMessage(request(WebserviceHost.ReceiverOrgnr), Log.Instance);
                    // Single fails if the put stored no message with this text, or more than one.
                    Assert.Single(NewMessages(backend, before, "arkiv " + WebserviceHost.ReceiverOrgnr));

                    Assert.ThrowsAny<Exception>(() => new NoarkBase(url.ToString()).PutMessage(request("111111111"), Log.Instance));
                    // The refused put must leave no message behind.
                    Assert.Empty(NewMessages(backend, before, "arkiv 111111111"));
                }
            }
            finally
            {
                // Closes the host in finally, so its port is released even when an assertion
                // fails.
                host.Close();
            }
        }
    }
}
