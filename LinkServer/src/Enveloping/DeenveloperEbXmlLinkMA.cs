using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.Security.Cryptography.X509Certificates;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using MailTools = Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using EbXmlTools = Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using MessageTools = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel;
using Lambda.Collections.Generic;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    /// <summary>
    /// Ebxml deenveloper for the Messaging Agent. This class handles ebxml delivered messages (FenreRel).
    /// </summary>
    public class DeenveloperEbXmlLinkMA : DeenveloperEbXmlLinkBase, IDeenveloper
    {
        protected IEnvelopeOverrides EbXmlReceiptOverrides { get; set; }


        public DeenveloperEbXmlLinkMA(int messageId, ULorgBase recipientOrg, IBusinessServer backend, ILog log)
            : base(messageId, recipientOrg, backend, log)
        {
            EbXmlReceiptOverrides = new EbXmlTools.MAEnvelopeOverrides();

        }

        #region Public methods

        /// <summary>
        /// Deenvelope the specified MIME enveloped ebxml message.
        /// </summary>
        public void Deenvelope(EnvelopedMessage envelopedMessage, List<ULMessageInfoSatellite> satellites, out DeenvelopedMessage deenvelopedMessage)
        {
            EbXmlParser ebXmlParser;
            using (MimeMessage mime = new MimeMessage(envelopedMessage.Message, log))
                Deenvelope(mime, satellites, out deenvelopedMessage, out ebXmlParser);
        }

        /// <summary>
        /// Deenvelope the specified ebxml message.
        /// </summary>
        /// <param name="mime">The message to deenvelope.</param>
        /// <param name="satellites">A list witch gathers the message satellites for the ebxml message.</param>
        /// <param name="deenvelopedMessage">The final outgoing business document representing the message payload and/or receipts.</param>
        /// <param name="ebXmlParser">The parser used for the ebxml envelope.</param>
        public void Deenvelope(MimeMessage mime, List<ULMessageInfoSatellite> satellites, out DeenvelopedMessage deenvelopedMessage, out EbXmlParser ebXmlParser)
        {
            _deenvelopedMessage = new DeenvelopedMessage();
            _deenvelopedMessage.receivedTransportReceipts = new List<ReceiptMessage>();
            _deenvelopedMessage.StopProcessing = true;
            ebXmlParser = null;
            try
            {
                log.Info("Going to parse and validate the ebxml envelope.", null);
                ebXmlParser = EbXmlParser.Parse(mime, false, log);
                log.Info("Successfully parsed and validated to ebxml envelope.", null);
                EbXmlEnvelopeIncoming envelopeInfo = ebXmlParser.EbXmlEnvelopeInfo;
                _deenvelopedMessage.MessageUUID = envelopeInfo.EbXmlMessageId;
                IEbXmlProcessDescription ebXmlProcess = new MAEbXmlProcess(envelopeInfo, log);
                log.Info(string.Format("Using the ({0} ebXml process) to deenvelope the message.", ebXmlProcess.ProcessName), null);

                if (envelopeInfo.Service == "urn:oasis:names:tc:ebxml-msg:service")
                {
                    MessageInfoEbxml originalMessageInfoEbxml = GetOriginalMessageEbXmlInfo(ebXmlParser);
                    ebXmlProcess.Directive = GetDirectiveForAckService(ebXmlParser, originalMessageInfoEbxml);
                }

                MessageInfoEbxml info;
                DeenvelopeInternal(ebXmlParser, ebXmlProcess, RecipientCert, log, out info);

                if (_deenvelopedMessage.PayloadMessage == null && _deenvelopedMessage.receivedTransportReceipts.Count == 0)
                {
                    throw new Exception("Failed to get a payload or receipt when deenveloping the ebxml message.");
                }

                deenvelopedMessage = _deenvelopedMessage;
                ULMessageInfoEbxml messageInfo = new ULMessageInfoEbxml(info, enumMessageInfoSatelliteType.IncomingEbXml);
                satellites.Add(messageInfo);

            }
            catch (EbXmlTools.Exceptions.EbXmlException e)
            {
                log.Error("Caught EbXmlException while deenveloping the message. Will try to generate a negative ebXml receipt.", null);
                e.GenerateReceipt(MessageId, mime, EbXmlReceiptOverrides, log);
                //if the message from parter was a response (error list or ack), we should not send an error list back to the sender of that message, or the ma
                // would never be able to empty the log queues since the two would start sending ebxml error lists back and forth.
                if (ebXmlParser != null && ebXmlParser.EbXmlEnvelopeInfo != null && ebXmlParser.EbXmlEnvelopeInfo.IsError)
                {
                    log.Info("Detected an exception that would normally result in a negative transport receipt being generated. The ebxml message at fault is it self an ErrorList. Disabling sending of the negative transport receipt.", null);
                    ((EbXmlTools.Exceptions.SendNegativeTransportReceiptException)e).SendReceipt = false;
                }
                throw;

            }

        }

        #endregion

        #region Protected overrides

        protected override void CheckEbXmlSignature(EbXmlParser ebXmlParser)
        {
            //Signature stuff is deprecated and shuld not be used.
            return;
        }

        

        protected override void SetPayloadDetail(Galbemex.Samhandling.Link.LinkServer.ServerCommon.PayloadMessage payloadMessage, IEbXmlProcessDescription ebXmlProcess)
        {
            if (string.Compare(ebXmlProcess.Action, "APPREC", true) == 0)
            {
                payloadMessage.PayloadDetail = EnvelopingCommonBase.DetectMessageDetailFromPayload(payloadMessage.Body, log);
                return;
            }

            int senderFenreRelId, recipientFenreRelId, fenreRelMessageType;
            string fenreRelMessageId, fenreRelMessageTypeString;
            GetMessageInfo(payloadMessage.Body, out senderFenreRelId, out recipientFenreRelId, out fenreRelMessageType, out fenreRelMessageId, out fenreRelMessageTypeString);
            payloadMessage.PayloadDetail = new ULMessageInfoMessageDetail(enumMessageInfoSatelliteType.SourceMessageDetail);
            payloadMessage.PayloadDetail.MessageType = "FENREREL";
            payloadMessage.PayloadDetail.PayloadMessageId = fenreRelMessageId;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Helper method to get information about a Fenrerel message
        /// </summary>
        /// <param name="message">Fenrerel message</param>
        /// <param name="senderFenreRelId">Numeric sender id from fenrerel message</param>
        /// <param name="recipientFenreRelId">Numeric recipient id from fenrerel message</param>
        /// <param name="fenreRelMessageType">The message type</param>
        /// <param name="fenreRelMessageId">The file id</param>
        /// <param name="fenreRelMessageTypeString"></param>
        /// <returns>Message handler to further get information from the message.</returns>
        private FenrerelHandler GetMessageInfo(Stream message, out int senderFenreRelId, out int recipientFenreRelId, out int fenreRelMessageType, out string fenreRelMessageId, out string fenreRelMessageTypeString)
        {
            FenrerelHandler fenreRelMessage = new FenrerelHandler(message, true);

            string senderId, senderOrganisationId, senderName, senderAddress, senderPostalCode, senderPostalTown;
            fenreRelMessage.GetSender(out senderId, out senderOrganisationId, out senderName, out senderAddress, out senderPostalCode, out senderPostalTown);
            senderFenreRelId = -1;
            if (!string.IsNullOrEmpty(senderId))
            {
                int.TryParse(senderId, out senderFenreRelId);
            }

            string receiverId, receiverOrganisationId, receiverName, receiverAddress, receiverPostalCode, receiverPostalTown;
            fenreRelMessage.GetReceiver(out receiverId, out receiverOrganisationId, out receiverName, out receiverAddress, out receiverPostalCode, out receiverPostalTown);
            recipientFenreRelId = -1;
            if (!string.IsNullOrEmpty(receiverId))
            {
                int.TryParse(receiverId, out recipientFenreRelId);
            }

            string messageType;
            fenreRelMessage.GetBodyType(out messageType, out fenreRelMessageTypeString);
            fenreRelMessageType = -1;
            if (!string.IsNullOrEmpty(messageType))
            {
                fenreRelMessageType = Int32.Parse(messageType);
            }

            //put lowcase
            if (! string.IsNullOrEmpty(fenreRelMessageTypeString))
            {
                fenreRelMessageTypeString = fenreRelMessageTypeString.ToLower();
            }

            fenreRelMessage.GetMessageId(out fenreRelMessageId);

            return fenreRelMessage;
        }
        

        #endregion

    }
}
