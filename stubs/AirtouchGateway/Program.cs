// Stand-in program for the Airtouch SMS web service: see Gateway.cs.
// Usage: mono AirtouchGateway.exe [address [username password [receipt-listener-address]]]; by
// default it answers on http://localhost:5710/ for user link/link and sends no receipts.
using System;

namespace AirtouchGateway
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : "http://localhost:5710/";
            string username = args.Length > 2 ? args[1] : "link";
            string password = args.Length > 2 ? args[2] : "link";
            string receipts = args.Length > 3 ? args[3] : null;
            using (new Gateway(address, username, password, receipts))
            {
                Console.WriteLine("Airtouch gateway stand-in on " + address + " (user " + username + "). Enter stops it.");
                if (Console.ReadLine() == null)
                {
                    System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
                }
            }
        }
    }
}
