/*
 * Checks that an integration with payload-implicit routing, which creates partners from outgoing
 * messages, can send to a receiver HER id that no stored partner has. A local address register
 * service is filled with one party and its encryption certificate, and the backend is pointed at
 * it. After one run, the test expects a new partner with a single ebXML agreement, and a mail
 * addressed to the electronic address from the register.
 */
using System;
using System.IO;
using System.Linq;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration.Entities;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using NhnAddressRegister;
using Xunit;

namespace Tests.Server.Processing
{
    public partial class ProcessingTests
    {
        /// <summary>
        /// The receiver's HER id names no partner: the integration creates partners by outgoing
        /// messages, so the partner and its ebXML agreement come from the NHN register stand-in.
        /// </summary>
        [Fact]
        public void AMessageToAnUnknownHerIdIsSentToAPartnerCreatedFromTheAddressRegister()
        {
            string epjIn = Folder("epj-in"), partnerOut = Folder("partner-out");
            var orgKeys = CertificateAndKey("CN=arorg");
            var partnerCertificate = CertificateAndKey("CN=arpartner")[0];
            var register = new NhnAddressRegisterService();
            var party = new CommunicationParty { HerId = 333, Type = CommunicationPartyType.Organization, Name = "Nytt sykehus" };
            party.ElectronicAddresses.Add(new CommunicationPartyElectronicAddress { TypeCodeValue = "E_EDI", Address = "nytt@partner.test" });
            register.Parties.Add(party);
            // The register holds certificates as DER bytes: dropping the PEM header and footer
            // lines and joining the base64 lines that remain gives those bytes.
            register.EncryptionCertificates[333] = Convert.FromBase64String(string.Concat(partnerCertificate.Split('\n').Where(l => !l.StartsWith("-----"))));
            // The port lies between 18800 and 18863, from the low six bits of the base directory's
            // hash; six bits with value 5 give port 18805.
            var address = "http://localhost:" + (18800 + (AppDomain.CurrentDomain.BaseDirectory.GetHashCode() & 63)) + "/nhn/";
            ULintegration integration;
            using (var bl = Backend())
            {
                bl.SetHerRegistryUrl(address);
                var org = new ULorg { Name = "arorg", EmailAddress = "arorg@org.test", Certificate = orgKeys[0], PrivateKey = orgKeys[1] };
                org.OrgIdents.Add(new ULident { TypeId = "HER", Ident = "1301" });
                org.OrgId = bl.storeOrg(org);
                bl.storeCA(new ULRootCertificate { Cn = "arorg", Cert = orgKeys[0] });
                // Both certificates are stored as roots, so the partner certificate that comes
                // from the register chains to a known root.
                bl.storeCA(new ULRootCertificate { Cn = "arpartner", Cert = partnerCertificate });
                integration = new ULintegration { Name = "arorg-epj", OrgId = org.OrgId, InSetting = Hdd(epjIn), OutSetting = Hdd(Folder("epj-out")), ScheduleEntry = new ScheduleEntry { Interval = 60 }, CreatePartnerByOutgoing = true };
                // The default node has Fail set: a receiver that cannot be resolved makes the
                // message fail instead of going to a default partner.
                integration.Routing = new ULroutingPayloadImplicit { DefaultNode = new ULroutingNodeDefault { Fail = true } };
                integration.IntegrationId = bl.storeIntegration(integration);
                bl.storeOutserver(new ULoutserver { Name = "ar-hdd", IsDefaultOutserver = true, Adapter = Hdd(partnerOut) });
            }
            // The receipt's receiver HER id 222 is replaced by 333, the party in the register.
            File.WriteAllText(Path.Combine(epjIn, "m1.xml"), AppRec("DIALOG_NOTAT", Guid.NewGuid().ToString()).Replace("<Id>222</Id>", "<Id>333</Id>"));

            // The register runs only while the message is processed; finally closes it even when
            // Run throws.
            var host = register.Open(new Uri(address));
            try
            {
                Run(integration);
            }
            finally
            {
                host.Close();
            }

            using (var bl = Backend())
                Assert.Equal("333_1301", ((ULPartnerAgreementEbxml)bl.getPartners().Single(p => p.Name == "Nytt sykehus").PartnerAgreements.Single()).CpaId);
            using (var sent = File.OpenRead(Assert.Single(Directory.GetFiles(partnerOut, "*.xml"))))
                Assert.Equal("nytt@partner.test", new Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.MimeMessage(sent, Log.Instance).Recipients[0].Address);
        }
    }
}
