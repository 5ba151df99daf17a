// Stand-in for the Opus web service: the WCF IMessageReceiver (BasicHttpBinding, namespace
// http://Opus.MessageModel) that OpusApplicationAdapterWs calls, served on loopback. It stores each
// message it receives and accepts it. Written from the adapter's contract in 017.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.OpusApplicationAdapter_v1;

namespace OpusMessageReceiver
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class OpusMessageReceiverService : IMessageReceiver
    {
        private readonly List<Message> _received = new List<Message>();

        /// <summary>The messages received so far, oldest first.</summary>
        public Message[] Received
        {
            get { lock (_received) return _received.ToArray(); }
        }

        public MessageResponse TransferMessage(Message message)
        {
            lock (_received) _received.Add(message);
            var response = new MessageResponse { IsMessageAccepted = true, NewMessageId = Guid.NewGuid().ToString() };
            Console.WriteLine("Received {0} message for {1} in conversation {2}; accepted it as {3}", message.MessageType, message.ReceiverName, message.RefToConversationId, response.NewMessageId);
            return response;
        }

        public MessageResponse TestConnection()
        {
            return new MessageResponse { IsMessageAccepted = true, Info = "OK" };
        }

        /// <summary>Serves this receiver at the given address until the host is closed.</summary>
        public ServiceHost Open(Uri address)
        {
            var host = new ServiceHost(this, address);
            host.AddServiceEndpoint(typeof(IMessageReceiver), new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, "");
            // Mono's ServiceHost.Open leaves a transaction scope current on the thread that opens it,
            // so it opens on a thread of its own.
            Exception error = null;
            var opening = new Thread(() => { try { host.Open(); } catch (Exception e) { error = e; } });
            opening.Start();
            opening.Join();
            if (error != null) throw error;
            return host;
        }

        /// <summary>mono OpusMessageReceiver.exe [address], e.g. http://localhost:8731/Opus/</summary>
        public static void Main(string[] args)
        {
            var address = new Uri(args.Length > 0 ? args[0] : "http://localhost:8731/Opus/");
            using (new OpusMessageReceiverService().Open(address))
            {
                Console.WriteLine("Opus stand-in listening at {0}; Enter stops it.", address);
                Console.ReadLine();
            }
        }
    }
}
