/*
 * Tests of ebXML reliable messaging on the Kith process. Each test builds on one helper that
 * stores an organisation whose partner holds the organisation's own certificate, so a message
 * written to the partner folder can be moved into the postbox and read back as that partner's
 * message. One test runs EbXmlReliableMessagingSched again and again against an unacknowledged
 * message and counts the resends. One replaces the partner's certificate before the message
 * returns, and expects an error state and a receipt with an error list. One feeds the
 * acknowledgment back and expects no resend. Soap pulls the SOAP envelope out of each written MIME
 * file, so the tests can match ebXML message ids.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCore;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Xunit;

namespace Tests.Server.Processing
{
    /// <summary>What the server does with an ebXML message that is not acknowledged, or that it cannot take in.</summary>
    public partial class ProcessingTests
    {
        /// <summary>
        /// An organisation with an integration and a KiTH ebXML partner that has the organisation's
        /// own certificate, and an HDD default outserver, so what is sent can come back through the postbox.
        /// </summary>
        private ULintegration StoreKithRoundTrip(string name, string epjIn, string epjOut, string partnerOut, out ULpostbox postbox)
        {
            using (var bl = Backend())
            {
                // keys[0] is the certificate PEM and keys[1] the private key. The same certificate
                // goes to the organisation, to the root store and to the partner, which lets the
                // server read its own outgoing message when that message returns.
                var keys = CertificateAndKey("CN=" + name);
                var org = new ULorg { Name = name + "org", EmailAddress = name + "org@org.test", Certificate = keys[0], PrivateKey = keys[1] };
                // HER idents 1001 here and 2002 on the partner give each side of the ebXML
                // agreement an identity.
                org.OrgIdents.Add(new ULident { TypeId = "HER", Ident = "1001" });
                org.OrgId = bl.storeOrg(org);
                // Storing the self-signed certificate as a root certificate lets it chain to a
                // known root.
                bl.storeCA(new ULRootCertificate { Cn = name, Cert = keys[0] });
                // A new GUID in the CPA id keeps this agreement apart from those of other tests in
                // the shared database.
                var agreement = new ULPartnerAgreementEbxml { OrgId = org.OrgId, CpaId = "cpa-" + name + "-" + Guid.NewGuid().ToString("N") };
                agreement.Cppa = new ULCppa { Process = enumEbxmlProcess.Kith, CppTemplate = new ULPartnerAgreementEbxmlTemplate { CppTemplateId = 1, IsDefinedTemplate = true } };
                var partner = new ULpartner { Name = name + "partner", EmailAddress = name + "partner@partner.test", Certificate = keys[0] };
                partner.PartnerIdents.Add(new ULident { TypeId = "HER", Ident = "2002" });
                partner.PartnerAgreements.Add(agreement);
                partner.PartnerId = bl.storePartner(partner);
                // Reloaded so that the agreement carries the id the database gave it, which the
                // routing endpoint below refers to.
                partner = Stored(bl, partner);
                postbox = StorePostbox(bl, name + "box", Folder("postbox"));
                bl.storeOutserver(new ULoutserver { Name = name + "-hdd", IsDefaultOutserver = true, Adapter = Hdd(partnerOut) });
                var integration = StoreIntegration(bl, org, epjIn, epjOut, new ULroutingEndpointPartnerAgreement(partner, partner.PartnerAgreements[0]));
                // Set on the returned object after it was stored; Run hands this same object to
                // the input handler.
                integration.InSetting.AdapterHdd.IsOverrideMessageType = true;
                integration.InSetting.AdapterHdd.OverrideMessageType = "DIALOGMELDING";
                return integration;
            }
        }

        /// <summary>The SOAP envelope of an ebXML message the server wrote to a folder.</summary>
        private static string Soap(string file)
        {
            // The envelope is read to its end inside the using, so the file is closed again before
            // a test moves it into the postbox.
            using (var stream = File.OpenRead(file))
                return new StreamReader(new MimeMessage(stream, Log.Instance).Attachments[0].GetAttachment()).ReadToEnd();
        }

        /// <summary>
        /// KiTH asks for five resends twelve hours apart; the test sets the sent message's wait to
        /// nothing, so each run of the scheduler finds it due.
        /// </summary>
        [Fact]
        public void AnEbXmlMessageWithNoAcknowledgmentIsResentUntilItsRetriesRunOutThenMarkedAsAnError()
        {
            string epjIn = Folder("epj-in"), partnerOut = Folder("partner-out");
            ULpostbox postbox;
            var integration = StoreKithRoundTrip("resend", epjIn, Folder("epj-out"), partnerOut, out postbox);
            File.WriteAllText(Path.Combine(epjIn, "m1.xml"), "<Melding>uten kvittering</Melding>");
            Run(integration);
            // Group 1 holds the ebXML MessageId of the one message written; the stored message and
            // its resends are found by it.
            string ebXmlId = Regex.Match(Soap(Assert.Single(Directory.GetFiles(partnerOut, "*.xml"))), "<eb:MessageId>([^<]+)</eb:MessageId>").Groups[1].Value;
            int messageId;
            using (var bl = Backend())
            {
                messageId = bl.getLastMessageIdFromIntegrationByEbxmlMessageId(ebXmlId).Value;
                var transport = bl.getMessageLeafById(messageId).SatDestinationTransport;
                // The Kith process gives five retries; a wait of zero makes the message due on
                // every scheduler run.
                Assert.Equal(5, transport.MaxNumberRetries);
                transport.RetryWaitTimeSeconds = 0;
                // The changed transport is written back, since the scheduler reads it from the
                // database.
                bl.updateMessageInfoTransport(messageId, transport);
            }

            var resend = new EbXmlReliableMessagingSched(0, ProcessingDatabase.ConnectionString);
            // Seven runs are more than the five retries allow, so the retries run out inside this
            // loop.
            for (int run = 0; run < 7; run++)
            {
                // A short pause before each run, so the clock has moved past the time of the last
                // send.
                System.Threading.Thread.Sleep(20);
                resend.Run();
            }

            var sent = Directory.GetFiles(partnerOut, "*.xml");
            // Six files are the first send plus one resend for each of the five retries.
            Assert.Equal(6, sent.Length);
            // Each resend reuses the original MessageId, so every file must carry it.
            Assert.All(sent, a => Assert.Contains("<eb:MessageId>" + ebXmlId + "</eb:MessageId>", Soap(a)));
            using (var bl = Backend())
            {
                // The error status is looked up on the message's master, not on the leaf id that
                // owns the transport.
                Assert.Contains(bl.getMessageHeaders(enumMessageBoxType.All, enumMessageStatusType.ErrorOccured, 0, 100, null), a => a.MessageMasterId == bl.GetMasterMessageId(messageId));
                // Once marked as failed, the message is no longer listed with an expired
                // transport.
                Assert.DoesNotContain(messageId, bl.getMessagesWithExpiredTransport());
            }
        }

        /// <summary>
        /// The partner's certificate is replaced after the server sent its message, so the message
        /// that comes back is not signed by the partner's certificate.
        /// </summary>
        [Fact]
        public void AnEbXmlMessageThatFailsEndsInTheErrorStateAndANegativeEbXmlReceiptIsSentBack()
        {
            string epjIn = Folder("epj-in"), epjOut = Folder("epj-out"), partnerOut = Folder("partner-out");
            ULpostbox postbox;
            var integration = StoreKithRoundTrip("negative", epjIn, epjOut, partnerOut, out postbox);
            File.WriteAllText(Path.Combine(epjIn, "m1.xml"), "<Melding>feil signatur</Melding>");
            Run(integration);
            // Exactly one message was sent; it is kept as a path so that it can be moved.
            string sent = Assert.Single(Directory.GetFiles(partnerOut, "*.xml"));
            string ebXmlId = Regex.Match(Soap(sent), "<eb:MessageId>([^<]+)</eb:MessageId>").Groups[1].Value;
            // The sent file becomes the postbox's incoming mail, which leaves the partner folder
            // empty for the receipt.
            File.Move(sent, Path.Combine(postbox.Adapter.AdapterHdd.Directory, "m1.eml"));
            using (var bl = Backend())
            {
                var partner = bl.getPartners().Single(a => a.Name == "negativepartner");
                // A new certificate for the same partner, also stored as a root: it is valid in
                // itself but does not match the organisation key that signed the returning
                // message.
                partner.Certificate = CertificateAndKey("CN=negativeother")[0];
                bl.storeCA(new ULRootCertificate { Cn = "negativeother", Cert = partner.Certificate });
                bl.storePartner(partner);
            }

            // testMode is false here, as in the other tests that expect an error state.
            Run(postbox, false);

            Assert.Empty(Directory.GetFiles(epjOut));
            using (var bl = Backend())
                Assert.Contains(bl.getMessageHeaders(enumMessageBoxType.Inbox, enumMessageStatusType.ErrorOccured, 0, 100, null), a => a.From == "negativepartner");
            // The one file now in the partner folder is the negative receipt: an ebXML error list
            // that refers to the original MessageId.
            string receipt = Soap(Assert.Single(Directory.GetFiles(partnerOut, "*.xml")));
            Assert.Contains("<eb:ErrorList", receipt);
            Assert.Contains("<eb:RefToMessageId>" + ebXmlId + "</eb:RefToMessageId>", receipt);
        }

        /// <summary>
        /// The message the server sends comes back to it through the postbox, and the acknowledgment
        /// it sends for that comes back too: the acknowledgment ends the resending of the message.
        /// </summary>
        [Fact]
        public void AnAcknowledgedEbXmlMessageIsNotResent()
        {
            string epjIn = Folder("epj-in"), partnerOut = Folder("partner-out");
            ULpostbox postbox;
            var integration = StoreKithRoundTrip("acked", epjIn, Folder("epj-out"), partnerOut, out postbox);
            File.WriteAllText(Path.Combine(epjIn, "m1.xml"), "<Melding>med kvittering</Melding>");
            Run(integration);
            string sent = Assert.Single(Directory.GetFiles(partnerOut, "*.xml"));
            string ebXmlId = Regex.Match(Soap(sent), "<eb:MessageId>([^<]+)</eb:MessageId>").Groups[1].Value;
            using (var bl = Backend())
            {
                int messageId = bl.getLastMessageIdFromIntegrationByEbxmlMessageId(ebXmlId).Value;
                var transport = bl.getMessageLeafById(messageId).SatDestinationTransport;
                // A wait of zero makes the message due at once, so the last scheduler run would
                // resend it if the acknowledgment had not ended its transport.
                transport.RetryWaitTimeSeconds = 0;
                bl.updateMessageInfoTransport(messageId, transport);
            }
            File.Move(sent, Path.Combine(postbox.Adapter.AdapterHdd.Directory, "m1.eml"));
            // The returning message is delivered, and the server writes its acknowledgment to the
            // partner folder, where it is now the only file.
            Run(postbox);
            string ack = Assert.Single(Directory.GetFiles(partnerOut, "*.xml"));
            Assert.Contains("<eb:RefToMessageId>" + ebXmlId + "</eb:RefToMessageId>", Soap(ack));
            // The acknowledgment is fed back as the partner's reply to the original message.
            File.Move(ack, Path.Combine(postbox.Adapter.AdapterHdd.Directory, "m2.eml"));

            // The acknowledgment is processed before the scheduler runs, so the scheduler sees the
            // message as acknowledged.
            Run(postbox);
            System.Threading.Thread.Sleep(20);
            new EbXmlReliableMessagingSched(0, ProcessingDatabase.ConnectionString).Run();

            // Nothing was resent.
            Assert.Empty(Directory.GetFiles(partnerOut));
        }
    }
}
