/*
 * Wraps an outgoing message in a transport envelope as one stage of outbound processing. For
 * messages headed to a partner, HandleMessageToPartner checks the partner, agreement, sending
 * organization and integration, builds a payload from the latest stored message parts, gathers
 * outserver overrides that match the message type, and passes all of it to an enveloper from
 * EnveloperFactory. The enveloped body is then reported to FinishedProcessing as new message
 * parts. Messages headed to an integration skip enveloping and are marked finished at once.
 */
using System;
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Samhandling.Link.LinkServer.Enveloping;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore.Processes
{
    public class ProcessEnvelopeMessage : OutProcessPartBase
    {
        /// <summary>
        /// Registers this step under the EnvelopeMessageForTransport stage; message, backend and
        /// log handling come from the base class.
        /// </summary>
        public ProcessEnvelopeMessage(IMessageLeaf messageLeaf, IBusinessLayer backend, LogOutputStringBuilder.Wrapper log)
            : base(enumProcessStage.EnvelopeMessageForTransport, messageLeaf, backend, log)
        {
        }

        /// <summary>
        /// Every precondition is checked before any enveloper is created, so a message with missing
        /// routing data fails with a descriptive exception instead of producing a partial envelope.
        /// </summary>
        protected override void HandleMessageToPartner()
        {
            if (DestinationPartner == null)
                throw new Exception("Message info does not contain any information about the partner receiving this message. Unable to envelope.");
            if(SourceOrg == null || SourceOrg.Org == null)
                throw new Exception("Message info does not contain any information about the organization sending this message. Unable to envelope.");
            if(SourceIntegration == null || SourceIntegration.Integration == null)
                throw new Exception("Message info does not contain any information about the integration sending this message. Unable to envelope.");

            // A null subject is passed to the enveloper unless the integration explicitly enables
            // its own subject override.
            string emailSubject = null;
            if (SourceIntegration.Integration.EmailSubjectOverride)
                emailSubject = SourceIntegration.Integration.EmailSubject;

            ULPartnerAgreementSatellite agreement = this.DestinationPartner.PartnerAgreement;
            ULpartnerBase partner = this.DestinationPartner.Partner;

            if (agreement == null)
                throw new Exception("Unable to get the partner agreement to handle this message");

            log.Log.Info(String.Format("Detected partner agreement type ({0}).", agreement.AgreementType), null);
            if (partner == null)
                throw new Exception("Unable to get the partner to handle this message.");

            var parts = GetLatestMessageParts();
            if (parts == null)
                throw new System.Exception("Failed to get a message to deenvelope. The message body was null.");

            PayloadMessage payload = new PayloadMessage();
            payload.Body = parts.Message;
            if(payload.Body == null)
                throw new System.Exception("Unable to envelope message, message body is null.");
            // The attachment list is copied into a new list, so changes the enveloper makes to the
            // payload's list do not alter the parts collection.
            payload.Attachments = new List<ULMessageStoreAttachment>(parts.Attachments);

            //If the adapter has a list of outserver message type overrides, we need to
            //check for ones which match on the message type. If found, we grab the
            //outserver and override it in the adapter info for the message.
            List<ULMessageInfoSatellite> outserverOverrideList = new List<ULMessageInfoSatellite>();
            // XML is only the default; it is replaced only when an override matches, and it is
            // passed to Envelope either way.
            enumEnvelopeType overrideEnvType = enumEnvelopeType.XML;

            if (SourceMessageDetail != null)
            {
                payload.PayloadDetail = this.SourceMessageDetail;
                // Override matching needs message detail, a non-empty override list and a message
                // type, so messages without detail always use the agreement's normal outserver.
                if (agreement.OutserverMessageTypeOverride != null &&
                    agreement.OutserverMessageTypeOverride.Count > 0 &&
                    !string.IsNullOrEmpty(this.SourceMessageDetail.MessageType))
                {

                    // The loop does not stop at the first hit: when several overrides match, each
                    // adds an adapter entry and overrideEnvType ends up as the envelope type of
                    // the last match.
                    foreach (ULOutserverMessageTypeOverride ovrItem in agreement.OutserverMessageTypeOverride)
                    {
                        // The comparison ignores case, so "Invoice" and "INVOICE" match the same
                        // override.
                        if (String.Compare(ovrItem.MessageType, this.SourceMessageDetail.MessageType, true) == 0)
                        {
                            ULoutserver outserver = LoadedConfiguration.GetOutserver(ovrItem.OutserverId);
                            // A match that points to an outserver missing from the loaded
                            // configuration stops processing instead of quietly falling back to
                            // the default route.
                            if (outserver == null)
                                throw new Exception(String.Format("MessageType ({0}) matched outserver override on this partner agreement, but the outserver with outserverId ({1}) does not exist.", ovrItem.MessageType, ovrItem.OutserverId));

                            log.Log.Info(String.Format("MessageType ({0}) matches outserver override on this partner agreement. Overriding outserver to ({1}).", ovrItem.MessageType, outserver.Name), null);

                            ULMessageInfoAdapter adapterInfo = new ULMessageInfoAdapter(enumMessageInfoSatelliteType.PartnerMessageAdapter);
                            adapterInfo.InputEndpointType = enumInputEndpointType.Outserver;
                            adapterInfo.InputEndpointId = outserver.OutserverId;
                            adapterInfo.InputEndpointName = outserver.Name;
#pragma warning disable 0612
                            adapterInfo.Adapter = outserver.Adapter;
#pragma warning restore 0612
                            outserverOverrideList.Add(adapterInfo);

                            overrideEnvType = outserver.Adapter.EnvelopeType;
                        }
                    }
                }
            }

            IEnveloper enveloper;
            try
            {
                // Creation errors are wrapped so the log shows that building the handler failed,
                // with the original cause kept as the inner exception.
                enveloper = EnveloperFactory.Create(this.Message.MessageId, agreement, partner, SourceOrg.Org, SourceIntegration.Integration, Backend, log.Log);
            }
            catch (Exception e)
            {
                throw new Exception("Failed to create an envelope handler for the message.", e);
            }
            // The id is resolved before enveloping, so the same id is used for the envelope and
            // carried on to the next stage.
            string conversationId = GetConversationId();
            EnvelopedMessage envMessage = null;
            try
            {
                string originalMessageType = SourceMessageDetail != null ? SourceMessageDetail.MessageType : null;
                enveloper.Envelope(emailSubject, conversationId, payload, outserverOverrideList, overrideEnvType, originalMessageType, out envMessage);

                ULMessagePartsCollection newParts = null;
                // When the enveloper returns no body, newParts stays null and FinishedProcessing
                // receives only the override list.
                if (envMessage.Message != null)
                {
                    newParts = new ULMessagePartsCollection();
                    newParts.Message = envMessage.Message;
                    newParts.MessageStage = enumMessageStage.MessageEnvelope;
                }
                // The override list is passed on, so later stages see the replaced outserver as
                // the adapter for this message.
                FinishedProcessing(outserverOverrideList, newParts, enumProcessStage.MessageEnvelopedForTransport);
            }
            finally
            {
                // The enveloped message is closed after FinishedProcessing has used it, and also
                // when Envelope or FinishedProcessing throws.
                if (envMessage != null && envMessage.Message != null)
                    envMessage.Message.Close();
            }
        }

        /// <summary>
        /// An existing conversation id from the source adapter metadata is reused; otherwise each
        /// call creates a new random GUID, so two calls on a message without one give different
        /// ids.
        /// </summary>
        private string GetConversationId()
        {
            if (SourceAdapterInfo != null && SourceAdapterInfo.MessageInfoAdapterMetadata != null && !String.IsNullOrEmpty(SourceAdapterInfo.MessageInfoAdapterMetadata.ConversationId))
                return SourceAdapterInfo.MessageInfoAdapterMetadata.ConversationId;

            return System.Guid.NewGuid().ToString();
        }

        protected override void HandleMessageToIntegration()
        {
            log.Log.Info("Message is being delivered to an integration. No need to envelope.", null);
            // The stage is still reported as enveloped, so the pipeline moves forward the same way
            // as for partner messages.
            FinishedProcessing(enumProcessStage.MessageEnvelopedForTransport);
        }
    }
}
