/*
 * Chooses and builds the adapter for an incoming message. A static map pairs message handler
 * interfaces with adapter classes. CreateAdapter works out the effective message type, unwrapping
 * a MsgHead envelope that has exactly one payload. It constructs, through reflection, every
 * adapter whose interface that type implements, and falls back to a plain MessageAdapterBase when
 * none matches.
 */
using System;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokResponse.Interfaces;
using NHibernate;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.HendelseResponse.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.MessageDataAdapter
{
    public class MessageDataFactory
    {
        /// <summary>
        /// Keyed by handler interface and valued by adapter class; filled once in the static
        /// constructor and only read afterwards.
        /// </summary>
        private static readonly Dictionary<Type, Type> _supportedTypes;

        static MessageDataFactory()
        {
            _supportedTypes = new Dictionary<Type, Type>
                                      {
                                          {typeof (IEpikriseHandler), typeof (EpikriseAdapter)},
                                          {typeof (ILabsvarHandler), typeof (SvarrapportAdapter)},
                                          {
                                              typeof (ISysvakKodeverkResponse),
                                              typeof (SysvakKodeverkResponseAdapter)
                                              },
                                              {typeof (ISysvakSokResponse), typeof (SysvakSokResponseAdapter)},
                                              {typeof (ISysvakHendelseResponse), typeof (SysvakHendelseResponseAdapter)}
                                      };
        }

        internal static IMessageAdapter CreateAdapter (IKithMessage message, ISession session, string connectionstring, string provider)
        {
            Type type = message.GetType();

            // Check if the message is a ms-header contained message
            if (message is MsgHeadHandler)
            {
                // If message-header with legacy payload we need to indentify the legacy message type
                MsgHeadHandler msgHead = message as MsgHeadHandler;
                // Only a single-payload envelope is inspected; with zero or several payloads, the
                // envelope's own type is matched against the map.
                if (msgHead.PayloadCount == 1)
                {
                    System.IO.MemoryStream payload;
                    msgHead.GetPayloadAtIndex(0, out payload);
                    // Only the payload's type is taken from the deserialized object; the adapter
                    // constructor receives the original message, not the payload.
                    type = MessageSerializer.DeserializeMessageAutoDetect(payload, true).GetType();
                }
            }

            // Find support for legacy message type
            IMessageAdapter messageAdapter = null;
            foreach (KeyValuePair<Type, Type> item in _supportedTypes)
            {
                // IsAssignableFrom matches on implemented interfaces. The loop does not stop at a
                // match, so if a type implements several keys, each adapter is constructed and the
                // one enumerated last is kept.
                if (item.Key.IsAssignableFrom(type))
                {
                    // Find type of message adapter
                    Type messageAdapterType;
                    _supportedTypes.TryGetValue(item.Key, out messageAdapterType);

                    // If message adapter found create an instance of the adapter
                    if (messageAdapterType != null)
                    {
                        // Create instance of the messge adapter
                        try
                        {
                            // The adapter class must have a constructor accepting these four
                            // arguments in this order.
                            messageAdapter = (IMessageAdapter) Activator.CreateInstance(messageAdapterType,
                                                                                        new object[]{message, session, connectionstring, provider});
                        }
                        catch (Exception e)
                        {
                            // Activator wraps constructor exceptions in TargetInvocationException,
                            // so this rethrows what the adapter constructor itself threw, such as
                            // SSNNegativeAppRecException from a failed patient id check.
                            throw e.InnerException;
                        }
                    }
                }
            }
            return messageAdapter ?? new MessageAdapterBase(message);
        }
    }
}
