namespace Galbemex.Unique.Common.Modules.SMS_v1.Airtouch.Listener
{
    using SMSBLClasses;
    using WSClient;

    /// <summary>
    /// Notifies that a delivery receipt has been received
    /// </summary>
    /// <param name="dn">The received delivery notification</param>
    public delegate void ReceiptReceivedHandler(DeliveryNotification dn);
}
