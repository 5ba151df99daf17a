// Stand-in for the PSWinCom SMS gateway, on loopback: it takes the XML sessions that the gateway
// client (stubs/PSWinComGatewayClient) posts over HTTP, checks the user, gives each message a
// reference, and, where a receipt was asked for and a receipt address given, sends a delivery report
// (DELIVRD) over TCP to the receipt listener. It sends no SMS.
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;

namespace PSWinComGateway
{
    public class Gateway : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _username;
        private readonly string _password;
        private readonly string _receiptAddress;
        private int _lastReference;

        /// <summary>How long after the send's answer the delivery reports go out.</summary>
        private static readonly TimeSpan ReceiptDelay = TimeSpan.FromSeconds(2);

        public Gateway(string address, string username, string password, string receiptAddress)
        {
            _username = username;
            _password = password;
            _receiptAddress = receiptAddress;
            _listener.Prefixes.Add(address);
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                XElement session = XElement.Load(context.Request.InputStream);
                bool loggedOn = (string)session.Element("CLIENT") == _username && (string)session.Element("PW") == _password;
                var reply = new XElement("SESSION", new XElement("LOGON", loggedOn ? "OK" : "FAIL"));
                var receipts = new XElement("MSGLST");
                if (!loggedOn)
                    reply.Add(new XElement("REASON", "Invalid username or password"));
                else
                {
                    var list = new XElement("MSGLST");
                    foreach (XElement msg in session.Descendants("MSG"))
                    {
                        string reference = Interlocked.Increment(ref _lastReference).ToString();
                        list.Add(new XElement("MSG", msg.Element("ID"), new XElement("STATUS", "OK"), new XElement("REF", reference)));
                        Console.WriteLine("PSWinCom gateway: took message " + reference + " for " + (string)msg.Element("RCV") + ".");
                        if ((string)msg.Element("RCPREQ") == "Y")
                            receipts.Add(new XElement("MSG", new XElement("ID", reference), new XElement("REF", reference), msg.Element("RCV"), msg.Element("SND"),
                                new XElement("STATE", "DELIVRD"), new XElement("DELIVERYTIME", DateTime.Now.ToString("yyyyMMddHHmmss"))));
                    }
                    reply.Add(list);
                }
                using (var output = context.Response.OutputStream)
                    reply.Save(output);
                if (_receiptAddress != null && receipts.HasElements)
                    ThreadPool.QueueUserWorkItem(_ => SendReceipts(receipts));
            }
        }

        /// <summary>
        /// Sends the delivery reports on one connection and reads the listener's acknowledgement, a
        /// short while after the send was answered: the client stores a message's reference only
        /// when the send returns, as a real gateway reports delivery only once the phone has it.
        /// </summary>
        private void SendReceipts(XElement receipts)
        {
            Thread.Sleep(ReceiptDelay);
            string[] hostPort = _receiptAddress.Split(':');
            try
            {
                using (var client = new TcpClient(hostPort[0], int.Parse(hostPort[1])))
                using (var stream = client.GetStream())
                {
                    receipts.Save(stream);
                    stream.Flush();
                    client.Client.Shutdown(SocketShutdown.Send);
                    XElement.Load(stream);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("PSWinCom gateway: delivery report not sent: " + e.Message);
                return;
            }
            foreach (XElement receipt in receipts.Elements("MSG"))
                Console.WriteLine("PSWinCom gateway: sent delivery report DELIVRD for message " + (string)receipt.Element("REF") + " to " + (string)receipt.Element("RCV") + ".");
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
