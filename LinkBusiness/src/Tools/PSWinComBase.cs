/*
 * Sends single SMS messages through the PSWinCom gateway client. The constructor copies the
 * credentials, the gateways and an optional HTTP proxy from the settings onto one SMSClient, and
 * that client is kept for the life of the instance. SendMessage normalizes the receiver number,
 * replaces the client's message collection with just this message and sends it. It returns a
 * ULMessageInfoPSWinCom that carries the gateway reference when the status is Delivered.
 * Concurrent calls on one instance would share that collection.
 */
using System;
using System.Net;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using PswinMessageStatus = PSWinCom.Gateway.Client.MessageStatus;
using PswinMessageType = PSWinCom.Gateway.Client.MessageType;
using PswinSmsClient = PSWinCom.Gateway.Client.SMSClient;
using PswinMessage = PSWinCom.Gateway.Client.Message;

namespace Galbemex.Samhandling.Link.LinkBusiness.Tools
{
    public class PSWinComBase
    {
        #region Properties
        protected ULSMSProviderSettingsPsWinCom Settings { get; private set; }
        protected PswinSmsClient Client { get; private set; }
        #endregion

        #region Constructor
        public PSWinComBase(ULSMSProviderSettingsPsWinCom settings)
        {
            Settings = settings;

            Client = new PswinSmsClient();
            Client.ConnectTimeout = Settings.ConnectTimeoutSeconds;
            Client.Username = Settings.Username;
            Client.Password = Settings.Password;
            Client.PrimaryGateway = Settings.PrimaryGateway;

            // A secondary gateway is set only when one is configured; otherwise the client keeps
            // its own value.
            if (!string.IsNullOrEmpty(Settings.SecondaryGateway))
            {
                Client.SecondaryGateway = Settings.SecondaryGateway;
            }

            #region Proxy.
            // A proxy is used only when a host is given and UseProxy is true.
            if (!string.IsNullOrEmpty(Settings.ProxyHost) && Settings.UseProxy)
            {
                var port = 8080;
                // The condition reduces to "has a nonzero value". For example, a null port or a
                // port of 0 keeps 8080, while 3128 is used as given.
                if (Settings.ProxyPort.HasValue && (Settings.ProxyPort.Value != 0 || !Settings.ProxyPort.HasValue))
                    port = Settings.ProxyPort.Value;

                // The second argument false means local addresses are not sent around the proxy.
                var webProxy = new WebProxy(string.Concat("http://", Settings.ProxyHost, ":", port), false);

                if (!string.IsNullOrEmpty(Settings.ProxyUsername))
                {

                    // Credentials are attached only when there is a proxy username, and a null
                    // password is sent as an empty string.
                    var pass = "";

                    if (Settings.ProxyPassword != null)
                        pass = Settings.ProxyPassword;

                    webProxy.Credentials = new NetworkCredential(Settings.ProxyUsername, pass);
                }

                Client.Proxy = webProxy;
            }
            #endregion
        }
        #endregion

        #region Public methods.
        public bool RequestReceipt
        {
            get
            {
                return Settings.RequestReceipt;
            }
        }

        public static void TestConnection(ULSMSProviderSettingsPsWinCom settings, string receiver, string message)
        {
            var conn = new PSWinComBase(settings);
            // The test makes a real send with a fixed sender string and no log, so a failure
            // surfaces as an exception.
            conn.SendMessage("2077", receiver, message, null);
        }

        public ULMessageInfoPSWinCom SendMessage(string sender, string receiver, string message, ILog log)
        {
            receiver = GetValidPhoneNumber(receiver);

            var pswinMessage = new PswinMessage();
            pswinMessage.ReceiverNumber = receiver;
            pswinMessage.Text = message;
            pswinMessage.SenderNumber = sender;
            pswinMessage.RequestReceipt = Settings.RequestReceipt;
            pswinMessage.TimeToLive = 0;
            pswinMessage.MessageType = PswinMessageType.GSM;
            pswinMessage.CPATag = null;
            pswinMessage.AgeLimit = 0;
            pswinMessage.Tariff = 0;
            pswinMessage.Network = null;

            // The collection is cleared first so that a message from an earlier call is not sent
            // again. This message is stored under key 1.
            Client.Messages.Clear();
            Client.Messages.Add(1, pswinMessage);

            var messageInfo = new ULMessageInfoPSWinCom(enumMessageInfoSatelliteType.DestinationPSWinCom);
            messageInfo.Message = pswinMessage.Text;
            messageInfo.Receiver = pswinMessage.ReceiverNumber;
            messageInfo.RequestReceipt = pswinMessage.RequestReceipt;
            messageInfo.Sender = pswinMessage.SenderNumber;
            // SendTime is local time taken before the send, so it is set even when the send then
            // fails.
            messageInfo.SendTime = DateTime.Now;

            try
            {
                Client.SendMessages();
            }
            catch (Exception ex)
            {
                // Only failures thrown by SendMessages are wrapped as TryAgainException.
                throw new Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions.TryAgainException("Failed to send sms message to PSWinCom. Will try again in 1 minute.", ex, 1);
            }

            var status = pswinMessage.Status;
            // After a send that did not throw, a status other than Delivered causes a plain
            // Exception that includes the gateway's failure reason, and messageInfo is not
            // returned.
            if (status == PswinMessageStatus.Delivered)
            {
                if (log != null)
                    log.Info("Sent SMS message and got reference (" + pswinMessage.Reference + ") from PSWinCom.", null);

                messageInfo.Reference = pswinMessage.Reference;
            }
            else
            {
                throw new Exception(string.Format("Failed to send sms message. Status ({0}). Error from PSWinCom ({1})", pswinMessage.Status, pswinMessage.FailedReason));
            }

            return messageInfo;
        }
        #endregion

        #region Private methods.
        /// <summary>
        /// Normalization traced on examples. "+47 912 34 567" loses its spaces, its "+" becomes
        /// "00", the string is checked to be all digits, and the "00" is stripped, giving
        /// "4791234567". "912 34 567" becomes "91234567", which has at most 8 digits and so gets
        /// the "47" prefix, giving "4791234567".
        /// </summary>
        private static string GetValidPhoneNumber(string receiver)
        {
            string temp = receiver.Replace(" ", "");

            if (temp.Length < 3)
            {
                throw new Exception(string.Format("Invalid receiver, phonenumber is too short, receiver ({0}).", receiver));
            }

            // The "+" is rewritten before the digit check, so a plus sign is accepted only in the
            // first position.
            if (temp[0] == '+')
            {
                temp = "00" + temp.Substring(1, temp.Length - 1);
            }

            foreach (char c in temp)
            {
                if (!char.IsDigit(c))
                {
                    throw new Exception(string.Format("Invalid character in receiver number, receiver ({0}).", receiver));
                }
            }

            if (temp.StartsWith("00"))
            {
                temp = temp.Remove(0, 2);
            }

            // The length is checked after any "00" has been removed, so "0012345" becomes
            // "4712345".
            if (temp.Length <= 8)
            {
                temp = "47" + temp;
            }

            return temp;
        }
        #endregion
    }
}
