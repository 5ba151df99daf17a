// Stand-in for the SMSLink SMS gateway (a SOAP web service over HTTPS with Basic authentication,
// namespace http://www.deriga.no/smslink), written from the SMS module's client (SMSLinkBase and
// its proxy). It runs on loopback and does the exchange for real: sendMessageBase64 takes a
// linkmessage, gives each message in it an outgoing id and keeps it as sent; getNewReceipts hands
// out a delivery receipt (statusOk) for each sent message until acceptReceipt takes it; getUserInfo
// names the account. A message with no receiver is refused with the gateway's user fault (a
// FaultDetail of id, type, userfault, error and detail), and a call with other credentials with
// HTTP 401.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace SMSLinkGateway
{
    public class Gateway : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace SmsLink = "http://www.deriga.no/smslink";

        private readonly TcpListener _listener;
        private readonly X509Certificate2 _certificate;
        private readonly string _authorization;
        private readonly List<SentMessage> _sent = new List<SentMessage>();
        private int _nextOutgoingId = 1000;

        /// <summary>A message the gateway took, with its outgoing id; Accepted once its receipt is taken.</summary>
        public class SentMessage
        {
            public uint OutgoingId;
            public string RemoteId;
            public string Sender;
            public string Receiver;
            public string Text;
            public bool Accepted;
        }

        public Gateway(int port, string username, string password, string certificatePath)
        {
            _certificate = LoopbackCertificate.LoadOrCreate(certificatePath);
            _authorization = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(username + ":" + password));
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        public List<SentMessage> Sent
        {
            get { lock (_sent) return _sent.ToList(); }
        }

        public void Dispose()
        {
            _listener.Stop();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (var ssl = new SslStream(client.GetStream()))
                {
                    ssl.AuthenticateAsServer(_certificate, false, SslProtocols.Tls12, false);
                    while (ServeRequest(ssl))
                    {
                    }
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("SMSLink gateway: " + e.Message);
            }
        }

        /// <summary>Reads one HTTP request and answers it; false when the client has closed.</summary>
        private bool ServeRequest(Stream stream)
        {
            var head = new StringBuilder();
            int b;
            while (!head.ToString().EndsWith("\r\n\r\n"))
            {
                if ((b = stream.ReadByte()) < 0)
                    return false;
                head.Append((char)b);
            }
            var lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            var headers = lines.Skip(1).Select(l => l.Split(new[] { ':' }, 2)).ToDictionary(p => p[0].Trim().ToLowerInvariant(), p => p.Length > 1 ? p[1].Trim() : "");
            // This stub reads a body only by Content-Length, unlike an HTTP/1.1 server, which must
            // also take a chunked body; a chunked request gets a zero-length body here, which
            // XDocument.Parse rejects, so Serve logs the error and drops the connection.
            var body = new byte[headers.ContainsKey("content-length") ? int.Parse(headers["content-length"]) : 0];
            for (int read = 0; read < body.Length; )
            {
                int n = stream.Read(body, read, body.Length - read);
                if (n <= 0)
                    return false;
                read += n;
            }

            string authorization;
            // The header must equal "Basic " plus the credentials character for character, so a
            // scheme written as "basic" gets 401 in this stub, unlike HTTP Basic authentication,
            // where the scheme name is case-insensitive.
            if (!headers.TryGetValue("authorization", out authorization) || authorization != _authorization)
            {
                Write(stream, "401 Unauthorized", "WWW-Authenticate: Basic realm=\"smslink\"\r\n", "");
                return true;
            }

            XElement call = XDocument.Parse(Encoding.UTF8.GetString(body)).Root.Element(Soap + "Body").Elements().First();
            XElement answer;
            try
            {
                answer = Answer(call);
            }
            catch (ArgumentException e)
            {
                Write(stream, "500 Internal Server Error", "", Envelope(new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Client"),
                    new XElement("faultstring", e.Message),
                    new XElement("detail", new XElement("FaultDetail",
                        new XElement("id", 1), new XElement("type", 1), new XElement("userfault", 1),
                        new XElement("error", e.Message), new XElement("detail", call.Name.LocalName))))));
                return true;
            }
            Write(stream, "200 OK", "", Envelope(answer));
            return true;
        }

        private XElement Answer(XElement call)
        {
            lock (_sent)
            {
                switch (call.Name.LocalName)
                {
                    case "sendMessageBase64":
                        var linkmessage = XDocument.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(Value(call, "message")))).Root;
                        // The answers are written with an end tag, which the client reads as an empty
                        // list where there are no messages or receipts (an empty tag, as null).
                        var response = new XElement(SmsLink + "sendMessageBase64Response", "");
                        foreach (var data in linkmessage.Descendants().Where(e => e.Name.LocalName == "messagedata"))
                        {
                            var sent = new SentMessage
                            {
                                OutgoingId = (uint)_nextOutgoingId++,
                                RemoteId = (string)data.Attribute("id"),
                                Sender = Value(data, "sender"),
                                Receiver = Value(data, "receiver"),
                                Text = Value(data, "message"),
                            };
                            if (string.IsNullOrEmpty(sent.Receiver))
                                throw new ArgumentException("The message has no receiver.");
                            _sent.Add(sent);
                            Console.WriteLine("SMSLink gateway: took message " + sent.OutgoingId + " for " + sent.Receiver + ".");
                            response.Add(new XElement("message",
                                new XElement("receiver", sent.Receiver),
                                new XElement("message", sent.Text),
                                new XElement("sendTime", DateTime.Now.ToString("s")),
                                new XElement("messageheaderRemoteId", (string)linkmessage.Attribute("id")),
                                new XElement("messagedataRemoteId", sent.RemoteId),
                                new XElement("receiver-tax-class", 0),
                                new XElement("sender-price", 0),
                                new XElement("smsdaemonId", 1),
                                new XElement("smslinkUserId", 1),
                                new XElement("smsOutgoingId", sent.OutgoingId)));
                        }
                        return response;
                    case "getNewReceipts":
                        var receipts = new XElement(SmsLink + "getNewReceiptsResponse", "");
                        foreach (var s in _sent.Where(s => !s.Accepted))
                        {
                            receipts.Add(new XElement("status",
                                new XElement("remoteMessageId", s.RemoteId),
                                new XElement("smsOutgoingId", s.OutgoingId),
                                new XElement("status", "statusOk"),
                                new XElement("time", DateTime.Now.ToString("s"))));
                            Console.WriteLine("SMSLink gateway: sent receipt statusOk for message " + s.OutgoingId + " to " + s.Receiver + ".");
                        }
                        return receipts;
                    case "acceptReceipt":
                        uint id = uint.Parse(Value(call, "smsOutgoingId"));
                        foreach (var s in _sent.Where(s => s.OutgoingId == id))
                            s.Accepted = true;
                        return new XElement(SmsLink + "acceptReceiptResponse");
                    case "getUserInfo":
                        return new XElement(SmsLink + "getUserInfoResponse", new XElement("userInfo", new XElement("userId", 1)));
                    default:
                        throw new ArgumentException("Unknown operation " + call.Name.LocalName + ".");
                }
            }
        }

        private static string Value(XElement parent, string localName)
        {
            var e = parent.Elements().FirstOrDefault(c => c.Name.LocalName == localName);
            return e == null ? null : e.Value;
        }

        private static string Envelope(XElement content)
        {
            return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", content)).ToString(SaveOptions.DisableFormatting);
        }

        private static void Write(Stream stream, string status, string headers, string body)
        {
            byte[] content = Encoding.UTF8.GetBytes(body);
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/xml; charset=utf-8\r\n" + headers + "Content-Length: " + content.Length + "\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(content, 0, content.Length);
            stream.Flush();
        }
    }
}
