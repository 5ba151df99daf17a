/*
 * Static logging helpers that format application-receipt, database, warning and trace messages and
 * write them to an ILog, each doing nothing when the log is null. ExtractMsgId separately reads a
 * raw XML message stream to find its message id. It falls back to a placeholder text when the XML
 * cannot be parsed or no id element is found.
 */
using System;
using System.Text;
using System.Xml;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.MessageDataAdapter
{
    public class LoggHelper
    {
        protected internal static void LoggAppRecGenerationError (MessageType messageType, ICompleteMessage message, string msgId, string error, ILog log)
        {
            StringBuilder sb = new StringBuilder();
            // A caller-supplied id wins; otherwise the message's own MessageId is used, and a
            // placeholder text only when the message is null too.
            if (string.IsNullOrEmpty(msgId))
                msgId = message != null ? message.MessageId : "Message ID not available";
            sb.Append(string.Format("HsKom failed to create positive application receipt from " +
                                    "message with type [{0}] and id [{1}].  Message is not accepted and negative application receipt is returned.  Application receipt error is: [{2}]. ",
                                    messageType, msgId, error ?? "apprec error not specified"));
            if (log != null)
                log.Error(sb.ToString());
        }

        protected internal static void LogAppRecError (string orgMsgId, string error, ILog log)
        {
            // Only the id gets a placeholder; a null error is formatted as empty text.
            string errMsg = string.Format("HsKom was unable to match original message id [{0}] from application receipt to any sent message.  Error message is : {1}",
                                          orgMsgId ?? "Original message id not available", error);
            if (log != null)
                log.Error(errMsg);
        }


        protected internal static void LoggDbError (MessageType messageType, string messageId, Exception e, ILog log)
        {
            // Placeholder {3} is the newline, reused as a separator. When there is no inner
            // exception its two parts are null and string.Format renders them as empty, leaving
            // blank lines. The exception itself must not be null.
            string strMessage = string.Format("HsKom failed to save message with id [{0}] of type [{1}] to BupData Inbox.  " +
                                              "Error: {2}{3}Details: {4}{3}{5}{3}{6}",
                                              messageId,
                                              messageType,
                                              e.Message,
                                              Environment.NewLine,
                                              e.StackTrace,
                                              e.InnerException != null ? "Inner exception message: " + e.InnerException.Message : null,
                                              e.InnerException != null ? "Inner exception stack trace: " + e.InnerException.StackTrace : null);
            if (log != null)
                log.Error(strMessage);
        }


        protected internal static void LoggDbWarning (string warningMsg, ILog log)
        {
            if (log != null)
                log.Warn(warningMsg);
        }

        /// <summary>
        /// Logs at Info level despite the parameter name.
        /// </summary>
        protected internal static void LoggTrace (string warningMsg, ILog log)
        {
            if (log != null)
                log.Info(warningMsg);
        }

        public static void LoggMessageError (string errMsg, ILog log)
        {
            if (log != null)
                log.Error(errMsg);
        }

        protected internal static string ExtractMsgId (System.IO.Stream xmlMessage)
        {
            // Rewinds first so the whole document is read even if the stream was consumed before;
            // the stream must therefore be seekable.
            xmlMessage.Position = 0;
            System.Xml.XmlReader rdr = System.Xml.XmlReader.Create(xmlMessage);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = new XmlResourceResolver();
            try
            {
                doc.Load(rdr);
            }
            catch (Exception)
            {
                // Any parse failure yields the placeholder rather than an exception.
                return "Message ID not available";
            }

            XmlNamespaceManager nsMgr = new XmlNamespaceManager(doc.NameTable);
            string nsPrefix = doc.GetPrefixOfNamespace(doc.DocumentElement.NamespaceURI);
            // XPath cannot address default-namespace elements without a prefix, so a made-up
            // prefix is bound to the root element's namespace URI.
            if(string.IsNullOrEmpty(nsPrefix))
            {
                nsPrefix = "defaultNamespacePrefix";
                string nsUri = doc.DocumentElement.NamespaceURI;
                nsMgr.AddNamespace(nsPrefix, nsUri);
            }

            string xpath = string.Format("/{0}:Message/{0}:MsgId", nsPrefix);
            XmlNode msgIdNode = doc.SelectSingleNode(xpath, nsMgr);

            // Lookups run in the order Message/MsgId, MsgHead/MsgInfo/MsgId, AppRec/Id, each tried
            // only when the previous one found nothing; for an AppRec root the first two miss and
            // the third supplies the id.
            if (msgIdNode == null)
                xpath = string.Format("/{0}:MsgHead/{0}:MsgInfo/{0}:MsgId", nsPrefix);

            msgIdNode = doc.SelectSingleNode(xpath, nsMgr);
            if (msgIdNode == null)
                xpath = string.Format("/{0}:AppRec/{0}:Id", nsPrefix);

            msgIdNode = doc.SelectSingleNode(xpath, nsMgr);
            if (msgIdNode != null)
                return msgIdNode.InnerText;
            return "Message ID not available";
        }
    }
}
