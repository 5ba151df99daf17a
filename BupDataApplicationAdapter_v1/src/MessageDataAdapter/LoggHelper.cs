/*
 * Static helpers that write fixed-format messages to an optional ILog. Each call does nothing when
 * the log is null. The error helpers cover receipt generation, receipt matching and database
 * saves. The warning and trace helpers pass the text through unchanged. ExtractMsgId reads a
 * message id from a raw XML stream by trying three known layouts. It returns a fixed "Message ID
 * not available" text when the XML cannot be loaded or no id is found.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.BupDataApplicationAdapter_v1.MessageDataAdapter
{
    public class LoggHelper
    {
        protected internal static void LoggAppRecGenerationError(MessageType messageType, ICompleteMessage message, string msgId, string error, ILog log)
        {
            StringBuilder logMsg = new StringBuilder();
            // An empty or null msgId is replaced by the message's own id, or by fixed text when
            // the message is null too.
            if (string.IsNullOrEmpty(msgId))
            {
                msgId = (message != null) ? message.MessageId : "Message ID not available";
            }
            logMsg.Append(string.Format("BupKom failed to create positive application receipt from message with type [{0}] and id [{1}].  Message is not accepted and negative application receipt is returned.  Application receipt error is: [{2}]. ", messageType, msgId, error ?? "apprec error not specified"));

            if (log != null)
                log.Error(logMsg.ToString());
        }

        protected internal static void LogAppRecError(string orgMsgId, string error, ILog log)
        {
            string logMsg = string.Format("BupKom was unable to match original message id [{0}] from application receipt to any sent message.  Error message is : {1}", orgMsgId ?? "Original message id not available", error);

            if (log != null)
                log.Error(logMsg);
        }

        protected internal static void LoggDbError(MessageType messageType, string messageId, Exception e, ILog log)
        {
            // {3} is the newline, reused three times. Without an inner exception, {5} and {6}
            // format as empty, so the text ends with two line breaks.
            string logMsg = string.Format("BupKom failed to save message with id [{0}] of type [{1}] to BupData Inbox.  Error: {2}{3}Details: {4}{3}{5}{3}{6}",
                        messageId,
                        messageType,
                        e.Message,
                        Environment.NewLine,
                        e.StackTrace,
                        ((e.InnerException != null) ?
                        "Inner exception message: " + e.InnerException.Message : null),
                        ((e.InnerException != null) ?
                        "Inner exception stack trace: " + e.InnerException.StackTrace : null));

            if (log != null)
                log.Error(logMsg);
        }

        protected internal static void LoggDbWarning(string warningMsg, ILog log)
        {
            if (log != null)
                log.Warn(warningMsg);
        }

        /// <summary>
        /// Writes at Info level.
        /// </summary>
        protected internal static void LoggTrace(string warningMsg, ILog log)
        {
            if (log != null)
                log.Info(warningMsg);
        }

        public static void LoggMessageError(string errMsg, ILog log)
        {
            if (log != null)
                log.Error(errMsg);
        }

        /// <summary>
        /// The stream is rewound first, so one that was already read can be parsed again. Its
        /// position afterwards is wherever loading stopped.
        /// </summary>
        protected internal static string ExtractMsgId(Stream xmlMessage)
        {
            xmlMessage.Position = 0;
            XmlReader xmlReader = XmlReader.Create(xmlMessage);
            XmlDocument document = new XmlDocument();
            document.XmlResolver = new XmlResourceResolver();

            try
            {
                document.Load(xmlReader);
            }
            catch
            {
                // A parse failure returns the same text as a missing id, so callers cannot tell
                // the two cases apart.
                return "Message ID not available";
            }

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(document.NameTable);
            string prefix = document.GetPrefixOfNamespace(document.DocumentElement.NamespaceURI);
            if (String.IsNullOrEmpty(prefix))
            {
                // XPath 1.0 cannot match elements in a default namespace without a prefix. So a
                // made-up prefix is bound to the root element's namespace.
                prefix = "defaultNamespacePrefix";
                string defaultNs = document.DocumentElement.NamespaceURI;
                nsmgr.AddNamespace(prefix, defaultNs);
            }
            // Paths are tried in order Message/MsgId, then MsgHead/MsgInfo/MsgId, then AppRec/Id,
            // all in the root's namespace. For an AppRec root, the first two miss and the third
            // matches.
            string xpath = string.Format("/{0}:Message/{0}:MsgId", prefix);
            XmlNode xmlNode = document.SelectSingleNode(xpath, nsmgr);

            if (xmlNode == null)
            {
                xpath = string.Format("/{0}:MsgHead/{0}:MsgInfo/{0}:MsgId", prefix);
            }

            // If the first path matched, xpath is unchanged and this repeats the same query, so
            // the found node carries through to the end.
            xmlNode = document.SelectSingleNode(xpath, nsmgr);
            if (xmlNode == null)
            {
                xpath = string.Format("/{0}:AppRec/{0}:Id", prefix);
            }

            xmlNode = document.SelectSingleNode(xpath, nsmgr);
            if (xmlNode != null)
            {
                return xmlNode.InnerText;
            }
            else
            {
                return "Message ID not available";
            }
        }
    }
}
