/*
 * Receives delivery notifications through AirtouchListener on one or more ports and records each
 * delivery state on the matching stored SMS message. AddListener opens at most one
 * AirtouchListener per port. The first listener created hooks the static ReceiptReceived event and
 * fixes the connection string for all later ones. Each notification is handled under a
 * process-wide lock with a new BusinessLayer inside a transaction, and errors are logged instead
 * of thrown. ReleaseListeners closes every listener and empties the registry.
 */
using System;
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Modules.SMS_v1.Airtouch;
using Galbemex.Unique.Common.Modules.SMS_v1.Airtouch.Listener;
using Galbemex.Unique.Common.Modules.SMS_v1.Airtouch.WSClient;
using CommonTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.ComHandlers
{
    public class AirtouchReceiptListener
    {
        private readonly AirtouchListener _listener;
        /// <summary>
        /// Set by the first constructor call and never reset, so the event subscription and
        /// connection string from the first listener remain even after ReleaseListeners.
        /// </summary>
        private static bool _initialized;
        private static string _connectionString;
        private static readonly object _lockObject = new object();
        private static readonly Dictionary<int, AirtouchReceiptListener> _listeners = new Dictionary<int, AirtouchReceiptListener>();

        private AirtouchReceiptListener(string connectionString, int port)
        {
            _listener = new AirtouchListener(port);

            if (!_initialized)
            {
                _connectionString = connectionString;
                AirtouchListener.ReceiptReceived += ReceiptListener_ReceiptReceived;
                _initialized = true;
            }
        }

        private static void ReceiptListener_ReceiptReceived(DeliveryNotification dn)
        {
            try
            {
                // The lock makes receipts from different ports be written one at a time, each with
                // its own BusinessLayer that is disposed afterwards.
                lock (_lockObject)
                {
                    using (var backend = new BusinessLayer(_connectionString))
                    {
                        ReceiptListener_ReceiptReceivedImpl(backend, dn);
                    }
                }
            }
            catch (Exception e)
            {
                // This outer handler catches failures in creating or disposing the BusinessLayer,
                // which the catch in the inner method does not cover.
                CommonTools_v1.Log.Error("Got exception before Airtouch receipt could be processed by Link.", e);
            }
        }

        /// <summary>
        /// Stores the delivery state on the message whose reference is the notification's message
        /// id, as PSWinCom receipts are; exceptions are caught and logged so one bad receipt does
        /// not stop later ones.
        /// </summary>
        private static void ReceiptListener_ReceiptReceivedImpl(IBusinessLayer backend, DeliveryNotification dn)
        {
            CommonTools_v1.Log.Info("Received delivery notification from Airtouch.");
            try
            {
                using (var txScope = backend.TX())
                {

                    CommonTools_v1.Log.Info(string.Format("Will update receipt. Receiver number ({0}), state ({1}), delivered time ({2}), reference ({3}).",dn.DestinationAddress, dn.StatusText, dn.OperatorTimeStamp, dn.MessageId ));

                    // The status text is mapped to an enum through
                    // PSWinComReceiptListener.GetEnumFromStatus, and the update returns false when
                    // no message has this message id as its reference.
                    if (backend.updateSMSPsMessageStatus(dn.MessageId, PSWinComReceiptListener.GetEnumFromStatus(dn.StatusText), dn.StatusText, dn.OperatorTimeStamp))
                    {
                        CommonTools_v1.Log.Info("Successfully registered receipt.");
                    }
                    else
                    {
                        CommonTools_v1.Log.Warn(string.Format("No message with a reference number corresponding to reference ({0}) was found. Discarding receipt.", dn.MessageId));
                    }

                    // Complete is reached whether or not a matching message was found, so a
                    // discarded receipt still ends the transaction normally.
                    txScope.Complete();
                }
            }
            catch (Exception e)
            {
                CommonTools_v1.Log.Error("Got exception while processing Airtouch receipts.", e);
            }
        }

        public static AirtouchReceiptListener AddListener(string connectionString, int port)
        {
            // A second call for the same port returns the existing listener and ignores the
            // connection string passed in.
            if (!_listeners.ContainsKey(port))
            {
                var listener = new AirtouchReceiptListener(connectionString, port);
                _listeners.Add(port, listener);

            }

            return _listeners[port];
        }

        public static void ReleaseListeners()
        {
            foreach (var kv in _listeners)
            {
                 kv.Value._listener.Close();
            }

            _listeners.Clear();
        }
    }
}
