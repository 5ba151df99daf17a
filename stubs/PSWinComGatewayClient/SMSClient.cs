// Stand-in for the PSWinCom gateway client library, which no package registry serves: the members
// that LinkBusiness's PSWinComBase and LinkServer's PSWinComReceiptListener call. Messages go as one
// XML session posted over HTTP to the gateway (stubs/PSWinComGateway stands in for it here), and
// delivery reports come back as XML over a TCP connection to a ServerSocket.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;

namespace PSWinCom.Gateway.Client
{
    public enum MessageType { GSM, Unicode }

    public enum MessageStatus { New, Delivered, Failed }

    public class Message
    {
        public string ReceiverNumber { get; set; }
        public string SenderNumber { get; set; }
        public string Text { get; set; }
        public bool RequestReceipt { get; set; }
        public int TimeToLive { get; set; }
        public MessageType MessageType { get; set; }
        public string CPATag { get; set; }
        public int AgeLimit { get; set; }
        public int Tariff { get; set; }
        public string Network { get; set; }
        public MessageStatus Status { get; set; }
        public string Reference { get; set; }
        public string FailedReason { get; set; }
    }

    public class DeliveryReport
    {
        public string Reference { get; set; }
        public string State { get; set; }
        public DateTime DeliveredDate { get; set; }
        public string ReceiverNumber { get; set; }
        public string SenderNumber { get; set; }
    }

    public class SMSClient
    {
        public const string DateFormat = "yyyyMMddHHmmss";

        public int ConnectTimeout { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string PrimaryGateway { get; set; }
        public string SecondaryGateway { get; set; }
        public IWebProxy Proxy { get; set; }
        public Dictionary<int, Message> Messages { get; private set; }
        public Dictionary<int, DeliveryReport> DeliveryReports { get; private set; }

        public SMSClient()
        {
            Messages = new Dictionary<int, Message>();
            DeliveryReports = new Dictionary<int, DeliveryReport>();
        }

        /// <summary>
        /// Posts every message in one session to the primary gateway, or to the secondary one when
        /// the primary cannot be reached, and sets each message's status and reference from the reply.
        /// </summary>
        public void SendMessages()
        {
            var session = new XElement("SESSION", new XElement("CLIENT", Username), new XElement("PW", Password),
                new XElement("MSGLST", Messages.Select(m => new XElement("MSG", new XElement("ID", m.Key),
                    new XElement("TEXT", m.Value.Text), new XElement("SND", m.Value.SenderNumber), new XElement("RCV", m.Value.ReceiverNumber),
                    new XElement("RCPREQ", m.Value.RequestReceipt ? "Y" : "N")))));
            XElement reply;
            try
            {
                reply = Post(PrimaryGateway, session);
            }
            catch (WebException)
            {
                if (string.IsNullOrEmpty(SecondaryGateway))
                    throw;
                reply = Post(SecondaryGateway, session);
            }
            bool loggedOn = (string)reply.Element("LOGON") == "OK";
            foreach (var pair in Messages)
            {
                XElement msg = reply.Descendants("MSG").FirstOrDefault(e => (int)e.Element("ID") == pair.Key);
                bool ok = loggedOn && msg != null && (string)msg.Element("STATUS") == "OK";
                pair.Value.Status = ok ? MessageStatus.Delivered : MessageStatus.Failed;
                pair.Value.Reference = ok ? (string)msg.Element("REF") : null;
                pair.Value.FailedReason = ok ? null : (string)(loggedOn && msg != null ? msg.Element("INFO") : reply.Element("REASON"));
            }
        }

        private XElement Post(string url, XElement session)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "text/xml";
            if (ConnectTimeout > 0)
                request.Timeout = ConnectTimeout * 1000;
            if (Proxy != null)
                request.Proxy = Proxy;
            using (var body = request.GetRequestStream())
                session.Save(body);
            using (var response = request.GetResponse())
            using (var stream = response.GetResponseStream())
                return XElement.Load(stream);
        }

        /// <summary>
        /// Reads the delivery reports that the gateway sent on a receipt connection into
        /// DeliveryReports, and acknowledges each one.
        /// </summary>
        public void HandleIncomingMessages(Stream inStream, Stream outStream)
        {
            XElement list = XElement.Load(inStream);
            foreach (XElement msg in list.Elements("MSG"))
            {
                DeliveryReports[(int)msg.Element("ID")] = new DeliveryReport
                {
                    Reference = (string)msg.Element("REF"),
                    State = (string)msg.Element("STATE"),
                    DeliveredDate = DateTime.ParseExact((string)msg.Element("DELIVERYTIME"), DateFormat, CultureInfo.InvariantCulture),
                    ReceiverNumber = (string)msg.Element("RCV"),
                    SenderNumber = (string)msg.Element("SND")
                };
            }
            new XElement("MSGLST", DeliveryReports.Keys.Select(id => new XElement("MSG", new XElement("ID", id), new XElement("STATUS", "OK")))).Save(outStream);
            outStream.Flush();
        }
    }

    public delegate void ConnectionReceivedHandler(Stream inStream, Stream outStream);

    /// <summary>
    /// Listens on Port for the gateway's receipt connections and hands each one's streams to
    /// ConnectionReceived.
    /// </summary>
    public class ServerSocket
    {
        public static event ConnectionReceivedHandler ConnectionReceived;

        private TcpListener _listener;

        public int Port { get; set; }

        public void StartListening()
        {
            _listener = new TcpListener(IPAddress.Any, Port);
            _listener.Start();
            _listener.BeginAcceptTcpClient(Accepted, _listener);
        }

        public void StopListening()
        {
            if (_listener != null)
                _listener.Stop();
            _listener = null;
        }

        private void Accepted(IAsyncResult result)
        {
            var listener = (TcpListener)result.AsyncState;
            TcpClient client;
            try
            {
                client = listener.EndAcceptTcpClient(result);
                listener.BeginAcceptTcpClient(Accepted, listener);
            }
            catch (Exception)
            {
                // The listener was stopped.
                return;
            }
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                var handler = ConnectionReceived;
                if (handler != null)
                    handler(stream, stream);
            }
        }
    }
}
