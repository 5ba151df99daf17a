/*
 * Implements the application adapter interface for incoming messages only. SaveMessage packs a
 * parsed message and its original bytes into a Message and sends it through the OpusService proxy
 * created once in the constructor. It then may build an AppRec handler for the caller. The
 * outgoing-message members return null or empty results and the remaining methods do nothing, so
 * this adapter never supplies messages to send.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using ILog = Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1.ILog;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.OpusApplicationAdapter_v1
{
    public class OpusApplicationAdapterWs : IApplicationAdapter
    {
        private readonly OpusService _ws;
     
        public OpusApplicationAdapterWs(Uri url)
        {
            _ws = new OpusService(url);
        }

        public void TestConnection()
        {
            _ws.Proxy.TestConnection();
        }

        public IAppRecHandler SaveMessage(string conversationId, IMessage iMessage, Stream originalMessageStream,
            ILog log, bool acceptInvalidSSN)
        {
            var message = new Message();
            // Rewinds the stream because it may already have been read while parsing iMessage;
            // without this, ReadAll would start mid-stream and the Base64 payload would be
            // truncated.
            originalMessageStream.Position = 0;
            message.MessageBase64 = Convert.ToBase64String(StreamHelper.ReadAll(originalMessageStream));
            // Sends the enum member name, so the value Undefined becomes the string "Undefined";
            // Enum.GetName returns null for a value with no named member.
            message.MessageType = Enum.GetName(typeof (MessageType), iMessage.MessageType);
            message.RefToConversationId = conversationId;
            // Parent, sender and receiver fields are filled only for IKithMessage input; for other
            // messages they stay null.
            var kithMessage = iMessage as IKithMessage;
            if (kithMessage != null)
            {
                message.RefToParentId = kithMessage.RefToParent;
                // The same three locals receive each lookup's output, and only the name is kept;
                // the id values are overwritten by the next call and dropped.
                string orgName, orgSsnOrDnr, orgId;
                kithMessage.SenderTopOrg(out orgName, out orgSsnOrDnr, out orgId);
                message.SenderTopOrganization = orgName;
                kithMessage.SenderPerson(out orgName, out orgSsnOrDnr, out orgId);
                message.SenderName = orgName;
                kithMessage.ReceiverTopOrg(out orgName, out orgSsnOrDnr, out orgId);
                message.ReceiverTopOrganization = orgName;
                kithMessage.ReceiverPerson(out orgName, out orgSsnOrDnr, out orgId);
                message.ReceiverName = orgName;
            }

            // This is sent before the try block and outside it, so a failed transfer throws to the
            // caller and no AppRec is made.
            _ws.Proxy.TransferMessage(message);
            try
            {
                var iAppRecSupport = iMessage as IAppRecSupport;
                if (iAppRecSupport != null)
                {
                    // A message that supports AppRec but does not request one yields null without
                    // logging.
                    if (!iAppRecSupport.CreateAppRec) return null;
                    // The handler gets this application's name and version, the current local time
                    // and OK status. Sender, receiver and original message id are then copied into
                    // it from the message.
                    var appRecHandler = AppRecCommon.CreateHandler(iMessage.MessageType, iMessage.MessageVersion);
                    appRecHandler.AddAppRec(ApplicationData.ApplicationName, ApplicationData.ApplicationVersion,
                        DateTime.Now,
                        AppRecCommon.AppRecStatus.AppReceiptStatusOK);
                    iAppRecSupport.SetAppRecSender(appRecHandler);
                    iAppRecSupport.SetAppRecReceiver(appRecHandler);
                    iAppRecSupport.SetOriginalMsgId(appRecHandler);
                    return appRecHandler;
                }
            }
            catch (Exception e)
            {
                // Errors while building the AppRec do not propagate: they are logged only when a
                // log is given, and the method then falls through to return null, as it does for
                // messages without AppRec support.
                if (log != null)
                    log.Error("Failed to generate AppRec from message with messageType: " + iMessage.MessageType +
                              "\r\n\r\n" + e + "\r\nDetail: " + e.Data["detail"]);
            }

            return null;
        }

        public List<string> ListOutgoingMessages(ILog log)
        {
            // Returns null rather than an empty list.
            return null;
        }

        public void GetOutgoingMessage(string messageId, out MemoryStream xmlMessage, out MessageType messageType,
            out string conversationId,
            out string recipientId, out string recipientIdType, out string recipientName, ILog log)
        {
            // Every out parameter must be assigned; they come back null or MessageType.Undefined,
            // meaning there is no message.
            conversationId = null;
            messageType = MessageType.Undefined;
            xmlMessage = null;
            recipientName = null;
            recipientIdType = null;
            recipientId = null;
        }

        public void AcceptOutgoingMessage(string messageId, ILog log)
        {
        }

        public void RejectOutgoingMessage(string messageId, string reason, ILog log)
        {
        }

        public void SetLinkWebserviceInfo(string host, int port, string username, string password)
        {
        }
    }
}
