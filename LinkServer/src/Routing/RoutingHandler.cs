/*
 * Checks that each routing handler matches its routing's type, builds the right concrete handler
 * for a routing, and picks the partner agreement that applies to a message from a given partner.
 * The factory creates the PayloadImplicit handler's dependencies from the backend on every call;
 * every other handler gets only the routing. The agreement lookup first sorts the partner's
 * agreements into ebXml and non-ebXml groups. It then matches an ebXml-enveloped message by CPA
 * id, and any other message by the single non-ebXml agreement or by the recipient organisation
 * found from the message's source org or its MIME recipient addresses. Wherever no single
 * agreement can be chosen it logs why and returns null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.Routing
{
    /// <summary>
    /// Base for the routing handlers; the derived handlers also implement IRoutingHandler, and each
    /// passes its own fixed routing type to the constructor.
    /// </summary>
    public abstract class RoutingHandler
    {
        /// <summary>
        /// Set once by the constructor; derived handlers read the routing's nodes from it when
        /// searching for a match.
        /// </summary>
        protected ULrouting Routing { get; set; }

        public enumRoutingType HandlerType { get; set; }

        /// <summary>
        /// Both values are stored before the comparison, and a mismatch throws, so a handler is
        /// never built over routing nodes of another routing type.
        /// </summary>
        internal RoutingHandler(enumRoutingType handlerType, ULrouting routing)
        {
            this.Routing = routing;

            this.HandlerType = handlerType;

            if (this.Routing.RoutingType != this.HandlerType)
            {
                throw new Exception(string.Format(
                    "Routing type does not match handler type. Routing type ({0}), expected routing type according to handler type ({1})",
                    this.Routing.RoutingType, this.HandlerType));
            }
        }

        /// <summary>
        /// Dispatches on routing.RoutingType alone. The backend is used only in the PayloadImplicit
        /// case, so other cases work whatever backend is passed. Any type without a case throws
        /// instead of returning null.
        /// </summary>
        internal static IRoutingHandler GetRoutingHandler(ULrouting routing, IBusinessLayer backend)
        {
            switch (routing.RoutingType)
            {
                case enumRoutingType.Postbox://Postbox
                    return new RoutingHandlerPostbox(routing);
                case enumRoutingType.SenderAddress://Senderaddress
                    return new RoutingHandlerSenderAddress(routing);
                case enumRoutingType.CPAId://Sender org and CPA id
                    return new RoutingHandlerCPAId(routing);
                case enumRoutingType.Null://Null
                    return new RoutingHandlerNull(routing);
                case enumRoutingType.DirectLink://Direct link
                    return new RoutingHandlerDirectLink(routing);
                // A new dependency chain is built on each call. The NHN connection gets its
                // parameters from the backend before the address register service wraps it, and
                // that same register instance is shared by the certificate service and the partner
                // agreement service.
                case enumRoutingType.PayloadImplicit:
                    //Skapa NHN koppling
                    Galbemex.Common.NHNAdrReg.NHNConnectionService conNHN = new Galbemex.Common.NHNAdrReg.NHNConnectionService();
                    conNHN.ConnectionParameters = new LinkBusiness.Classes.AddressRegistryConnectionParameters(backend);
                    Galbemex.Common.NHNAdrReg.NHNAddressRegisterService addrReg = new Galbemex.Common.NHNAdrReg.NHNAddressRegisterService(conNHN, new Galbemex.Common.NHNAdrReg.NHNSearchParamService());

                    LinkBusiness.Security.Cryptography.AddressRegisterCertificateService addrRegCert = new LinkBusiness.Security.Cryptography.AddressRegisterCertificateService(addrReg);

                    PartnerRepository partnerRepo = new PartnerRepository(backend);
                    Configuration.ConfigurationCache cfgCache = new Configuration.ConfigurationCache();
                    PartnerAgreementService pAService = new PartnerAgreementService(addrReg, addrRegCert, partnerRepo, cfgCache);

                    return new RoutingHandlerPayloadImplicit(routing, pAService);
                case enumRoutingType.MessageType:
                    return new RoutingHandlerMessageType(routing);
                case enumRoutingType.Partner:
                    return new RoutingHandlerPartner(routing);
                case enumRoutingType.AppRecOriginalMessageType:
                    return new RoutingHandlerAppRecOriginalMessageType(routing);
                case enumRoutingType.FenreRel:
                    return new RoutingHandlerFenreRel(routing);
                case enumRoutingType.AppRecReturnToSender:
                    return new RoutingHandlerAppRecReturnToSender(routing);
                default:
                    throw new Exception(string.Format("Unknown routing type ({0})", routing.RoutingType));
            }
        }

        /// <summary>
        /// Reads the partner's agreements, the message's ebXml envelope, source org and MIME
        /// envelope, and the loaded configuration's organisations. It reports every failure as a
        /// logged null, so callers must treat null as "no usable agreement".
        /// </summary>
        protected internal static ULPartnerAgreement GetSenderPartnerAgreement(ULpartner p, IMessageLeafWrapper message, ILog log)
        {
            log.Info("Will try to determine what partner agreement to use.");

            //There must be at least one partner agreement
            if (p.PartnerAgreements.Count == 0)
            {
                log.Info(string.Format("Unable to get partner agreement from partner ({0}), id ({1}). The partner has no partner agreements.", p.Name, p.PartnerId));
                return null;
            }

            //Split into AgreementTypes
            List<ULPartnerAgreementEbxml> ebxmlAgreements = new List<ULPartnerAgreementEbxml>();
            // Keyed by organisation id, so each organisation maps to at most one non-ebXml
            // agreement, which is what the recipient lookup further down depends on.
            Dictionary<int, ULPartnerAgreement> nonebxmlAgreements = new Dictionary<int, ULPartnerAgreement>();
            foreach (ULPartnerAgreement a in p.PartnerAgreements)
            {
                switch (a.AgreementType)
                {
                    case enumAgreementType.NotEbxml:
                    case enumAgreementType.SymCrypt:
                    case enumAgreementType.PeppolAS2:
                        // NotEbxml (plain), SymCrypt and PeppolAS2 share this map, so one org
                        // cannot hold two of them with the same partner.
                        if (nonebxmlAgreements.ContainsKey(a.OrgId) == true)
                        {
                            // The first agreement seen for an organisation is kept and later ones
                            // are dropped, so which one survives depends on the order of
                            // p.PartnerAgreements.
                            log.Warn(string.Format("Org id ({0}) has more than one partner agreement that is not of ebXml type. " +
                                "This is an illegal configuration. Discarding partner agreement id ({1}), type ({2}).",
                                a.OrgId, a.PartnerAgreementId, a.AgreementType));
                        }
                        else
                        {
                            nonebxmlAgreements.Add(a.OrgId, a);
                        }
                        continue;
                    case enumAgreementType.ebXml:
                        // Assumes every agreement of type ebXml is a ULPartnerAgreementEbxml
                        // instance; any other instance makes this cast throw.
                        ebxmlAgreements.Add((ULPartnerAgreementEbxml)a);
                        continue;
                    default:
                        // A single agreement of an unknown type aborts the whole lookup with null,
                        // even when another agreement would have matched.
                        log.Warn(string.Format("Unknown partner agreement type ({0}).", a.AgreementType));
                        return null;
                }
            }


            //Check if the message uses ebXml enveloping
            if (message.SourceEnvelopeEbXml != null)
            {
                //The message uses ebXml enveloping! This means, we have to find the correct ebxml partner agreement to determine what organization this message belongs to.
                log.Info(string.Format("The message uses ebXml enveloping. Will use the CPA Id to find the partner agreement."));

                // From here the envelope type alone decides: an ebXml-enveloped message never
                // falls back to the non-ebXml agreements.
                if (ebxmlAgreements.Count == 0)
                {
                    log.Info(string.Format("Unable to get partner agreement from partner ({0}, id: {1}). The incoming message has ebXml enveloping but the partner has no partner agreements of type 'ebXml'.", p.Name, p.PartnerId));
                    return null;
                }

                //Loop through all the partner agreements to see if any of them have a CPA Id that matches the sender CPA Id
                string cpaId = message.SourceEnvelopeEbXml.EnvelopeEbxml.CpaId;

                log.Info(string.Format("The incoming message envelope has CPA Id ({0}).", cpaId));

                foreach (ULPartnerAgreementEbxml a in ebxmlAgreements)
                {
                    // The comparison ignores case by lower-casing both sides, and agreements are
                    // tried in list order, so the first matching CPA id wins.
                    if (cpaId.ToLower() == a.CpaId.ToLower())
                    {
                        log.Info(string.Format("Found a partner agreement matching the CPA Id. Partner agreement id ({0}).", a.PartnerAgreementId));
                        return a;
                    }
                }

                //No match
                log.Info(string.Format("Unable to get partner agreement from partner ({0}, id: {1}). The incoming message has ebXml enveloping but the partner has no ebXml partner agreement that matches the CPA id ({2}).", p.Name, p.PartnerId, cpaId));
                return null;
            }



            //The message is not ebXml, we need to find the correct partner agreement that is not ebXml
            log.Info(string.Format("The incoming message is not ebXml. Will try to find the correct partner agreement." ));

            // Reached only for messages without an ebXml envelope, so ebXml agreements are ignored
            // from here on.
            if(nonebxmlAgreements.Count == 0)
            {
                log.Info(string.Format("Unable to get partner agreement from partner ({0}, id: {1}). The incoming message is not ebXml and no non ebXml partner agreements are available.", p.Name, p.PartnerId));
                return null;
            }

            // With exactly one non-ebXml agreement it is returned without checking the recipient.
            // For example, a partner whose only such agreement is with org 7 gets that agreement
            // even if the MIME recipients name another organisation.
            if(nonebxmlAgreements.Count == 1)
            {
                KeyValuePair<int, ULPartnerAgreement> pair = nonebxmlAgreements.First();
                ULPartnerAgreement pa = pair.Value;
                log.Info(string.Format("Only one valid partner agreement is available. Using partner agreement id ({0}), type ({1}).", pa.PartnerAgreementId, pa.AgreementType));
                return pa;
            }


            //We have to figure out what organization is the recipient. There can only be one organization per partner that has a non-ebxml partner agreement with the partner that sent the message. This is because we cannot handle multiple non-ebxml partner agreements with the same partner.
            
            log.Info("We need to know what organization is the recipient of this message. Will try to detect recipient organization.");

            // -1 means "recipient not determined". It stays -1 when the message has neither a
            // source org nor a MIME envelope, which ends in null below.
            int recipientOrgId = -1;

            //The org id might allready have been determined, because when using AktivDialog etc doing mobile client->link.
            if (message.SourceOrg != null)
            {
                // An already known source org takes precedence, and the MIME recipients are then
                // not examined. Its id is still checked against the agreements further down.
                ULorgBase org = message.SourceOrg.Org;

                log.Info(string.Format("The recipient organization has already been determined. Using org ({0}), org id ({1}).", org.Name, org.OrgId));
                recipientOrgId = org.OrgId;
            }
            else if (message.SourceEnvelopeMime != null)
            {
                log.Info("The incoming message uses MIME enveloping. Will try to find the recipient organization by looking at the recipient email addresses in the MIME envelope.");
                //Using Mime enveloping
                //See if the partner sent the message to an addres that belongs to this organization

                IList<string> recipients = message.SourceEnvelopeMime.EnvelopeMime.Recipients;

                //Make a dictionary of organization email addresses
                IList<ULorg> orgs = ServerCommon.LoadedConfiguration.Orgs;

                // Maps each lower-cased address to a list because several organisations may share
                // one email address.
                var orgEmailsLower = new Dictionary<string, List<ULorg>>();

                foreach (ULorg org in orgs)
                {
                    string lower = org.EmailAddress.ToLower();
                    if(orgEmailsLower.ContainsKey(lower) == false)
                    {
                        orgEmailsLower.Add(lower, new List<ULorg>());
                    }
                    orgEmailsLower[lower].Add(org);
                }

                // For each recipient address, at most one organisation is added: the first one
                // with an agreement, because of the break below. Two recipient addresses can still
                // add two organisations, which counts as ambiguous. The same organisation is
                // added only once.
                List<ULorg> potentialOrgs = new List<ULorg>();
                //loop through addresses
                foreach (string email in recipients)
                {
                    string emailLower = email.ToLower();
                    // Recipient addresses that belong to no loaded organisation are skipped
                    // silently.
                    if (orgEmailsLower.ContainsKey(emailLower) == true)
                    {
                        List<ULorg> orgList = orgEmailsLower[emailLower];

                        log.Info(string.Format("Found ({0}) organization(s) matching recipient email address ({1}).", orgList.Count, email));

                        //Check each organization matching the email address to see if the organization has a valid non-ebxml partner agreement with this partner
                        foreach (ULorg o in orgList)
                        {
                            log.Info(string.Format("Checking if organization ({0}) has any non ebxml partner agreements with the partner ({1}).", o.Name, p.Name));
                            if (nonebxmlAgreements.ContainsKey(o.OrgId) == false)
                            {
                                log.Info(string.Format("The organization ({0}) does not have a valid partner agreement with the partner that sent the message. Discarding that organization as the correct recipient of this message.", o.Name));
                                continue;
                            }

                            log.Info(string.Format("The organization ({0}) has a valid partner agreement with the partner that sent the message. Adding that organization as a potential recipient of the message.", o.Name));
                            if (potentialOrgs.Exists(x => x.OrgId == o.OrgId) == false)
                            {
                                potentialOrgs.Add(o);
                            }
                            break;
                        }
                    }
                }

                // Worked cases: recipients mapping to orgs 3 and 5, both with agreements, give a
                // count of 2 and return null. Two addresses that both map to org 3 give a count of
                // 1 and select org 3.
                if (potentialOrgs.Count == 0)
                {
                    log.Info("Unable to find an organization matching any of the recipient email addresses in the MIME envelope with a non ebXml partner agreement with this partner.");
                    return null;
                }
                else if(potentialOrgs.Count > 1)
                {
                    log.Info("More than one organization has a valid partner agreement with the partner that sent the message. Unable to determine which of those organizations should receive the message.");
                    return null;
                }
                else
                {
                    recipientOrgId = potentialOrgs[0].OrgId;
                }
            }

            if (recipientOrgId == -1)
            {
                log.Info(string.Format("Unable to get the correct partner agreement from partner ({0}, id: {1}). Unable to determine what organization is the recipient of the message.", p.Name, p.PartnerId));
                return null;
            }

            ULPartnerAgreement partnerAgreement;
            // TryGetValue leaves the out value null when the id is absent. That can happen through
            // the source-org path, since the MIME path adds only organisations already present in
            // the map.
            nonebxmlAgreements.TryGetValue(recipientOrgId, out partnerAgreement);
            if (partnerAgreement == null)
            {
                log.Info(string.Format("Unable to get partner agreement from partner ({0}, id: {1}). The organization detected to be the recipient of this message does not have a valid partner agreement with the partner that sent the message.", p.Name, p.PartnerId));
                return null;
            }

            log.Info(string.Format("Found a partner agreement between partner ({0}), partner id ({1}), and organization id ({2}), partner agreement id ({3}), type ({4}). Will use that partner agreement.",
                p.Name, p.PartnerId, recipientOrgId, partnerAgreement.PartnerAgreementId, partnerAgreement.AgreementType));

            return partnerAgreement;
        }
    }
}
