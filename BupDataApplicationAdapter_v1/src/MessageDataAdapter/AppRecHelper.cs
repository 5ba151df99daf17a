/*
 * Builds application receipt (AppRec) handlers for incoming messages. GetAppRec makes a receipt
 * whose parties and original message id are copied from the message through IAppRecSupport. It
 * does this only for messages that implement that interface, and returns null for all others.
 * CreateNegativeAppRecHandler produces an Error receipt with an error code, "X99" by default. It
 * uses GetAppRec when the message supports receipts and a placeholder receipt with "999" parties
 * otherwise. If building a receipt throws, the failure is logged and replaced by a placeholder
 * Error receipt carrying X99.
 */
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using ILog = Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1.ILog;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.BupDataApplicationAdapter_v1.MessageDataAdapter
{
    public class AppRecHelper
    {
        protected internal static IAppRecHandler CreateNegativeAppRecHandler(MessageType msgType, ICompleteMessage message, string msgId, ILog log)
        {
            return CreateNegativeAppRecHandler("X99", msgType, message, msgId, log);
        }

        /// <summary>
        /// The error code is added after either branch, so every returned handler carries it. When
        /// GetAppRec falls back internally, the handler already holds X99, so it ends up with both
        /// X99 and errorCode.
        /// </summary>
        protected internal static IAppRecHandler CreateNegativeAppRecHandler(string errorCode, MessageType msgType, ICompleteMessage message, string msgId, ILog log)
        {
            IAppRecHandler appRecHandler;
            // Because this branch needs IAppRecSupport, GetAppRec never takes its null path here
            // and always returns a handler.
            if (message is IAppRecSupport)
            {
                appRecHandler = GetAppRec(message, msgType, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.AppRecCommon.AppRecStatus.Error, log);
            }
            else
            {
                appRecHandler = CreatePlaceholderAppRecHandler(message, msgId);
            }
            appRecHandler.AddError(errorCode, null);

            return appRecHandler;
        }

        /// <summary>
        /// A negative receipt with placeholder parties "999" and an "Unknown" professional.
        /// </summary>
        private static IAppRecHandler CreatePlaceholderAppRecHandler(ICompleteMessage message, string msgId)
        {
            // The receipt handler is chosen by the incoming message's own type and version.
            IAppRecHandler appRecHandler = AppRecCommon.CreateHandler(message.MessageType, message.MessageVersion);
            appRecHandler.AddAppRec(ApplicationData.ApplicationName, ApplicationData.ApplicationVersion, System.DateTime.Now, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.AppRecCommon.AppRecStatus.Error);
            appRecHandler.AddReceiver("999");
            appRecHandler.AddHCProf("XX", "Unknown", null, null);
            appRecHandler.AddSender("999");
            appRecHandler.AddHCProf("XX", "Unknown", null, null);
            if (message != null)
            {
                // The original message type is the external type id when one is set, else the enum
                // name. The timestamp is the current time, not the original's.
                appRecHandler.AddOriginalMsgId(message.ExternalMessageTypeId ?? message.MessageType.ToString(), System.DateTime.Now, msgId ?? "Unknown");
            }
            else
            {
                appRecHandler.AddOriginalMsgId("Unknown", System.DateTime.Now, msgId ?? "Unknown");
            }
            return appRecHandler;
        }


        /// <summary>
        /// Positive receipt. Like the overload below, it returns null for messages that do not
        /// implement IAppRecSupport.
        /// </summary>
        protected internal static IAppRecHandler GetAppRec(ICompleteMessage message, MessageType messageType, ILog log)
        {
            return GetAppRec(message, messageType, AppRecCommon.AppRecStatus.OK, log);
        }

        /// <summary>
        /// Steps must run in order: create the handler, add the AppRec header with the given
        /// status, then let the message write its receiver, sender and original id onto the
        /// handler.
        /// </summary>
        protected internal static IAppRecHandler GetAppRec(ICompleteMessage message, MessageType messageType, AppRecCommon.AppRecStatus status, ILog log)
        {
            IAppRecHandler appRecHandler = null;
            if (message is IAppRecSupport)
            {
                try
                {
                    appRecHandler = AppRecCommon.CreateHandler(message.MessageType, message.MessageVersion);

                    appRecHandler.AddAppRec(ApplicationData.ApplicationName, ApplicationData.ApplicationVersion, System.DateTime.Now, status);

                    IAppRecSupport appRecMessage = message as IAppRecSupport;
                    // These three calls let the message supply its own parties and id. Any of them
                    // throwing sends control to the fallback below.
                    appRecMessage.SetAppRecReceiver(appRecHandler);
                    appRecMessage.SetAppRecSender(appRecHandler);
                    appRecMessage.SetOriginalMsgId(appRecHandler);
                }
                catch (Exception e)
                {
                    // The log entry holds a summary line, a blank line, the exception message and
                    // stack trace, and the exception's "Data" entry, which prints empty when
                    // absent.
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sb.AppendLine(string.Format("Failed to generate application receipt for message of type [{0}] with message id [{1}] due to [{2}]", messageType, message.MessageId, e.Message));
                    sb.AppendLine();
                    sb.AppendLine(e.Message);
                    sb.AppendLine(e.StackTrace);
                    sb.Append(string.Format("Data: {0}", e.Data["Data"]));

                    if (log != null)
                        log.Error(sb.ToString());

                    // Any failure falls back to a negative receipt. It reuses the id of the partly
                    // built handler when one was created, and "Unknown" otherwise.
                    // The placeholder parties are used here, as the message's own parties could not be set.
                    appRecHandler = CreatePlaceholderAppRecHandler(message, appRecHandler == null ? "Unknown" : appRecHandler.MessageId);
                    // The fallback always has Error status and X99, even when the caller asked for
                    // an OK receipt.
                    appRecHandler.AddError("X99", null);
                }
            }
            return appRecHandler;        
        }
    }
}
