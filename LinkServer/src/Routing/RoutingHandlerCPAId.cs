 /*
  * Finds the sender routing node for an incoming ebXML message by matching the envelope's CpaId to
  * a partner agreement in LoadedConfiguration. When no agreement matches, it tries to create one.
  * The S-FENREREL path goes first: it matches the MIME recipient to an org and reuses or creates a
  * partner. The HER id path runs next and passes both parties' HER ids to the address register
  * services. After either path succeeds the lookup is repeated, so the new agreement must be
  * visible in LoadedConfiguration under the same CpaId. The agreement and its owning partner are
  * then wrapped in a static endpoint node.
  */
 namespace Galbemex.Samhandling.Link.LinkServer.Routing
{
    using System;
    using System.Linq;
    using Galbemex.Common.NHNAdrReg;
    using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration;
    using Galbemex.Samhandling.Link.LinkBusiness.Classes;
    using Galbemex.Samhandling.Link.LinkBusiness.Configuration;
    using Galbemex.Samhandling.Link.LinkBusiness.Security.Cryptography;
    using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
    using Galbemex.Samhandling.Link.LinkServer.Configuration;

    partial class RoutingHandlerCPAId : RoutingHandler, IRoutingHandler
	{
		public RoutingHandlerCPAId(ULrouting routing) : base(enumRoutingType.CPAId, routing)
		{
		}

		/// <summary>
		/// Returns null instead of throwing when the message is not ebXML or no agreement can be
		/// found or created. It throws only when an agreement exists but has no owning partner.
		/// </summary>
		public ULroutingNode FindSenderNode(IMessageLeafWrapper message, Galbemex.Samhandling.Link.LinkBusiness.Classes.IBusinessLayer backend, ILog log)
		{
			log.Info("Starting CpaId routing, find sender node.");
			// CpaId is read from this envelope next, so a message without one has to stop here.
			if (message.SourceEnvelopeEbXml == null)
			{
				log.Info("Message is not an ebxml message. Aborting attempt at CpaId routing.");
				return null;
			}
			var cpaId = message.SourceEnvelopeEbXml.EnvelopeEbxml.CpaId;
			log.Info(string.Format("Got CpaId ({0}) from message.", cpaId));
			ULPartnerAgreement partnerAgreement = LoadedConfiguration.GetPartnerAgreementFromCPAId(cpaId);
			if (partnerAgreement == null)
			{

				// The HER id path runs only when the S-FENREREL path returns false. Both paths
				// signal success by returning true.
				var result = AutoCreateFenrerelPartner(message, backend, log);
				if (!result)
				{
					result = AutoCreateHerIdPartner(message, backend, log);
				}
				if (result)
				{
					// The local variable still holds null, so the agreement is looked up again; it
					// is found only if the creating path registered it in LoadedConfiguration with
					// the message's CpaId.
					partnerAgreement = LoadedConfiguration.GetPartnerAgreementFromCPAId(cpaId);
				}
				// A failed creation and a created agreement that still cannot be found give the
				// same log line and a null result.
				if (result == false || partnerAgreement == null)
				{
					log.Info(string.Format("Found no partner agreement with CpaId ({0}). Aborting attempt at CpaId routing.", cpaId));
					return null;
				}
			}
			log.Info(string.Format("Found a partner agreement matching CpaId ({0})", cpaId));
			// Every agreement is expected to belong to a partner, so a missing owner is treated as
			// a configuration error and thrown rather than routed around.
			ULpartner partner = LoadedConfiguration.GetPartnerFromPartnerAgreementId(partnerAgreement.PartnerAgreementId);
			if (partner == null)
			{
				throw new Exception(string.Format("Found a partner agreement with id ({0}) but was unable to find the partner owning that partner agreement. This is an indication of data inconsistency in the configuration.", partnerAgreement.PartnerAgreementId));
			}
			log.Info(string.Format("Found the partner owning the partner agreement. Partner id ({0}), partner name ({1})", partner.PartnerId, partner.Name));
			var partnerEndpoint = new ULroutingEndpointPartnerAgreement(partner, partnerAgreement);
			return new StaticEndpointRoutingNode(partnerEndpoint);
		}

		/// <summary>
		/// Automatic creates a HERID partner.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="backend">The backend.</param>
		/// <param name="log">The log.</param>
		/// <returns>True if successful, otherwise false.</returns>
        private bool AutoCreateHerIdPartner(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            // To automatically create the partner 3 conditions must be met.
            // 1. Sender and recipient must have herid in message.
            // 2. The recipient must be one of our orgs.
            // 3. The herid format must be valid.
            var senderHerIds = ((ULenvelopeDataEbXmlIncoming)message.SourceEnvelopeEbXml.EnvelopeEbxml).TheirSenderPartyIds;
            var recipientHerIds = ((ULenvelopeDataEbXmlIncoming)message.SourceEnvelopeEbXml.EnvelopeEbxml).OurReceiverPartyIds;
            // Only the first ident with TypeId "HER" on each side is used, e.g. sender idents [LOK
            // x, HER 123, HER 456] give 123.
            var senderHerId = senderHerIds.FirstOrDefault(listItem => listItem.TypeId == "HER");
            var recipientHerId = recipientHerIds.FirstOrDefault(listItem => listItem.TypeId == "HER");
            // An empty sender ident passes this check but is rejected below, because int.TryParse
            // fails on an empty string.
            if (senderHerId != null && recipientHerId != null && !string.IsNullOrEmpty(recipientHerId.Ident))
            {
                var orgs = backend.getOrgs();
                // The org is matched on the recipient HER ident as a plain string, so "0123" and
                // "123" do not match.
                var org = orgs.FirstOrDefault(org_loc => org_loc.OrgIdents.Any(ids_loc => ids_loc.TypeId == "HER" && ids_loc.Ident == recipientHerId.Ident));
                if (org == null)
                {
                    log.Info(string.Format("Recipient with org her id:{0} not found. Stop creating partner for unknown destination.", recipientHerId));
                    return false;
                }
                // The save call below takes both HER ids as ints, so an ident that is not numeric
                // or overflows an int ends creation with false.
                int senderHerIdCode;
                if (!int.TryParse(senderHerId.Ident, out senderHerIdCode))
                {
                    log.Info(string.Format("Can't parse sender herid:{0}. Stop creating partner.", senderHerId.Ident));
                    return false;
                }

                int recipientHerIdCode;
                if (!int.TryParse(recipientHerId.Ident, out recipientHerIdCode))
                {
                    log.Info(string.Format("Can't parse recipient herid:{0}. Stop creating partner.", recipientHerId.Ident));
                    return false;
                }

                var partners = backend.getPartners();
                // A null result means no known partner has this HER id; it is passed to the save
                // call unchanged.
                var partner = partners.FirstOrDefault(p => p.PartnerIdents.Any(id => id.TypeId == "HER" && id.Ident == senderHerId.Ident));

                // A fresh set of address register services is built on each call, with connection
                // parameters read through the backend.
                var nhnAddressRegisterConnectionService = new NHNConnectionService();
                nhnAddressRegisterConnectionService.ConnectionParameters = new AddressRegistryConnectionParameters(backend);
                var nhnAddressRegisterService = new NHNAddressRegisterService(nhnAddressRegisterConnectionService, new NHNSearchParamService());
                
                var addressRegisterCertificateService = new AddressRegisterCertificateService(nhnAddressRegisterService);
                var partnerAgreementService = new PartnerAgreementService(nhnAddressRegisterService, addressRegisterCertificateService, new PartnerRepository(backend), new ConfigurationCache());
                partnerAgreementService.SavePartnerDataFromAddressRegister(senderHerIdCode, recipientHerIdCode, org, partner, enumPartnerCreationType.Automatic);
                // True is returned as soon as the save call returns; any exception it throws is
                // not caught and reaches FindSenderNode's caller.
                return true;
            }
            return false;
        }

		private bool AutoCreateFenrerelPartner(IMessageLeafWrapper message, Galbemex.Samhandling.Link.LinkBusiness.Classes.IBusinessLayer backend, ILog log)
		{
			// Only an ebXML Service equal to exactly "S-FENREREL" qualifies; the comparison is
			// case-sensitive.
			if (message.SourceEnvelopeEbXml == null || message.SourceEnvelopeEbXml.EnvelopeEbxml == null || message.SourceEnvelopeEbXml.EnvelopeEbxml.Service != "S-FENREREL")
			{
				return false;
			}
			// The MIME envelope supplies the partner's address (From) and the org's address (first
			// recipient), so both must be present.
			if (message.SourceEnvelopeMime == null || message.SourceEnvelopeMime.EnvelopeMime == null || string.IsNullOrEmpty(message.SourceEnvelopeMime.EnvelopeMime.From) ||
				message.SourceEnvelopeMime.EnvelopeMime.Recipients == null || message.SourceEnvelopeMime.EnvelopeMime.Recipients.Count == 0)
			{
				return false;
			}

			// Only the first recipient is considered, and it must equal an org's EmailAddress
			// exactly, with no trimming or case folding.
			var recipient = message.SourceEnvelopeMime.EnvelopeMime.Recipients[0];
			var allOrgs = backend.getOrgs();
			ULorg org = null;
			foreach (var o in allOrgs)
			{
				if (o.EmailAddress == recipient)
				{
					org = o;
					break;
				}
			}

			if (org == null)
			{
				return false;
			}

			log.Info("Message is a fenrerel message, will see if we can auto create the fenrerel partner.");
			var allPartners = backend.getPartners();
			ULpartner fenrerelPartner = null;
			// The first partner, in backend order, that either already has an ebXML agreement with
			// the Fenrerel process or has the same email as the MIME From is reused. The inner
			// break only leaves the agreement loop; the outer break after the email check ends the
			// search.
			foreach (var partner in allPartners)
			{
				foreach (var agreement in partner.PartnerAgreements)
				{
					if (agreement.AgreementType == enumAgreementType.Ebxml)
					{
						var ebxmlAgreement = agreement as ULPartnerAgreementEbxml;
						if (ebxmlAgreement != null && ebxmlAgreement.Cppa != null &&
							ebxmlAgreement.Cppa.Process == enumEbxmlProcess.Fenrerel)
						{
							// we already have created the fenrerel partner
							fenrerelPartner = partner;
							break;
						}
					}
				}
				if (partner.EmailAddress == message.SourceEnvelopeMime.EnvelopeMime.From)
				{
					// Fenrerel partner has the same email address as a normal partner, let us use the normal partner
					// since it already exists
					fenrerelPartner = partner;
				}

				if (fenrerelPartner != null)
				{
					break;
				}
			}

			// Creates a new partner only when no existing one qualifies, so repeated messages from
			// the same sender reuse that partner.
			if (fenrerelPartner == null)
			{
				// Fenrerel partner does not already exist, let us create it
				log.Info("No fenrerel partner exists from before, going to create the fenrerel partner.");
				fenrerelPartner = new ULpartner();
				fenrerelPartner.Name = "Fenrerel";
				fenrerelPartner.EmailAddress = message.SourceEnvelopeMime.EnvelopeMime.From;
				fenrerelPartner.PartnerIdents.Add(new ULident { TypeId = "LOK", Ident = "fenrerel" });
				// The same embedded PEM certificate is assigned to every partner created on this
				// path.
				fenrerelPartner.Certificate = "-----BEGIN CERTIFICATE-----\r\n" +
					"MIIEMDCCAxigAwIBAgIJALroqnmvCG1bMA0GCSqGSIb3DQEBBQUAMG0xCzAJBgNV\r\n" +
					"BAYTAk5PMQ8wDQYDVQQIEwZOb3J3YXkxDTALBgNVBAcTBE9zbG8xGDAWBgNVBAoT\r\n" +
					"D1Zpc21hIFVuaXF1ZSBBUzERMA8GA1UECxMITWVkYXhlc3MxETAPBgNVBAMTCE1l\r\n" +
					"ZGF4ZXNzMB4XDTExMDUwOTExMDkwN1oXDTM1MTIyOTExMDkwN1owbTELMAkGA1UE\r\n" +
					"BhMCTk8xDzANBgNVBAgTBk5vcndheTENMAsGA1UEBxMET3NsbzEYMBYGA1UEChMP\r\n" +
					"VmlzbWEgVW5pcXVlIEFTMREwDwYDVQQLEwhNZWRheGVzczERMA8GA1UEAxMITWVk\r\n" +
					"YXhlc3MwggEiMA0GCSqGSIb3DQEBAQUAA4IBDwAwggEKAoIBAQCxh1dUwDOh8fGd\r\n" +
					"a9OtwOAivWzKjm8QEOYO+LyvfMnlYcgTtScU4+jveqCyLrJyN/0DvOUziJ1LWEE3\r\n" +
					"aNscKicoYtAHTAywXzI8cs7x2LnkhUk7hVYcEv7tMRkCgTldJeW2AyluqjJwTrLp\r\n" +
					"03BB69FAAMLbOjvwwBDEwHmywh7Lzo3OvYb2diu6buF3i5BOolgXwqaB1FOHkAd3\r\n" +
					"U3cKMBu1B7l7ChTdLojgBB/hhbiiF0Uh8H+gQTvO1dujv1h7tCLj6g0wvgToXNqC\r\n" +
					"OlQWEg0zA1DFkMoiVB1Lj3YytfCfFmS4YVMg+AxwONbJRnAtfaTeNCzTTLlrt5W3\r\n" +
					"4bbA86bJAgMBAAGjgdIwgc8wHQYDVR0OBBYEFOSdiOKWw4+qxHdBJOFOG8MoHIGS\r\n" +
					"MIGfBgNVHSMEgZcwgZSAFOSdiOKWw4+qxHdBJOFOG8MoHIGSoXGkbzBtMQswCQYD\r\n" +
					"VQQGEwJOTzEPMA0GA1UECBMGTm9yd2F5MQ0wCwYDVQQHEwRPc2xvMRgwFgYDVQQK\r\n" +
					"Ew9WaXNtYSBVbmlxdWUgQVMxETAPBgNVBAsTCE1lZGF4ZXNzMREwDwYDVQQDEwhN\r\n" +
					"ZWRheGVzc4IJALroqnmvCG1bMAwGA1UdEwQFMAMBAf8wDQYJKoZIhvcNAQEFBQAD\r\n" +
					"ggEBADboQ/hAFM34D4b2bjmT7v5VRe+Be3mhP5P2HakJyA5IWzd5kpVtfImJqQeJ\r\n" +
					"Db32pq2HpmUTfgZYNzMPXj0x9psneObQJKdYo+ZzAZeFsL9hJbGOQViHE+fQRTob\r\n" +
					"CQSNgpzImOMp2mMeBnp1jSMXCSxujxIp1Pyq53708AKd1zW+hi/OMpDKGRFMS99I\r\n" +
					"RSVXTOjKPFYW21UATlfVsHQ8bTGD5FO7MjLUA6/D9LgFv1F2pCS5EvG+OEzhdYW5\r\n" +
					"4z++JYAzsEUh83Wt8M6tA8cL3xVsY7w5Qso01eYjxzbX9559bLOjULrirV2sC8fn\r\n" +
					"zzn/NcL/TXHVse07Zpy9UXlgPLY=\r\n" +
					"-----END CERTIFICATE-----";
				fenrerelPartner.PartnerId = backend.storePartner(fenrerelPartner);
				LoadedConfiguration.AddPartner(fenrerelPartner);
			}

			log.Info("Adding the partner agreement to the partner");
			// A new agreement is added even when an existing partner is reused, so each new CpaId
			// from this sender gets its own agreement.
			var fenrerelAgreement = new ULPartnerAgreementEbxml();
			fenrerelAgreement.PartnerId = fenrerelPartner.PartnerId;
			// The agreement takes the message's CpaId so that the repeated lookup in
			// FindSenderNode finds it.
			fenrerelAgreement.CpaId = message.SourceEnvelopeEbXml.EnvelopeEbxml.CpaId;
			fenrerelAgreement.Cppa = new ULCppa()
			{
				CppTemplate = new ULPartnerAgreementEbxmlTemplate()
				{
					CppTemplateId = 5,
					IsDefinedTemplate = true
				},
				Process = enumEbxmlProcess.Fenrerel,
			};
			fenrerelAgreement.OrgId = org.OrgId;
			fenrerelPartner.PartnerAgreements.Add(fenrerelAgreement);
			// The partner is stored a second time to persist the added agreement. The in-memory
			// configuration is then updated so that the repeated lookup succeeds without a reload.
			backend.storePartner(fenrerelPartner);
			LoadedConfiguration.AddPartnerAgreement(fenrerelAgreement, fenrerelPartner);
			log.Info("Successfully updated the partner");
			return true;
		}
	}
}
