// Stand-in program for the PSWinCom SMS gateway: see Gateway.cs.
// Usage: mono PSWinComGateway.exe [address [username password [receipt-host:port]]]; by default it
// answers on http://localhost:5720/ for user link/link and sends no receipts.
using System;

namespace PSWinComGateway
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : "http://localhost:5720/";
            string username = args.Length > 2 ? args[1] : "link";
            string password = args.Length > 2 ? args[2] : "link";
            string receipts = args.Length > 3 ? args[3] : null;
            using (new Gateway(address, username, password, receipts))
            {
                Console.WriteLine("PSWinCom gateway stand-in on " + address + " (user " + username + "). Enter stops it.");
                if (Console.ReadLine() == null)
                {
                    System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
                }
            }
        }
    }
}
