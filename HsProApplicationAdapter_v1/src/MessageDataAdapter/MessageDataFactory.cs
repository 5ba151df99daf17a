/*
 * Picks the IMessageAdapter for a received message by its type. For a MsgHeadHandler carrying
 * exactly one payload, the type of that deserialized payload decides instead of the envelope's
 * type. Five types map to specialised adapters, and every other type falls back to
 * MessageAdapterBase, which carries header data only.
 */
using NHibernate;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.MessageDataAdapter
{
    #region Factory

    public class MessageDataFactory
    {
        internal static IMessageAdapter CreateAdapter(IKithMessage message, ISession session, string connectionstring,
            string provider, ILog log, bool acceptInvalidSSN)
        {
            var type = message.MessageType;

            // Special handling for msgHead where payload can be set
            if (message is MsgHeadHandler msgHead)
            {
                // With zero or several payloads, the envelope's own type is kept.
                if (msgHead.PayloadCount == 1)
                {
                    msgHead.GetPayloadAtIndex(0, out var payLoad);
                    type = MessageSerializer.DeserializeMessageAutoDetect(payLoad, true).MessageType;
                }
            }

            switch (type)
            {
                // Each case casts the incoming message itself, not the payload, to the handler
                // interface its adapter needs. A message that does not implement that interface
                // throws InvalidCastException.
                case MessageType.EpiRec:
                    return new EpikriseAdapter((IEpikriseHandler) message, session, connectionstring, provider, log,
                        acceptInvalidSSN);
                case MessageType.LabRes:
                    return new SvarrapportAdapter((ILabsvarHandler) message, session, connectionstring, provider, log,
                        acceptInvalidSSN);
                case MessageType.SvfMsgKorResp:
                    return new SysvakKodeverkResponseAdapter((IMsgHeadHandler) message, session, connectionstring,
                        provider, log, acceptInvalidSSN);
                case MessageType.SvfMsgSokResp:
                    return new SysvakSokResponseAdapter((IMsgHeadHandler) message, session, connectionstring, provider, log,
                        acceptInvalidSSN);
                case MessageType.SvfMsgHendResp:
                    // This adapter takes only the message, the session and the log.
                    return new SysvakHendelseResponseAdapter((IMsgHeadHandler) message, session, log);
                default:
                    return new MessageAdapterBase(message);
            }
        }
    }

    #endregion Factory
}
