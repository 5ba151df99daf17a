/*
 * Sends an SMS for a message that came from an integration. The latest message part must be
 * FenreRel XML, from which the receiver number and text are read, while the sender is the source
 * integration's name. One of two gateway handlers, looked up by the integration id, sends it, with
 * psWinComHandler winning when both exist. Its receipt satellite goes to CompletedProcessing, plus
 * a required AppRec0501 receipt satellite when the gateway asks for receipts and returned a
 * reference.
 */
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkServer.ComHandlers;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using System.Collections.Generic;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore.Processes
{
    /// <summary>
    /// Send SMS
    /// </summary>
    public class ProcessSendSMS : ProcessBase
    {
        public ProcessSendSMS(IMessageLeaf messageLeaf, IBusinessLayer backend, LogOutputStringBuilder.Wrapper log) : base(enumProcessStage.SendSMS, messageLeaf, backend, log) { }

        protected override void CallCorrectHandler()
        {
            if (SourceIntegration == null || SourceIntegration.Integration == null)
                throw new Exception("SourceIntegration was null. Unable to send SMS message.");
            
            // The gateway handler is chosen by the source integration's id, so the SMS goes out
            // through the integration that submitted it, to its PSWinCom or its Airtouch provider.
            PSWinComHandler psWinComHandler = PSWinComHandler.GetHandler(SourceIntegration.Integration.IntegrationId);
            AirtouchHandler airtouchHandler = AirtouchHandler.GetHandler(SourceIntegration.Integration.IntegrationId);

            // Only both lookups failing is an error; when both succeed, psWinComHandler is used
            // below for sending and for the receipt flag.
            if (psWinComHandler == null && airtouchHandler == null)
            {
                throw new Exception(string.Format("Unable to get PSWinCom or Airtouch handler for integration ({0}), integration id ({1}).", SourceIntegration.Integration.Name, SourceIntegration.Integration.IntegrationId));
            }

            var messagePart = GetLatestMessageParts();
            if (messagePart == null)
                throw new Exception("GetLatestMessageParts() returned null.");

            Stream sourceMessage = messagePart.Message;
            if (sourceMessage == null)
                throw new Exception("Stream from message part from message stage from GetLatestMessageParts() was null.");

            // Rewinds so parsing starts at the beginning regardless of where the stream was left.
            sourceMessage.Position = 0;


            string sender, receiver, text;
            ParseMessageXML(sourceMessage, out sender, out receiver, out text);

            log.Log.Info(string.Format("Setting sender of sms message to ({0}).", sender));
            log.Log.Info(string.Format("Setting receiver of sms message to ({0}).", receiver));
            log.Log.Info(string.Format("Setting the text of sms message to ({0}).", text));

            // Receiver name and sent time are stored before the gateway call, so they stay set
            // even if sending throws.
            Backend.setMessageReceiverName(Message.MessageId, receiver);
            Backend.setMessageSentTime(Message.MessageId, DateTime.Now);
            
            List<ULMessageInfoSatellite> satellites = new List<ULMessageInfoSatellite>();

            // Airtouch's message id is kept as the reference, so its receipt finds the message as
            // PSWinCom's does.
            ULMessageInfoPSWinCom receipt = psWinComHandler != null
                ? psWinComHandler.SendMessage(sender, receiver, text, log.Log)
                : airtouchHandler.SendMessage(receiver, text, log.Log);
            // The returned satellite is kept whichever handler sent the message.
            satellites.Add(receipt);

            // The receipt flag is read from the same handler that sent the message.
            if ((psWinComHandler != null ? psWinComHandler.RequestReceipt : airtouchHandler.RequestReceipt) == true)
            {
                // Without a reference no receipt expectation is recorded; the message still
                // completes, with only a warning logged.
                if (!string.IsNullOrEmpty(receipt.Reference))
                {
                    var messageInfo = new ULMessageInfoReceipt(enumMessageInfoSatelliteType.Receipt_Outgoing);
                    messageInfo.IsReceiptRequired = true;
                    messageInfo.ReceiptType = enumMessageReceiptType.AppRec0501;
                    satellites.Add(messageInfo);
                }
                else
                {
                    log.Log.Warn("Requested receipt from the SMS gateway, but the returned receipt reference number was empty.");
                }
            }
            CompletedProcessing(satellites);
        }

        /// <summary>
        /// Only FENREREL content is accepted; any other detected type throws with that type in the
        /// message, and nothing is sent.
        /// </summary>
        private void ParseMessageXML(Stream message, out string sender, out string receiver, out string text)
        {
            // Type detection reads from the stream, so ParseFenreRelXML rewinds it again before
            // parsing.
            message.Position = 0;

            // First detect that the message is med XML.
            var messageType = MessageSerializer.AutoDetectMessageType(message, false);

            if (messageType != MessageType.FENREREL)
            {
                throw new Exception(string.Format("Unable to send sms message. The process only support sending messages from FenreRel XML. This message is not FenreRel XML and evaluated to message type ({0}).", messageType));
            }


            ParseFenreRelXML(message, out sender, out receiver, out text);
        }

        /// <summary>
        /// Parse information needed to send the message from the fenrerel xml.
        /// </summary>
        /// <param name="message"></param>
        private void ParseFenreRelXML(Stream message, out string sender, out string receiver, out string text)
        {
            // The sender never comes from the XML: it is always the source integration's name,
            // checked again here because this method reads it itself.
            if (SourceIntegration == null || SourceIntegration.Integration == null)
                throw new Exception("Unable to send sms message. No source integration is available.");

            sender = SourceIntegration.Integration.Name;

            message.Position = 0;
            // Prohibit makes the reader throw on any DOCTYPE, and a null resolver stops external
            // resources from being loaded while the document is built.
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            XPathDocument doc;
            using (var reader = XmlReader.Create(message, settings))
            {
                doc = new XPathDocument(reader);
            }
            XPathNavigator nav = doc.CreateNavigator();

            // Example:
            // <maMessage><body><cellphone>12345678</cellphone><message>Hello</message></body></maMessage>
            // gives receiver 12345678 and text Hello. Value returns the node's full text,
            // surrounding whitespace included, and only the first match is used.
            nav = nav.SelectSingleNode("/maMessage/body/cellphone");
            if (nav == null)
            {
                throw new Exception("Unable to get cellphone from the FenreRel xml message using the xpath expression (/maMessage/body/cellphone)");
            }

            receiver = nav.Value;

            // The path is absolute, so it is evaluated from the document root even though nav now
            // points at the cellphone element.
            nav = nav.SelectSingleNode("/maMessage/body/message");
            if (nav == null)
            {
                throw new Exception("Unable to get message from the FenreRel xml message using the xpath expression (/maMessage/body/message)");
            }
            text = nav.Value;
        }
    }
}
