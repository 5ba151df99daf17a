/*
 * Saves incoming messages through OpusApplicationAdapterWs at the URL from the adapter satellite
 * settings. ESamHandler does the message handling, and TestConnection asks the same adapter to
 * check the service.
 */
using System;
using System.Transactions;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.OpusApplicationAdapter_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Uri = System.Uri;

namespace Galbemex.Samhandling.Link.LinkServer.ComHandlers
{
    public class OpusWsESamHandler : ESamHandler
    {
        private readonly OpusApplicationAdapterWs _applicationAdapter;

        /// <summary>
        /// Throws InvalidConfigurationException for a null adapter or URL. A URL that is not a
        /// valid absolute URI makes the Uri constructor throw UriFormatException.
        /// </summary>
        public OpusWsESamHandler(ULAdapterSatelliteOpusWs adapter)
        {
            if (adapter == null)
            {
                throw new InvalidConfigurationException("ULadapterOpusWs object was null");
            }

            if (adapter.Url == null)
            {
                throw new InvalidConfigurationException("ULadapterOpus.Url object was null");
            }
            
            _applicationAdapter = new OpusApplicationAdapterWs(new Uri(adapter.Url));
        }

        public void TestConnection()
        {
           _applicationAdapter.TestConnection();
        }

        protected override IApplicationAdapter Adapter
        {
            get { return _applicationAdapter; }
        }
    }
}
