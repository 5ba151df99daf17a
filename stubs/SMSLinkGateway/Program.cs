// Stand-in program for the SMSLink SMS gateway: see Gateway.cs.
// Usage: mono SMSLinkGateway.exe [port [username password]]; it answers on https://localhost:port
// until Enter is pressed (with no input, until it is stopped).
using System;
using System.IO;

namespace SMSLinkGateway
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5700;
            string username = args.Length > 2 ? args[1] : "link";
            string password = args.Length > 2 ? args[2] : "link";
            string certificate = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "localhost.pfx");
            using (var gateway = new Gateway(port, username, password, certificate))
            {
                Console.WriteLine("SMSLink gateway stand-in on https://localhost:" + gateway.Port + " (user " + username + "). Enter stops it.");
                if (Console.ReadLine() == null)
                {
                    System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
                }
            }
        }
    }
}
