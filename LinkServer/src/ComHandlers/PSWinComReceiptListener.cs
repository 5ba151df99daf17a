/*
 * Listens on TCP ports for SMS delivery receipts and writes their status into the database.
 * AddListener creates one listener per port, each owning a server socket that starts listening
 * when it is constructed, and ReleaseListeners stops them all. Incoming connections arrive through
 * a static ConnectionReceived event that is subscribed once. The handler serializes connections
 * with a lock, opens a business layer on the stored connection string, parses the receipts and
 * updates each message status in its own transaction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Transactions;
using PSWinCom.Gateway.Client;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;

namespace Galbemex.Samhandling.Link.LinkServer.ComHandlers
{
    public class PSWinComReceiptListener
    {
        /// <summary>
        /// Listeners keyed by port; a second AddListener for the same port returns the existing
        /// listener and ignores its connection string.
        /// </summary>
        private static readonly Dictionary<int, PSWinComReceiptListener> _listeners = new Dictionary<int, PSWinComReceiptListener>();
        private readonly PSWinCom.Gateway.Client.ServerSocket _socket;
        private static readonly object _lockObject = new object();

        /// <summary>
        /// Set by the first constructor only; later listeners share that event subscription and
        /// connection string, whatever string they were given.
        /// </summary>
        private static bool initialized = false;
        private static string m_connectionString = null;

        public static PSWinComReceiptListener AddListener(string connectionString, int port)
        {
            if (!_listeners.ContainsKey(port))
            {
                var psWinComReceiptListener = new PSWinComReceiptListener(connectionString, port);

                _listeners.Add(port, psWinComReceiptListener);
            }

            return _listeners[port];
        }

        /// <summary>
        /// Stops each socket and empties the registry. Initialized stays true, so the event
        /// subscription and the stored connection string carry over to listeners added later.
        /// </summary>
        public static void ReleaseListeners()
        {
            foreach (KeyValuePair<int, PSWinComReceiptListener> pair in _listeners)
            {
                pair.Value._socket.StopListening();
            }

            _listeners.Clear();
        }

        private PSWinComReceiptListener(string connectionString, int port)
        {
            _socket = new PSWinCom.Gateway.Client.ServerSocket();
            _socket.Port = port;

            if (!initialized)
            {
                // The event is static, so subscribing once per listener would run the handler once
                // per listener for every connection; the flag limits it to one subscription.
                ServerSocket.ConnectionReceived += ServerSocket_ConnectionReceived;

                m_connectionString = connectionString;

                initialized = true;
            }

            _socket.StartListening();
        }

        private static void ServerSocket_ConnectionReceived(Stream inStream, Stream outStream)
        {
            try
            {
                // Only one connection is handled at a time, and each gets its own business layer,
                // disposed when the connection is done.
                lock (_lockObject)
                {
                    using (IBusinessLayer _backend = new BusinessLayer(m_connectionString))
                    {
                        ServerSocket_ConnectionReceivedImpl(_backend, inStream, outStream);
                    }
                }
            }

            catch (Exception e)
            {
                // Failures outside the per-receipt loop, such as opening the business layer, are
                // logged here and not rethrown.
                Log.Error("Got exception before entering the main PSWinCom receipt loop.", e);
            }
        }

        private static void ServerSocket_ConnectionReceivedImpl(IBusinessServer _backend, Stream inStream, Stream outStream)
        {
            Log.Info("Received connection on PSWinCom receipt socket.");

            SMSClient client = new SMSClient();

            // Reads the gateway data from inStream and fills DeliveryReports, keyed by an int id.
            client.HandleIncomingMessages(inStream, outStream);

            Log.Info(string.Format("Successfully parsed data, received ({0}) receipts.", client.DeliveryReports.Count));

            foreach (int id in client.DeliveryReports.Keys)
            {
                try
                {
                    DeliveryReport delivery = client.DeliveryReports[id];

                    // One transaction per receipt: a failure rolls back only that receipt, and the
                    // loop continues with the next one.
                    using (TransactionScope scope = _backend.TX())
                    {
                        Log.Info(string.Format("Will update receipt. Sender number ({0}), receiver number ({1}), state ({2}), delivered time ({3}), reference ({4}).",
                            delivery.SenderNumber, delivery.ReceiverNumber, delivery.State, DateTimeHelper.ToISO8601(delivery.DeliveredDate), delivery.Reference));

                        // False means no stored message matched the reference; the scope is
                        // completed in both branches.
                        if (_backend.updateSMSPsMessageStatus(
                            delivery.Reference,
                            GetEnumFromStatus(delivery.State),
                            delivery.State,
                            delivery.DeliveredDate))
                        {
                            Log.Info("Successfully registered receipt.");
                        }

                        else
                        {
                            Log.Warn(string.Format(
                                "No message with a reference number corresponding to reference ({0}) was found. Discarding receipt.", delivery.Reference));
                        }

                        scope.Complete();
                    }
                }

                catch (Exception e)
                {
                    Log.Error("Got exception while processing PSWinCom receipts.", e);
                }
            }
        }

        /// <summary>
        /// Maps gateway state codes to the SMS status enum, ignoring case by lowering first.
        /// Example: "DELIVRD" becomes "delivrd" and maps to Recieved. "barredt" and "zerobal" both
        /// give DenyReceive, and any unlisted code gives Unknown.
        /// </summary>
        internal static Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.enumSMSStatus GetEnumFromStatus(string state)
        {
            switch (state.ToLower())
            {
                case "delivrd":
                    return Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.enumSMSStatus.Recieved;

                case "expired":
                    return Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.enumSMSStatus.Expired;

                case "barredt":
                case "zerobal":
                    return Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.enumSMSStatus.DenyReceive;

                case "barredc":
                    return Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.enumSMSStatus.InvalidFormat;

                case "barred":
                    return Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.enumSMSStatus.Denied;

                default:
                    return Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.enumSMSStatus.Unknown;
            }
        }
    }
}
