/*
 * Adds ebXML cases to ProcessingTests. StoreEbXmlPartner stores an organisation with a new
 * certificate and key and registers that certificate as a root CA. It gives the partner the same
 * certificate on an ebXML agreement built from the chosen process's defined CPP template. It also
 * stores a postbox, an HDD integration routed to that agreement, and a default HDD outserver. The
 * theory sends one message per process from the integration and reads eb:Service and eb:Action
 * from the SOAP part of the MIME file in partner-out. The FenreRel case feeds that file back
 * through the postbox and looks for its SMS text in epj-out.
 */
using System;
using System.IO;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Xunit;

namespace Tests.Server.Processing
{
    public partial class ProcessingTests
    {
        /// <summary>An organisation with a certificate and key, and its partner on an ebXML agreement of the process.</summary>
        private void StoreEbXmlPartner(string name, enumEbxmlProcess process, out ULintegration integration, out ULpostbox postbox, out string partnerOut, out string epjOut, string partnerSigningCertificate = null)
        {
            string epjIn = Folder("epj-in");
            partnerOut = Folder("partner-out");
            epjOut = Folder("epj-out");
            using (var bl = Backend())
            {
                // orgKeys[0] is the certificate and orgKeys[1] the private key, as the next line
                // uses them.
                var orgKeys = CertificateAndKey("CN=" + name + "org");
                var org = new ULorg { Name = name + "org", EmailAddress = name + "org@org.test", Certificate = orgKeys[0], PrivateKey = orgKeys[1] };
                org.OrgIdents.Add(new ULident { TypeId = "HER", Ident = "1001" });
                // storeOrg returns the new id, which the agreement and the integration need.
                org.OrgId = bl.storeOrg(org);
                bl.storeCA(new ULRootCertificate { Cn = name + "org", Cert = orgKeys[0] });
                // The CPA id ends in a new Guid in "N" form (32 hex digits, no dashes), so each
                // run stores a distinct agreement.
                var agreement = new ULPartnerAgreementEbxml { OrgId = org.OrgId, CpaId = "cpa-" + name + "-" + Guid.NewGuid().ToString("N"), PartyNameOrg = "CompanyA" };
                // The defined template's CPP names its party CompanyA; the Noark process reads its directive from it.
                agreement.Cppa = new ULCppa { Process = process, CppTemplate = new ULPartnerAgreementEbxmlTemplate { CppTemplateId = (int)process, IsDefinedTemplate = true } };
                // The partner has the organisation's own certificate, so what is sent to it can come back.
                var partner = new ULpartner { Name = name + "partner", EmailAddress = name + "partner@partner.test", Certificate = orgKeys[0], CertificateSigning = partnerSigningCertificate };
                partner.PartnerIdents.Add(new ULident { TypeId = "HER", Ident = "2002" });
                partner.PartnerAgreements.Add(agreement);
                // The routing endpoint below uses the partner as read back by Stored, not the
                // object built here.
                partner.PartnerId = bl.storePartner(partner);
                partner = Stored(bl, partner);
                postbox = StorePostbox(bl, name + "box", Folder("postbox"));
                integration = StoreIntegration(bl, org, epjIn, epjOut, new ULroutingEndpointPartnerAgreement(partner, partner.PartnerAgreements[0]));
                bl.storeOutserver(new ULoutserver { Name = name + "-hdd", IsDefaultOutserver = true, Adapter = Hdd(partnerOut) });
            }
        }

        /// <summary>Each process description writes its own eb:Service and eb:Action for the message type.</summary>
        [Theory]
        [InlineData(enumEbxmlProcess.NAVEdifact, "SYKMELD", "Sykmelding", "Registrering")]
        [InlineData(enumEbxmlProcess.MFR, "NEO", "S-NEO", "NEO")]
        [InlineData(enumEbxmlProcess.NPR, "DIALOGMELDING", "S-NPRUtveksling", "NPRUtveksling")]
        [InlineData(enumEbxmlProcess.Noark, "NOARK", "sNoarkExchange", "http://www.arkivverket.no/Noark4-1-WS-WD/types")]
        [InlineData(enumEbxmlProcess.FenreRel, "FENREREL", "S-FENREREL", "FENREREL")]
        public void AMessageIsEbXmlEnvelopedWithTheServiceAndActionOfItsAgreementsProcess(enumEbxmlProcess process, string messageType, string service, string action)
        {
            ULintegration integration;
            ULpostbox postbox;
            string partnerOut, epjOut;
            // The process name in lower case prefixes every stored name. For example, NAVEdifact
            // gives navedifactorg and navedifactpartner, so the five cases do not clash.
            StoreEbXmlPartner(process.ToString().ToLower(), process, out integration, out postbox, out partnerOut, out epjOut);
            integration.InSetting.AdapterHdd.IsOverrideMessageType = true;
            integration.InSetting.AdapterHdd.OverrideMessageType = messageType;
            File.WriteAllText(Path.Combine(integration.InSetting.AdapterHdd.Directory, "m1.xml"), "<Melding>" + process + "</Melding>");

            Run(integration);

            // The partner-out file is a MIME message whose first attachment holds the SOAP
            // envelope.
            using (var sent = File.OpenRead(Assert.Single(Directory.GetFiles(partnerOut, "*.xml"))))
            {
                var soap = new StreamReader(new MimeMessage(sent, Log.Instance).Attachments[0].GetAttachment()).ReadToEnd();
                // The service is matched only by its text and closing tag, so attributes on the
                // opening tag do not matter.
                Assert.Contains(">" + service + "</eb:Service>", soap);
                Assert.Contains("<eb:Action>" + action + "</eb:Action>", soap);
            }
        }

        /// <summary>
        /// A FenreRel agreement is the Messaging Agent's form: the message the server envelopes for
        /// the partner comes back through a postbox and is de-enveloped by the MA de-enveloper,
        /// which checks no signature, so the partner's other signing certificate does not stop it.
        /// </summary>
        [Fact]
        public void AFenreRelMessageInTheMessagingAgentsFormIsDeenvelopedToTheIntegration()
        {
            ULintegration integration;
            ULpostbox postbox;
            string partnerOut, epjOut;
            // The partner's signing certificate is a second, different one, which the de-enveloper
            // must let pass.
            StoreEbXmlPartner("ma", enumEbxmlProcess.FenreRel, out integration, out postbox, out partnerOut, out epjOut, CertificateAndKey("CN=maother")[0]);
            var fenrerel = new FenrerelHandler();
            // Builds a FenreRel SMS request whose text, "Husk timen", is what must reach epj-out.
            fenrerel.SetHeader(DateTime.Now);
            fenrerel.SetMessageId(Guid.NewGuid().ToString());
            fenrerel.SetSender("11", "Lege", "Kari", null, null, null);
            fenrerel.SetReceiver("22", "Pasient", "Per", "4799999999", null, null);
            fenrerel.SetBodyType("1", "sms");
            fenrerel.SetSmsRequestBody("4799999999", "Husk timen", "Klinikken");
            // The serialized message is written as raw bytes, so its encoding is kept.
            using (var xml = fenrerel.SerializeMessage(true))
                File.WriteAllBytes(Path.Combine(integration.InSetting.AdapterHdd.Directory, "m1.xml"), xml.ToArray());

            Run(integration);
            // Moving the sent file into the postbox folder as .eml makes the server receive its
            // own outgoing message. This can work because the partner holds the organisation's
            // certificate.
            File.Move(Assert.Single(Directory.GetFiles(partnerOut, "*.xml")), Path.Combine(postbox.Adapter.AdapterHdd.Directory, "m1.eml"));
            Run(postbox);

            // Single fails unless exactly one de-enveloped .xml arrived, and it is decoded as
            // ISO-8859-1 before the search.
            Assert.Contains("Husk timen", File.ReadAllText(Assert.Single(Directory.GetFiles(epjOut, "*.xml")), Encoding.GetEncoding("ISO-8859-1")));
        }
    }
}
