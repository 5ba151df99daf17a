/*
 * Creates the WCF client channel for IMessageReceiver. The constructor builds a basic HTTP binding
 * to the given URL and exposes the resulting channel as Proxy, which the adapter uses for every
 * call.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.OpusApplicationAdapter_v1
{
    public class OpusService
    {
        public IMessageReceiver Proxy { get; set; }

        public OpusService(Uri url)
        {
            restartConnection(new EndpointAddress(url));
        }

        private void restartConnection(EndpointAddress endpoint)
        {
            // Every size quota is Int32.MaxValue (2147483647), so large Base64 payloads and
            // replies are not rejected by the default WCF limits.
            var binding = new BasicHttpBinding
            {
                ReaderQuotas = {MaxDepth = Int32.MaxValue, MaxStringContentLength = Int32.MaxValue, MaxArrayLength = Int32.MaxValue, MaxBytesPerRead = Int32.MaxValue, MaxNameTableCharCount = Int32.MaxValue},
                MaxBufferPoolSize = 2147483647,
                MaxBufferSize = Int32.MaxValue,
                MaxReceivedMessageSize = 2147483647
            };

            // Workaround to avoid timeout during debugging. Does not affect release builds.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                binding.ReceiveTimeout = TimeSpan.MaxValue;
            }

            var factory = new ChannelFactory<IMessageReceiver>(binding, endpoint);
            // The factory is not kept, so Proxy is the only reference to the channel.
            Proxy = factory.CreateChannel();
        }
    }
}
