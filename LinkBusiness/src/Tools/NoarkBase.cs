/*
 * Wraps a WCF client for the Noark exchange service and sends one PutMessage request per call.
 * Each instance builds its binding and NoarkExchange client once, in its constructor, from the
 * endpoint URL. PutMessage then sends the request and sorts outcomes into three groups. Transport
 * failures become a TryAgainException so the send can be repeated. A missing response or a
 * NOTSUPPORTED or ERROR receipt becomes a plain exception. OK and WARNING receipts return
 * normally.
 */
using System;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Tools
{
    public class NoarkBase
    {
        protected Uri Endpoint { get; private set; }
        protected NoarkExchange Client { get; private set; }

        /// <summary>
        /// Both constructors parse the URL with new Uri, which throws UriFormatException on a
        /// malformed string before any client is built.
        /// </summary>
        protected NoarkBase(ULAdapterSatelliteNoarkExchange settings)
        {
            Endpoint = new Uri(settings.Url);
            Setup();
        }

        public NoarkBase(string url)
        {
            Endpoint = new Uri(url);
            Setup();
        }

        private void Setup()
        {
            // ServicePointManager settings are process-wide, so this turns off the Expect:
            // 100-continue handshake for every HTTP request in the process, not just for this
            // client.
            ServicePointManager.Expect100Continue = false;
            BasicHttpBinding binding = new BasicHttpBinding();
            // Every reader quota and size limit is raised to int.MaxValue so that large payloads
            // are not rejected. The default MaxReceivedMessageSize, for example, is 65,536 bytes.
            binding.ReaderQuotas.MaxDepth = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
            binding.MaxBufferPoolSize = int.MaxValue;
            binding.MaxBufferSize = int.MaxValue;
            binding.MaxReceivedMessageSize = int.MaxValue;
            // Opening and closing the channel may take up to 30 seconds; sending and receiving may
            // take up to 2 minutes each.
            binding.CloseTimeout = new TimeSpan(0, 0, 30);
            binding.OpenTimeout = new TimeSpan(0, 0, 30);
            binding.ReceiveTimeout = new TimeSpan(0, 2, 0);
            binding.SendTimeout = new TimeSpan(0, 2, 0);
            Client = new NoarkExchange(binding, new EndpointAddress(Endpoint));
        }

        public void PutMessage(PutMessageRequestType request, ILog log)
        {
            PutMessageResponseType response;
            try
            {
                log.Info(string.Format("Using Noark endpoint at ({0}).", Endpoint), null);
                log.Info("Sending message with noark client, length is: " + request.payload.Length, null);
                response = Client.PutMessage(request);
            }
            catch (Exception ex)
            {
                // Anything thrown inside the try is wrapped, including a failure while logging or
                // reading the payload length.
                throw new Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions.TryAgainException("Got exception in PutMessage on Noark system. Will try again later.", ex);
            }
            // These null checks are outside the try, so an empty reply raises a plain Exception
            // rather than a TryAgainException.
            if (response == null)
            {
                throw new Exception("Got empty response from call to PutMessage (PutMessageResponseType was null).");
            }
            AppReceiptType result = response.result;
            if (result == null)
            {
                throw new Exception("Got empty response from call to PutMessage (AppReceiptType was null).");
            }

            #region Messages (warning, error etc).
            StatusMessageType[] messages = result.message;
            // This stays null when the receipt has no messages. string.Format then writes an empty
            // section into the ERROR and NOTSUPPORTED texts.
            string messageString = null;
            if (messages != null && messages.Length > 0)
            {
                var sb = new StringBuilder();
                sb.AppendLine(string.Format("Received ({0}) messages in response to PutMessage on the Noark system.", messages.Length));
                foreach (var message in messages)
                {
                    sb.AppendLine(string.Format("Code ({0}). Text ({1}).", message.code, message.text));
                }
                messageString = sb.ToString();
                log.Info(messageString, null);
            }
            #endregion
            #region Result type.
            AppReceiptTypeType appReceiptType = result.type;
            switch (appReceiptType)
            {
                // OK and WARNING both return normally; WARNING is only logged as a warning.
                case AppReceiptTypeType.OK:
                    log.Info("Status from PutMessage on the Noark system returned OK.", null);
                    return;
                case AppReceiptTypeType.NOTSUPPORTED:
                    throw new Exception(string.Format("Status from PutMessage on the Noark system returned NOTSUPPORTED.\r\nMessages from server:\r\n{0}", messageString));
                case AppReceiptTypeType.WARNING:
                    log.Warn("Status from PutMessage on the Noark system returned WARNING. Threating this as if no error has occured.", null);
                    return;
                case AppReceiptTypeType.ERROR:
                    throw new Exception(string.Format("Status from PutMessage on the Noark system returned ERROR.\r\nMessages from server:\r\n{0}", messageString));
                default:
                    // Any enum value not handled above, such as one cast from an unexpected
                    // integer, ends here.
                    throw new ArgumentOutOfRangeException();
            }
            #endregion
        }
    }
}
