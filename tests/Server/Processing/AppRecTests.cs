/*
 * Adds two ProcessingTests cases in which an application receipt is matched to the message it
 * acknowledges through a shared original id. In the first, the integration sends a dialog message
 * to the partner, and a rejecting AppRec for it then arrives through the postbox. The
 * organisation's message must then be the only one with an error status. In the second, the
 * partner's dialog message comes in through the postbox and reaches epj-out, and the integration
 * then sends an AppRec back. The partner's message log must record that the receipt was sent.
 */
using System;
using System.IO;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Xunit;

namespace Tests.Server.Processing
{
    public partial class ProcessingTests
    {
        /// <summary>
        /// The partner rejects the message the organisation's integration sent it: the receipt is
        /// registered on that message, which then stands as failed.
        /// </summary>
        [Fact]
        public void ANegativeApplicationReceiptIsRegisteredOnTheMessageItAcknowledges()
        {
            string epjIn = Folder("epj-in"), inbox = Folder("postbox"), partnerOut = Folder("partner-out");
            // The same originalId is given to the dialog message and to the receipt, which ties
            // them together.
            string originalId = Guid.NewGuid().ToString();
            ULintegration integration;
            ULpostbox postbox;
            using (var bl = Backend())
            {
                var org = StoreOrg(bl, "apnegorg");
                var partner = Stored(bl, StorePartner(bl, "apnegpartner", new ULPartnerAgreementPlain { OrgId = org.OrgId }));
                integration = StoreIntegration(bl, org, epjIn, Folder("epj-out"), new ULroutingEndpointPartnerAgreement(partner, partner.PartnerAgreements[0]));
                bl.storeOutserver(new ULoutserver { Name = "apneg-hdd", IsDefaultOutserver = true, Adapter = Hdd(partnerOut) });
                postbox = StorePostbox(bl, "apnegbox", inbox);
            }
            File.WriteAllText(Path.Combine(epjIn, "m1.xml"), AppRec("DIALOG_NOTAT", Guid.NewGuid().ToString(), originalId));
            Run(integration);
            // The generated AppRec's OK status is replaced by a rejection status plus an error
            // element, which makes it a negative receipt.
            string rejection = AppRec("APPREC", originalId).Replace("<Status V=\"1\" DN=\"OK\" />",
                "<Status V=\"2\" DN=\"Avvist\" /><Error V=\"E10\" S=\"2.16.578.1.12.4.1.1.8221\" DN=\"Ukjent mottaker\" />");
            File.WriteAllText(Path.Combine(inbox, "m1.eml"), Mime("apnegpartner@partner.test", "apnegorg@org.test", "AppRec", rejection));

            Run(postbox);

            // The organisation's message, shown as from "apnegorg (apnegorg-epj)", must be the
            // single one with the ErrorOccured status.
            using (var bl = Backend())
                Assert.Equal("apnegorg (apnegorg-epj)", Assert.Single(bl.getMessageHeaders(enumMessageBoxType.All, enumMessageStatusType.ErrorOccured, 0, 100, "apnegorg")).From);
        }

        /// <summary>The organisation's integration acknowledges the message a partner sent it.</summary>
        [Fact]
        public void AnApplicationReceiptFromAnIntegrationIsRegisteredOnThePartnersMessageItAcknowledges()
        {
            string epjIn = Folder("epj-in"), epjOut = Folder("epj-out"), inbox = Folder("postbox");
            string originalId = Guid.NewGuid().ToString();
            ULintegration integration;
            ULpostbox postbox;
            using (var bl = Backend())
            {
                var org = StoreOrg(bl, "apintorg");
                // A second partner of the same organisation, so the receipt cannot be matched just
                // because it is the only partner.
                StorePartner(bl, "apintother", new ULPartnerAgreementPlain { OrgId = org.OrgId });
                var partner = Stored(bl, StorePartner(bl, "apintpartner", new ULPartnerAgreementPlain { OrgId = org.OrgId }));
                integration = StoreIntegration(bl, org, epjIn, epjOut, new ULroutingEndpointPartnerAgreement(partner, partner.PartnerAgreements[0]));
                bl.storeOutserver(new ULoutserver { Name = "apint-hdd", IsDefaultOutserver = true, Adapter = Hdd(Folder("partner-out")) });
                postbox = StorePostbox(bl, "apintbox", inbox);
            }
            File.WriteAllText(Path.Combine(inbox, "m1.eml"), Mime("apintpartner@partner.test", "apintorg@org.test", "AppRec", AppRec("DIALOG_NOTAT", Guid.NewGuid().ToString(), originalId)));
            Run(postbox);
            // The partner's message must have reached the integration before the receipt is
            // written.
            Assert.Single(Directory.GetFiles(epjOut, "*.xml"));
            File.WriteAllText(Path.Combine(epjIn, "m1.xml"), AppRec("APPREC", originalId));

            Run(integration);

            using (var bl = Backend())
            {
                // The partner's received message is found by its From name, and its log must hold
                // the line saying the receipt was sent.
                var received = bl.getMessageHeaders(enumMessageBoxType.All, enumMessageStatusType.AllExceptDeleted, 0, 100, "apintpartner").Single(a => a.From == "apintpartner");
                Assert.Contains(bl.getMessageLog(received.MessageMasterId).SelectMany(a => a.LogEntries), a => a.LogText.Contains("Successfully sent receipt of type"));
            }
        }
    }
}
