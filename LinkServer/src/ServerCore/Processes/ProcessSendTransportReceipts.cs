/*
 * Decides whether a received message needs an ebXml transport acknowledgement and, if so, builds
 * and sends it before passing the message on to SplitMessage. Messages from integrations, messages
 * under agreements other than EbXml3, and messages whose sender did not ask for an acknowledgement
 * skip straight to SplitMessage. When an acknowledgement is sent, the original received envelope
 * is parsed, an acknowledgement is created for the partner with the destination organisation as
 * its sender, and the message's stage is recorded before the receipt is handed off.
 */
using System;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Samhandling.Link.LinkServer.Enveloping;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore.Processes
{
    public class ProcessSendTransportReceipts : InProcessPartBase
    {
        #region Constructors

        public ProcessSendTransportReceipts(IMessageLeaf messageLeaf, IBusinessLayer backend, LogOutputStringBuilder.Wrapper log)
            : base(enumProcessStage.SendTransportReceipts, messageLeaf, backend, log)
        {
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Checks run in order: partner, agreement, agreement type, partner record, acknowledgement
        /// flags, then destination org. Only the agreement type and the acknowledgement flag lead
        /// to a normal skip; every other failed check throws.
        /// </summary>
        protected override void HandleMessageFromPostbox()
        {
            if (SourcePartner == null)
            {
                throw new Exception("Message info does not contain any information about the partner who sent this message. Unable to send transport receipt.");
            }

            ULPartnerAgreementSatellite agreementInfo = SourcePartner.PartnerAgreement;
            if (agreementInfo == null)
            {
                throw new Exception("Unable to get the partner agreement required to handle this message.");
            }

            if (agreementInfo.AgreementType != enumAgreementType.EbXml3)
            {
                log.Log.Info("The message enveloping used is not ebXml. No transport receipt will be generated.");
                FinishedProcessing(enumProcessStage.SplitMessage);
                return;
            }
            
            log.Log.Info("The message enveloping used is ebXml. Checking to see if we should send a transport receipt.");

            ULpartnerBase partnerInfo = SourcePartner.Partner;
            if (partnerInfo == null)
            {
                throw new Exception("Unable to get the partner required to handle this message.");
            }

            //Determine if we should send a transport receipt
            bool ackRequested;
            bool signedAckRequested;
            CheckAckRequested(out ackRequested, out signedAckRequested);

            if (!ackRequested)
            {
                log.Log.Info("Acknowledgement transport receipt was not requested.");
                FinishedProcessing(enumProcessStage.SplitMessage);
                return;
            }
            
            if (DestinationOrg == null || DestinationOrg.Org == null)
            {
                throw new Exception("Unable to send acknowledgment. The organization satellite for the sender of the acknowledgment was not set.");
            }

            // The acknowledgement is built from the envelope as it was received (stage Received),
            // not from any later processed form.
            ULMessagePartsCollection originalEnvelope = Message.GetMessageParts(enumMessageStage.Received);
            EnvelopedMessage em = GetEnvelopedMessage(originalEnvelope.Message, originalEnvelope.CreatedTime);

            ReceiptMessage receiptMessage = new ReceiptMessage();
            receiptMessage.ReceiptSatellites = new List<ULMessageInfoSatellite>();

            ULMessageInfoMessageDetail messageDetail = new ULMessageInfoMessageDetail(enumMessageInfoSatelliteType.MessageDetail);
            // This satellite marks the receipt as an ebXml acknowledgement, and the same list is
            // handed to CreateAcknowledgement below.
            messageDetail.MessageType = "EBXML_ACKNOWLEDGMENT";
            receiptMessage.ReceiptSatellites.Add(messageDetail);

            //Create the receipt
            receiptMessage.Receipt = new ULMessageReceipt();

            ByteArrayStream ackStream;
            IList<string> integrationAddressOverrides = GetIntegrationSenderAddressOverrides();
            // Sender address overrides from the destination org's integrations and the
            // signed-acknowledgement flag shape the acknowledgement. ackStream comes back as an
            // out parameter and is kept as the receipt XML.
            receiptMessage.Receipt.Receipt = EnveloperEbXml.CreateAcknowledgement(partnerInfo, DestinationOrg.Org, null, em, receiptMessage.ReceiptSatellites, integrationAddressOverrides, signedAckRequested, log.Log, out ackStream);

            receiptMessage.Receipt.MessageInfoReceipt = EbXmlEnvelopingHelper.CreatePositiveEbXmlReceiptInfo(Message.MessageId);
            
            receiptMessage.ReceiptXml = ackStream;

            //Update the process stage for the message
            Backend.updateNextProcessStage(Message.MessageId, enumProcessStage.SplitMessage);
            Backend.setMessageProcessState(Message.MessageId, ProcessStage, enumProcessStageStatus.FinishedOK);

            // Rewinds the receipt stream so SendReceipt reads it from the start.
            receiptMessage.Receipt.Receipt.Position = 0;

            SendReceipt(receiptMessage);

            log.Log.Info(string.Format("Finished process ({0}) on message id ({1}). Moving message to next process ({2}).\r\n\r\n",
                        ProcessStage, Message.MessageId, enumProcessStage.SplitMessage));

            Backend.addMessageLog(Message.MessageId, ProcessStage, new ULMessageLog(log.Output, false));
        }

        /// <summary>
        /// Collects email addresses of integrations at the destination org whose
        /// EmailAddressOverride flag is set and whose address is non-empty. For example, two
        /// integrations, one flagged with an address and one unflagged, give a one-item list. A
        /// missing org gives an empty list, and any exception returns whatever was collected so far
        /// instead of failing the receipt.
        /// </summary>
        private IList<string> GetIntegrationSenderAddressOverrides()
        {
            List<string> integrationAddressOverrides = new List<string>();
            if (DestinationOrg == null || DestinationOrg.Org == null)
            {
                return integrationAddressOverrides;
            }

            try
            {
                System.Collections.ObjectModel.ObservableCollection<ULintegration> integrations = Backend.getIntegrationsAtOrg(DestinationOrg.Org.OrgId);

                foreach (ULintegration integration in integrations)
                {
                    if (integration.EmailAddressOverride && !string.IsNullOrEmpty(integration.EmailAddress))
                    {
                        integrationAddressOverrides.Add(integration.EmailAddress);
                    }
                }   
            }
            catch (Exception)
            {
                return integrationAddressOverrides;
            }

            return integrationAddressOverrides;
        }

        protected override void HandleMessageFromIntegration()
        {
            log.Log.Info("Message is from an integration. No need to generate a transport receipt.");
            FinishedProcessing(enumProcessStage.SplitMessage);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The signed flag is read on its own but only matters when an acknowledgement is requested
        /// at all. Missing ebXml info throws rather than being treated as no acknowledgement
        /// requested.
        /// </summary>
        private void CheckAckRequested(out bool ackRequested, out bool signedAckRequested)
        {
            if (SourceEbXmlInfo == null)
            {
                throw new Exception("Unable to send transport receipt, no SourceEbXmlDirective is available.");
            }

            ackRequested = SourceEbXmlInfo.IsRequestAcknowledgement;
            signedAckRequested = SourceEbXmlInfo.IsRequestSignedAcknowledgement;
        }

        #endregion
    }
}
