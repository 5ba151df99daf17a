using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Samhandling.Link.LinkServer.Routing.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.Routing
{
    /// <summary>
    /// Class holding methods for handling routing messages with the FenreRel routing handler
    /// </summary>
    public class RoutingHandlerFenreRel : RoutingHandler, IRoutingHandler
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="routing">The routing object to use in this class</param>
        public RoutingHandlerFenreRel(ULrouting routing) : base(enumRoutingType.FenreRel, routing)
        {
            
        }

        /// <summary>
        /// Finds the correct integration endpoint to route a message to.
        /// </summary>
        /// <param name="message">The message to find a node for</param>
        /// <param name="backend">Our business layer</param>
        /// <param name="log">A logging class</param>
        /// <returns>A subclass of ULroutingNode</returns>
        /// <remarks>Searching for Fenrerel id with DA</remarks>
        public ULroutingNode FindIntegrationNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            #region Checks
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            #endregion

            // The parts stream is read twice below, once by the handler here and once in
            // GetMessageInfo, so its position must be reset between reads.
            var bodyStream = message.GetLatestMessageParts(log);

            var handler = new FenrerelHandler(bodyStream, true);
            // Rewind after the handler has read the body; without this GetMessageInfo would start
            // parsing at the end of the stream.
            bodyStream.Position = 0;
            var conv = handler.GetConvenienceClass();

            int sourceId;

            // Booking messages carry the booking system's user id directly; every other message
            // type takes it from the receiver org id in the header instead.
            if (conv is FenrerelBookingMessage)
            {
                var b = (FenrerelBookingMessage)conv;
                // A missing or non-numeric user id stops the message with an exception rather than
                // returning null, so no default node is tried.
                if (!int.TryParse(b.MaUserId, out sourceId))
                {
                    throw new Exception("Unable to determine sender of booking message");
                }
            }
            else
            {
                int sourceOrgId;
                int type;
                string msgId;
                string typeDescription;
                // Only the recipient id is kept, as sourceId; sender, type and ids are discarded.
                // If the receiver org id is empty or not numeric, sourceId is -1 and will only
                // match an integration that has -1 as its user id.
                GetMessageInfo(bodyStream, out sourceOrgId, out sourceId, out type, out msgId, out typeDescription);
            }
            // Logged before the search even when the organization has a single integration.
            log.Info(string.Format("The organization ({0}) has more than one integration. Will loop through all integrations to find one matching FenreRel user id ({1}).", message.DestinationOrg.Org.Name, sourceId), null);

            var integrations = LoadedConfiguration.GetIntegrationsFromOrg(message.DestinationOrg.Org.OrgId);
            // The first integration in configuration order whose MAUSERID idents include sourceId
            // wins; later matches are ignored.
            foreach (var loopIntegration in integrations)
            {
                // Iterate through the identificators, and find a match with "sourceId"
                var allmIdent = new List<int>();
                foreach (var identLoop in loopIntegration.IntegrationIdents)
                {
                    int identValue;
                    // Idents of other types, empty idents and non-numeric idents are skipped, so a
                    // malformed ident never throws.
                    if (identLoop.TypeId == "MAUSERID"
                        && !string.IsNullOrEmpty(identLoop.Ident)
                        && int.TryParse(identLoop.Ident, out identValue))
                    {
                        allmIdent.Add(identValue);
                    }
                }
                if (allmIdent.Count > 0 && allmIdent.Contains(sourceId))
                {
                    // Jepp, this is it!
                    var newEndpointInte = new ULroutingEndpointIntegration(loopIntegration);
                    return new StaticEndpointRoutingNode(newEndpointInte);
                }
            }
            // Null means no integration carries this user id, leaving the caller to fall back.
            return null;
        }

        /// <summary>
        /// Not supported by this routing handler
        /// </summary>
        /// <param name="message"></param>
        /// <param name="backend"></param>
        /// <param name="log"></param>
        /// <exception cref="InvalidRoutingMethodException">Always</exception>
        /// <returns>Always throws the exception</returns>
        public ULroutingNode FindSenderNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            throw new InvalidRoutingMethodException(enumRoutingMethod.FindSenderNode);
        }

        /// <summary>
        /// Finds the correct partner endpoint to route a message to.
        /// </summary>
        /// <param name="message">The message to find a node for</param>
        /// <param name="backend">Our business layer</param>
        /// <param name="log">A logging class</param>
        /// <returns>A subclass of ULroutingNode</returns>
        /// <remarks>Searching for Org and Fenrerel id with DA</remarks>
        public ULroutingNode FindReceiverNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            // Each failed step logs and returns null instead of throwing, so routing can continue
            // past this handler.
            if (message.SourceOrg == null || message.SourceOrg.Org == null)
            {
                var error = "No SourceOrg available on this message. Unable to do FenreRel FindReceiverNode routing.";
                log.Info(error, null);
                return null;
            }

            var sourceOrg = message.SourceOrg.Org;
            var agreements = LoadedConfiguration.GetPartnerAgreementFromOrgId(sourceOrg.OrgId);

            if (agreements == null || agreements.Count <= 0)
            {
                var error = string.Format("Found no partner agreements on org ({0}). Unable to do FenreRel FindReceiverNode routing.", sourceOrg.Name);
                log.Info(error, null);
                return null;
            }

            log.Info(string.Format("Found ({0}) partner agreements on org ({1}). Will search through them to find one using the FenreRel ebXml template.", agreements.Count, sourceOrg.Name), null);

            ULPartnerAgreementEbxml pa = null;
            // Only the first ebXML agreement whose Cppa uses the FenreRel process is used;
            // agreements without a Cppa are skipped.
            foreach (var partnerAgreement in agreements)
            {
                if (partnerAgreement is ULPartnerAgreementEbxml)
                {
                    var ebxmlPa = (ULPartnerAgreementEbxml)partnerAgreement;
                    if (ebxmlPa.Cppa != null && ebxmlPa.Cppa.Process == enumEbxmlProcess.FenreRel)
                    {
                        pa = ebxmlPa;
                        break;
                    }
                }
            }

            if (pa == null)
            {
                const string error = "No partner agreement using the FenreRel template was found. Unable to do FenreRel FindReceiverNode routing.";
                log.Info(error, null);
                return null;
            }

            log.Info(string.Format("Found a partner agreement using the FenreRel template against the partner ({0}).", pa.PartnerName), null);

            // The agreement holds only the partner id, so the partner itself must be found in the
            // loaded configuration, which may not contain it.
            var partner = LoadedConfiguration.GetPartner(pa.PartnerId);
            if (partner == null)
            {
                var error = string.Format("Unable to get the partner belonging to the partner agreement from the loaded configuration. Missing partner id ({0}).", pa.PartnerId);
                log.Info(error, null);
                return null;
            }

            log.Info(string.Format("Successfully created a routing endpoint routing the message to partner ({0}).", partner.Name), null);

            var endpoint = new ULroutingEndpointPartnerAgreement(partner, pa); 
            var node = new StaticEndpointRoutingNode(endpoint);

            return node;
        }

        /// <summary>
        /// Get information from the FenreRel message
        /// </summary>
        /// <param name="message">The stream with the message</param>
        /// <param name="senderFenreRelId">The UserId of the sender of the FenreRel message</param>
        /// <param name="recipientFenreRelId">The UserId of the receiver of the FenreRel message</param>
        /// <param name="fenreRelMessageType">FenreRel message type</param>
        /// <param name="fenreRelMessageId">FenreRel message identifier</param>
        /// <param name="fenreRelMessageTypeString">FenreRel message type name (Booking etc)</param>
        private FenrerelHandler GetMessageInfo(Stream message, out int senderFenreRelId, out int recipientFenreRelId,
                                          out int fenreRelMessageType, out string fenreRelMessageId,
                                          out string fenreRelMessageTypeString)
        {
            // Reads from the stream's current position, so the caller must rewind the stream
            // before calling.
            var handler = new FenrerelHandler(message, true);

            string sourceOrgId;
            string sourceUrl;
            string sourceOperatorid;
            string sourceOperatoridtype;
            string sourceOperatoridtexttype;
            string sourcename;
            handler.GetSender(out sourceOrgId, out sourceUrl, out sourceOperatorid, out sourceOperatoridtype, out sourceOperatoridtexttype, out sourcename);
            senderFenreRelId = -1;
            // A sender org id that is empty or fails to parse leaves -1; a failed TryParse also
            // writes 0, so non-numeric text yields 0, not -1.
            if (!String.IsNullOrEmpty(sourceOrgId))
                int.TryParse(sourceOrgId, out senderFenreRelId);

            string receiverOrgId;
            string receiverUrl;
            string receiverOperatorid;
            string receiverOperatoridtype;
            string receiverOperatoridtexttype;
            string receiverName;
            handler.GetReceiver(out receiverOrgId, out receiverUrl, out receiverOperatorid, out receiverOperatoridtype, out receiverOperatoridtexttype, out receiverName);
            recipientFenreRelId = -1;
            if (!String.IsNullOrEmpty(receiverOrgId))
                int.TryParse(receiverOrgId, out recipientFenreRelId);

            string fenreRelMessageTypeStringTmp;
            handler.GetBodyType(out fenreRelMessageTypeStringTmp, out fenreRelMessageTypeString);

            fenreRelMessageType = -1;
            if (!String.IsNullOrEmpty(fenreRelMessageTypeStringTmp))
                fenreRelMessageType = int.Parse(fenreRelMessageTypeStringTmp);
            if (!String.IsNullOrEmpty(fenreRelMessageTypeString))
                fenreRelMessageTypeString = fenreRelMessageTypeString.ToLower();

            handler.GetMessageId(out fenreRelMessageId);
            return handler;
        }

        
    }
}
