/*
 * Holds the message id, backend and log that enveloping classes share, all fixed at construction.
 * Its two static detection methods hand the payload stream and log straight to MessageHelper, so
 * they can be called without an instance.
 */
using System.IO;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    public abstract class EnvelopingCommonBase
    {
        private readonly int _messageId;
        private readonly IBusinessServer _backend;
        /// <summary>
        /// A protected field rather than a property, so derived classes log through it directly.
        /// </summary>
        protected readonly ILog log;

        protected EnvelopingCommonBase(int messageId, IBusinessServer backend, ILog log)
        {
            _messageId = messageId;
            _backend = backend;
            this.log = log;
        }

        protected int MessageId
        {
            get { return _messageId; }
        }

        public IBusinessServer Backend
        {
            get { return _backend; }
        }

        public static ULMessageInfoMessageDetail DetectMessageDetailFromPayload(Stream body, ILog log)
        {
            return MessageHelper.DetectMessageDetailFromPayload(body, log);
        }

        public static string DetectMessageIdFromPayload(Stream body, ILog log)
        {
            return MessageHelper.DetectMessageIdFromPayload(body, log);
        }
    }
}
