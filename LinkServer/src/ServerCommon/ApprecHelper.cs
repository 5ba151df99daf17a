/*
 * Turns an incoming application receipt into a receipt record tied to the stored message it
 * answers. HandleAppRec calls GetAppRecInfo to read the original message type, payload message id
 * and status from the stream. It then asks the backend for the stored message with that payload id
 * for the endpoint the receipt came from, and builds a ReceiptMessage pointing at it. Every
 * failure, from parsing to a missing match, ends as a logged warning and a null result rather than
 * an exception.
 */
namespace Galbemex.Samhandling.Link.LinkServer.ServerCommon {
    using System;
    using System.IO;
    using Galbemex.Samhandling.Link.LinkBusiness.Classes;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
    using System.Collections.Generic;

    public static class AppRecHelper {

        /// <summary>
        /// Try to correlate the received application reciept with data in the repository and register the receipt and update status on the original message.
        /// </summary>
        public static ReceiptMessage HandleAppRec(IBusinessServer backend, Stream body, enumEndpointType appRecFromEndpointType, int appRecFromEndpointId, List<ULMessageInfoSatellite> satellites, ILog log) {
            try {

                string msgType, originalMessageId, error;
                AppRecCommon.Status appRecStatus;

                GetAppRecInfo(body, log, out msgType, out originalMessageId, out error, out appRecStatus);

                log.Info(String.Format("Will try to find this message in persistant store using parameters: Apprec from endpoint type ({0}), Apprec from endpoint id ({1}), original message id ({2}).", appRecFromEndpointType, appRecFromEndpointId, originalMessageId), null);
                // The sender endpoint type and id go along with the payload id to narrow the
                // lookup. No match is turned into an exception so that it reaches the shared
                // warning path below.
                var originalMessageInfoId = backend.getMessagesByPayloadMessageId(originalMessageId, appRecFromEndpointType, appRecFromEndpointId);
                if (!originalMessageInfoId.HasValue) {
                    throw new Exception(String.Format("Could not find a match for payload message id ({0}) in persistant store.", originalMessageId));
                }

                // Status Ok gives an Ok receipt with no description. Any other status gives an
                // Error receipt carrying the error text from GetStatus. ReceiptXml stays null.
                var receipt = new ReceiptMessage {
                    ReceiptXml = null,
                    Receipt = new ULMessageReceipt {
                        MessageInfoReceipt = new ULMessageInfoReceipt(enumMessageInfoSatelliteType.Receipt) {
                            ReceiptForMessageId = originalMessageInfoId.Value,
                            ReceiptType = enumMessageReceiptType.ApplicationReceiptOrApprec,
                            ReceiptDescription = (appRecStatus != AppRecCommon.Status.Ok ? error: null),
                            ReceiptStatus = appRecStatus == AppRecCommon.Status.Ok ? enumMessageReceiptStatus.Ok : enumMessageReceiptStatus.Error,
                        }
                    }
                };

                return receipt;

            } catch (Exception e) {
                //log the error, but then continue to process the application reciept as normal. the app rec should be registered on the endpoint, even if the correlation fails.
                log.Warn("Exception while trying to register an application receipt. Will continue to process the receipt, but it will not get registered on the original message in Galbemex Samhandling Link.", e);
                // Null tells the caller that correlation failed; the exception is logged and not
                // rethrown.
                return null;
            }
        }

        /// <summary>
        /// Throws when the original message type or the original message id is empty, so
        /// HandleAppRec never looks up an empty id. The error out value is set only by GetStatus at
        /// the end.
        /// </summary>
        public static void GetAppRecInfo(Stream message, ILog log, out string msgType, out string originalMessageId, out string error, out AppRecCommon.Status appRecStatus) {
            var handler = AppRecCommon.CreateHandler(message, true);
            log.Info("Successfully deserialized the message body into an application receipt.", null);

            DateTime createdUtc;
            handler.GetOriginalMsgId(out msgType, out createdUtc, out originalMessageId);

            if (String.IsNullOrEmpty(msgType)) {
                throw new Exception("The original message's MessageType was empty in the receipt xml.");
            }
            if (String.IsNullOrEmpty(originalMessageId)) {
                throw new Exception("OriginalMessageId was empty in the receipt xml.");
            }

            log.Info(String.Format("Application receipt is a receipt for a message of type ({0}) with payload message id ({1}).", msgType, originalMessageId), null);

            appRecStatus = handler.GetStatus(out error);
        }
    }
}
