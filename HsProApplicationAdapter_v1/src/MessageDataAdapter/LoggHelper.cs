/*
 * Formats error, warning and trace texts about received and sent messages and writes them to an
 * optional ILog, doing nothing when the log is null. ExtractMsgId separately parses an XML stream
 * and returns the message id found under one of three root layouts, or a fixed placeholder text.
 */
#region

using System;
using System.IO;
using System.Text;
using System.Xml;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

#endregion

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.MessageDataAdapter
{
    public class LoggHelper
    {
        #region Logging code

        protected internal static void LoggAppRecGenerationError(MessageType messageType, ICompleteMessage message,
            string msgId, string error, ILog log)
        {
            var sb = new StringBuilder();
            // An empty msgId falls back to the message's own MessageId, or to a placeholder text
            // when the message is also null. A null error is likewise replaced by a placeholder.
            if (string.IsNullOrEmpty(msgId))
                msgId = message != null ? message.MessageId : "Message ID not available";
            sb.Append(string.Format(
                "HsKom failed to create positive application receipt from message with type [{0}] and id [{1}].  Message is not accepted and negative application receipt is returned.  Application receipt error is: [{2}]. ",
                messageType, msgId, error ?? "apprec error not specified"));
            if (log != null)
            {
                log.Error(sb.ToString());
            }
        }


        /// <summary>
        /// Only a null orgMsgId is replaced; an empty one is printed as empty brackets.
        /// </summary>
        protected internal static void LogAppRecError(string orgMsgId, string error, ILog log)
        {
            string msg = string.Format(
                "HsKom was unable to match original message id [{0}] from application receipt to any sent message.  Error message is : {1}",
                orgMsgId ?? "Original message id not available",
                error);
            if (log != null)
            {
                log.Error(msg);
            }
        }

        protected internal static void LoggDbError(MessageType messageType, string messageId, Exception e, ILog log)
        {
            // {3} reuses the newline between the parts. With no inner exception, both inner parts
            // are null, which string.Format writes as empty text, leaving only the separating
            // newlines.
            var errorMsg = string.Format(
                "HsKom failed to save message with id [{0}] of type [{1}] to BupData Inbox.  Error: {2}{3}Details: {4}{3}{5}{3}{6}",
                new object[]
                {
                    messageId, messageType, e.Message, Environment.NewLine, e.StackTrace,
                    e.InnerException != null ? "Inner exception message: " + e.InnerException.Message : null,
                    e.InnerException != null ? "Inner exception stack trace: " + e.InnerException.StackTrace : null
                });

            if (log != null)
            {
                log.Error(errorMsg);
            }
        }

        protected internal static void LoggDbWarning(string warningMsg, ILog log)
        {
            if (log != null)
            {
                log.Warn(warningMsg);
            }
        }

        /// <summary>
        /// Writes at Info level, whereas LoggDbWarning writes at Warn.
        /// </summary>
        protected internal static void LoggTrace(string warningMsg, ILog log)
        {
            if (log != null)
            {
                log.Info(warningMsg);
            }
        }

        public static void LoggMessageError(string errMsg, ILog log)
        {
            if (log != null)
            {
                log.Error(errMsg);
            }
        }

        #endregion Logging code

        protected internal static string ExtractMsgId(Stream xmlMessage)
        {
            // Position is reset to 0 first, so the stream must be seekable, and it is left
            // wherever the XML load stopped reading. Any load error returns the placeholder
            // instead of throwing.
            xmlMessage.Position = 0;
            var xmlReader = XmlReader.Create(xmlMessage);
            var doc = new XmlDocument();
            doc.XmlResolver = new XmlResourceResolver();
            try
            {
                doc.Load(xmlReader);
            }
            catch
            {
                return "Message ID not available";
            }
            var namespaceMgr = new XmlNamespaceManager(doc.NameTable);
            // XPath 1.0 matches unprefixed names only outside any namespace, so the root's
            // namespace is bound to a prefix. When the root uses the default namespace, the prefix
            // is empty, and the fixed name "defaultNamespacePrefix" is used instead.
            var defaultNamespacePrefix = doc.GetPrefixOfNamespace(doc.DocumentElement.NamespaceURI);
            if (string.IsNullOrEmpty(defaultNamespacePrefix))
            {
                defaultNamespacePrefix = "defaultNamespacePrefix";
                var nameSpace = doc.DocumentElement.NamespaceURI;
                namespaceMgr.AddNamespace(defaultNamespacePrefix, nameSpace);
            }
            else
            {
                namespaceMgr.AddNamespace(defaultNamespacePrefix, doc.DocumentElement.NamespaceURI);
            }

            // Paths are tried in order: Message/MsgId, then MsgHead/MsgInfo/MsgId, then AppRec/Id.
            // A later path replaces xPath only when the previous one found nothing, so a node that
            // was already found is simply selected again. An AppRec root, for example, fails the
            // first two paths and matches the third.
            var xPath = string.Format("/{0}:Message/{0}:MsgId", defaultNamespacePrefix);
            XmlNode node = doc.SelectSingleNode(xPath, namespaceMgr);
            if ((node == null))
            {
                xPath = string.Format("/{0}:MsgHead/{0}:MsgInfo/{0}:MsgId", defaultNamespacePrefix);
            }
            node = doc.SelectSingleNode(xPath, namespaceMgr);
            if ((node == null))
            {
                xPath = string.Format("/{0}:AppRec/{0}:Id", defaultNamespacePrefix);
            }
            node = doc.SelectSingleNode(xPath, namespaceMgr);
            if (node != null)
            {
                return node.InnerText;
            }
            return "Message ID not available";
        }
    }
}
