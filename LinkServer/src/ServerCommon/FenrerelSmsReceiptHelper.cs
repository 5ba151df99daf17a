/*
 * Turns an incoming Fenrerel SMS delivery receipt into a receipt record for the stored message it
 * reports on. The body is parsed, and the original message id is looked up through the backend
 * together with the endpoint the receipt came from. A ReceiptMessage pointing at the stored
 * message is then built. Parse errors and failed lookups end as a logged warning and a null
 * result.
 */
namespace Galbemex.Samhandling.Link.LinkServer.ServerCommon {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Galbemex.Samhandling.Link.LinkBusiness.Classes;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

    public static class FenrerelSmsReceiptHelper {

        public static ReceiptMessage HandleFenrerelSmsReceipt(IBusinessServer backend, Stream body, enumEndpointType fromEndpointType, int fromEndpointId, List<ULMessageInfoSatellite> satellites, ILog log) {
            try {
                var handler = new FenrerelHandler(body, true);

                Guid messageId;
                string phoneNr;
                FenrerelSMSReceiptStatus status;
                string description;

                handler.GetSmsReceiptBody(out messageId, out phoneNr, out status, out description);
                // An empty message id returns null at once, with no warning, so callers cannot
                // tell this case from a failed correlation.
                if (messageId == Guid.Empty) {
                    return null;
                }

                log.Info(String.Format("Will try to find this message in persistant store using parameters: Fenrerel SMS receipt from endpoint type ({0}), Fenrerel SMS receipt from endpoint id ({1}), original message id ({2}).", fromEndpointType, fromEndpointId, messageId), null);
                // The lookup takes the payload id as a string, so the Guid is passed in its
                // default form: 32 hex digits with hyphens.
                var originalMessageInfoId = backend.getMessagesByPayloadMessageId(messageId.ToString(), fromEndpointType, fromEndpointId);
                if (!originalMessageInfoId.HasValue) {
                    throw new Exception(String.Format("Could not find a match for payload message id ({0}) in persistant store.", messageId));
                }

                // Only Delivered maps to Ok; every other status becomes Error. Unlike the
                // application receipt path, the description is copied whatever the status.
                var receipt = new ReceiptMessage {
                    ReceiptXml = null,
                    Receipt = new ULMessageReceipt {
                        MessageInfoReceipt = new ULMessageInfoReceipt(enumMessageInfoSatelliteType.Receipt) {
                            ReceiptForMessageId = originalMessageInfoId.Value,
                            ReceiptType = enumMessageReceiptType.FenrerelSMSReceipt,
                            ReceiptDescription = description,
                            ReceiptStatus = status == FenrerelSMSReceiptStatus.Delivered ? enumMessageReceiptStatus.Ok : enumMessageReceiptStatus.Error,
                        }
                    }
                };

                return receipt;

            } catch (Exception e) {
                //log the error, but then continue to process the receipt as normal. the receipt should be registered on the endpoint, even if the correlation fails.
                log.Warn("Exception while trying to register an fenrerel sms receipt receipt. Will continue to process the receipt, but it will not get registered on the original message in Galbemex Samhandling Link.", e);
                return null;
            }
        }
    }
}
