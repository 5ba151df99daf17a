/*
 * Inspects a message payload stream to work out its message type and message id, or to deserialize
 * it into an IMessage. Type detection first probes the root XML element for two formats that are
 * recognised without deserializing, then falls back to full deserialization and reads the id and
 * type from Fenrerel or KiTH messages. Every probe resets the stream Position to 0 in a finally
 * block, so later probes and the caller read from the start, which needs a seekable stream.
 * Failures are logged at info level and reported as null or false rather than thrown.
 */
using System;
using System.IO;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCommon
{
    public static class MessageHelper
    {
        /// <summary>
        /// Checks run in a fixed order: an SMSLINK root element first, then a Noark AppReceipt,
        /// then full deserialization. Returns null when the payload is null, cannot be
        /// deserialized, or is neither a Fenrerel nor a KiTH message.
        /// </summary>
        public static ULMessageInfoMessageDetail DetectMessageDetailFromPayload(Stream body, ILog log)
        {
            log.Info("Will try to detect the message's message type by looking at the payload.");
            if (body == null)
            {
                log.Info("The payload was null. Unable to detect message type by looking at the payload.");
                return null;
            }

            var messageDetail = new ULMessageInfoMessageDetail(
                enumMessageInfoSatelliteType.enumMessageDetailFromPayload);

            if (IsSMSLinkPayload(body))
            {
                messageDetail.MessageType = "SMSLINK";
                log.Info("Detected message type SMSLINK.");
                return messageDetail;
            }

            if (IsNoarkAppReceiptPayload(body))
            {
                messageDetail.MessageType = "NOARKAPPRECEIPT";
                log.Info("Detected message type NOARKAPPRECEIPT.");
                return messageDetail;
            }

            var message = DeserializePayload(body, log);
            if (message == null)
            {
                return null;
            }

            string payloadMessageId, externalMessageTypeId;
            // Fenrerel messages supply their id and external type directly; anything else must be
            // a KiTH message to be recognised.
            if (message is FenrerelHandler handler)
            {
                payloadMessageId = handler.MessageId;
                externalMessageTypeId = handler.ExternalMessageTypeId;
            }
            else
            {
                log.Info("Will test if this message is a KiTH message.");
                if (!(message is IKithMessage completeMessage))
                {
                    log.Info("Message is not a KiTH message. Unable to get the message type.");
                    return null;
                }

                // Messages implementing IAppRecSupport take their payload id from OriginalMsgId
                // instead of their own MessageId.
                if (completeMessage is IAppRecSupport support)
                {
                    payloadMessageId = support.OriginalMsgId;
                }
                else
                {
                    payloadMessageId = completeMessage.MessageId;
                }

                externalMessageTypeId = completeMessage.ExternalMessageTypeId;
            }

            messageDetail.PayloadMessageId = payloadMessageId;

            // Upper-cased so "abc" is stored as "ABC"; a null type stays null and is still
            // returned.
            externalMessageTypeId = externalMessageTypeId != null ? externalMessageTypeId.ToUpper() : externalMessageTypeId;
            log.Info($"Successfully detected message type ({externalMessageTypeId})");
            messageDetail.MessageType = externalMessageTypeId;

            return messageDetail;
        }

        /// <summary>
        /// Returns null when the payload cannot be deserialized or is not an ICompleteMessage; a
        /// null body is handled by DeserializePayload.
        /// </summary>
        public static string DetectMessageIdFromPayload(Stream body, ILog log)
        {
            log.Info("Will try to detect the message's message id by looking at the payload.");
            var message = DeserializePayload(body, log);
            if (message == null)
            {
                return null;
            }

            if (!(message is ICompleteMessage completeMessage))
            {
                return null;
            }

            // Strips leading and trailing braces only, so "{1234-AB}" becomes "1234-AB".
            var messageId = completeMessage.MessageId.Trim('{', '}');
            log.Info($"Detected message id ({messageId}).");
            return messageId;
        }

        public static IMessage DeserializePayload(Stream body, ILog log)
        {
            log.Info("Will try to deserialize the message's payload.");
            // Length on the stream is read here, so a null body must be rejected before it.
            if (body == null || body.Length == 0)
            {
                log.Info("The message's payload was empty, unable to deserialize.");
                return null;
            }

            IMessage message;
            // Any deserialization error means the payload is not a known type; it is logged and
            // turned into null.
            try
            {
                message = MessageSerializer.DeserializeMessageAutoDetect(body, false);
            }
            catch (Exception ex)
            {
                log.Info($"Message is not a known message type. Got the following error while trying to deserialize the messsage:\r\n{ex}");
                return null;
            }
            finally
            {
                // Runs on success and failure alike so the stream is rewound for the caller.
                body.Position = 0;
            }

            log.Info($"Successfully deserialized message to an IMessage of type ({message.MessageType}).");

            return message;
        }

        /// <summary>
        /// True only when the root element's local name is "linkmessage"; unreadable XML counts as
        /// false.
        /// </summary>
        private static bool IsSMSLinkPayload(Stream body)
        {
            try
            {
                var xmlReader = MessageHandler.GetMessageElement(body);
                return xmlReader.LocalName == "linkmessage";
            }
            catch
            {
                return false;
            }
            finally
            {
                body.Position = 0;
            }
        }

        /// <summary>
        /// Both the local name and the namespace must match; an AppReceipt element in another
        /// namespace is not accepted.
        /// </summary>
        private static bool IsNoarkAppReceiptPayload(Stream body)
        {
            try
            {
                var xmlReader = MessageHandler.GetMessageElement(body);
                return xmlReader.LocalName == "AppReceipt" &&
                       xmlReader.NamespaceURI == "http://www.arkivverket.no/Noark/Exchange/types";
            }
            catch
            {
                return false;
            }
            finally
            {
                body.Position = 0;
            }
        }
    }
}
