/*
 * Builds and reads back a withdrawal booking message that lists, per resource id, the appointments
 * to withdraw. CreateWithdrawals appends one entry with the given resource id and appointment
 * list. GetWithdrawals returns the first entry's values and reports whether an entry with
 * appointments was found.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.Booking;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel
{
    /// <summary>
    /// Withdrawal message serialized under the shared "bookingmessage" root; the type is told apart
    /// only by the withdrawals element and the FenrerelMessageType override.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "bookingmessage")]
    public class FenrerelBookingWithdrawal : FenrerelBookingMessage
    {
        public override FenrerelMessageType FenrerelMessageType
        {
            get { return FenrerelMessageType.BookingWithdrawal; }
        }

        #region Constructors

        public FenrerelBookingWithdrawal()
        {
            this.WithdrawalsList = new WithdrawalsList();
        }

        #endregion

        #region Properties

        [XmlElement(ElementName = "withdrawals")]
        public WithdrawalsList WithdrawalsList { get; set; }

        #endregion

        #region Public Methods

        public void CreateWithdrawals(string resourceId, List<Appointment> appointments)
        {
            // Each level is created on demand, so a message whose WithdrawalsList or inner
            // Withdrawals list is null still accepts an entry; repeated calls append further
            // entries.
            if (WithdrawalsList == null) WithdrawalsList = new WithdrawalsList();
            if (WithdrawalsList.Withdrawals == null) WithdrawalsList.Withdrawals = new List<Withdrawals>();
            Withdrawals withdrawals = new Withdrawals();
            WithdrawalsList.Withdrawals.Add(withdrawals);
            withdrawals.ResourceId = resourceId;
            withdrawals.Appointments = appointments;
        }

        public bool GetWithdrawals(out string resourceId, out List<Appointment> appointments)
        {
            // The export and reservation readers accept an entry without appointments, but this
            // one does not: a null or empty Appointments list counts as failure. A withdrawal
            // created with no appointments therefore reads back as false with a null resource id.
            if (WithdrawalsList == null || WithdrawalsList.Withdrawals == null || WithdrawalsList.Withdrawals.Count == 0 || WithdrawalsList.Withdrawals[0].Appointments == null || WithdrawalsList.Withdrawals[0].Appointments.Count == 0)
            {
                resourceId = null;
                appointments = null;
                return false;
            }

            // Only the first entry is read, and later ones are ignored.
            resourceId = WithdrawalsList.Withdrawals[0].ResourceId;
            appointments = WithdrawalsList.Withdrawals[0].Appointments;

            return true;
        }

        #endregion
    }
}
