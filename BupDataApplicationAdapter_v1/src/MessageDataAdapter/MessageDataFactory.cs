/*
 * Picks the message adapter for a KITH message by its handler interface. A static map pairs each
 * supported handler interface with an adapter type whose constructor takes that handler.
 * CreateAdapter checks the message's runtime type against every key and builds a matching adapter
 * by reflection, passing the message as the only argument. When nothing matches, it returns a
 * plain MessageAdapterBase, so callers always get an adapter.
 */
using System;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.BupDataApplicationAdapter_v1.MessageDataAdapter
{
    public class MessageDataFactory
    {
        private static readonly Dictionary<Type, Type> _supportedTypes;

        static MessageDataFactory()
        {
            _supportedTypes = new Dictionary<Type, Type>();
            _supportedTypes.Add(typeof(IEpikriseHandler), typeof(EpikriseAdapter));
            _supportedTypes.Add(typeof(IMsgHeadHandler), typeof(MsgHeadAdapter));
            _supportedTypes.Add(typeof(ILabsvarHandler), typeof(SvarrapportAdapter));
            _supportedTypes.Add(typeof(IHenvisningHandler), typeof(HenvisningAdapter));
            _supportedTypes.Add(typeof(IFenrerelHandler), typeof(FenrerelAdapter));
        }

        internal static IMessageAdapter CreateAdapter(IKithMessage message)
        {
            {
                Type type = message.GetType();
                IMessageAdapter adapter = null;
                // The loop does not stop at a match. If the message implements several key
                // interfaces, the last match in the dictionary's enumeration order wins and
                // earlier instances are dropped.
                foreach (KeyValuePair<Type, Type> keyValuePair in _supportedTypes)
                {
                    if (keyValuePair.Key.IsAssignableFrom(type))
                    {
                        Type value;
                        // Looks up the key again. The result is the same as keyValuePair.Value.
                        _supportedTypes.TryGetValue(keyValuePair.Key, out value);
                        if (value != null) 
                            adapter =(IMessageAdapter) Activator.CreateInstance(value, new object[] {message});
                    }
                }
                return adapter ?? new MessageAdapterBase(message);
            }
        }
    }
}
