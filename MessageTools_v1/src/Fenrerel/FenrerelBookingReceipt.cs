/*
 * Models a booking receipt message that XmlSerializer maps to a "bookingmessage" root holding a
 * list of "receipts" elements. Each Create method appends a new Receipts entry that holds one
 * receipt kind: reservation, export, cancellation or withdrawal. Each Get method, and the receipt
 * type property, reads only the first entry, Receipts[0]. A sender normally makes one Create call,
 * and a receiver checks FenrerelBookingReceiptType and then calls the matching Get, which returns
 * false with default outputs when the expected nested path is missing. The Receipts list is the
 * only shared state: the constructor creates it empty and every Create method recreates it if it
 * is null.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.Booking;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel
{
    /// <summary>
    /// Receipt message carrying one of four receipt kinds; the kind is inferred from which child of
    /// the first Receipts entry is populated.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "bookingmessage")]
    public class FenrerelBookingReceipt : FenrerelBookingMessage
    {
        /// <summary>
        /// Always reports BookingReceipt whatever the contents, unlike FenrerelBookingReceiptType,
        /// which inspects Receipts.
        /// </summary>
        public override FenrerelMessageType FenrerelMessageType
        {
            get { return FenrerelMessageType.BookingReceipt; }
        }

        #region Constructors

        public FenrerelBookingReceipt()
        {
            // Starts empty so that Count and Add work on a new instance; XmlSerializer also needs
            // this parameterless constructor to create the object before it reads the "receipts"
            // elements.
            this.Receipts = new List<Receipts>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Each item is written as its own "receipts" element, so the list can hold several, but
        /// every reader in this class looks only at index 0.
        /// </summary>
        [XmlElement(ElementName = "receipts")]
        public List<Receipts> Receipts { get; set; }

        /// <summary>
        /// XmlIgnore keeps this computed, read-only value out of the XML, since it is derived
        /// entirely from Receipts.
        /// </summary>
        [XmlIgnore]
        public FenrerelBookingReceiptType FenrerelBookingReceiptType
        {
            // Throws when Receipts is null, which can happen after deserialization or assignment,
            // unlike the Get methods that check for null.
            get
            {
                // A freshly constructed receipt has zero entries and so reports Unknown.
                if (Receipts.Count == 0) return FenrerelBookingReceiptType.Unknown;

                // Order matters: a reservation receipt counts when merely present, while the other
                // kinds need a non-empty list, so an entry with several kinds set reports the
                // first match here.
                if (Receipts[0].ReservationReceipt != null) return FenrerelBookingReceiptType.ReservationReceipt;
                // An entry whose ExportReceipts is a non-null but empty list falls through to the
                // next check. This test does not look at the inner AppointmentReceipts, so it can
                // report ExportReceipt while GetExportReceipts still returns false.
                if (Receipts[0].ExportReceipts != null && Receipts[0].ExportReceipts.Count > 0) return FenrerelBookingReceiptType.ExportReceipt;
                // This only checks the list level; GetCancellationReceipt additionally requires
                // Bookee, ReservedAppointment and StatusInfo on the first inner item.
                if (Receipts[0].CancellationReceipts != null && Receipts[0].CancellationReceipts.Count > 0) return FenrerelBookingReceiptType.CancellationReceipt;
                // Withdrawal is tested last, so it is reported only when no earlier kind matched
                // on the first entry.
                if (Receipts[0].WithdrawalReceipts != null && Receipts[0].WithdrawalReceipts.Count > 0) return FenrerelBookingReceiptType.WithdrawalReceipt;

                // Unknown
                return FenrerelBookingReceiptType.Unknown;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Unlike the other Create methods, this adds the entry after filling it. ServiceId is
        /// fixed to "consult". Status is written to ReservedAppointmentReceipt.Status, which creates
        /// its StatusInfo.
        /// </summary>
        public void CreateReservationReceipt(string resourceId, DateTime start, DateTime end, string patientFirstname, string patientLastname, string patientSSN, string patientCellphone, StatusInfoEnum status, string errorText)
        {
            // Recreating the list covers a message whose Receipts was set to null, so the Add at
            // the end does not throw.
            if (Receipts == null) Receipts = new List<Receipts>();

            // A new entry is made on every call; if the list already holds one, this entry lands
            // at index 1 or later and is never read by GetReservationReceipt or the type property.
            Receipts receipts = new Receipts();

            // Each level is built top-down because GetReservationReceipt rejects the receipt if
            // ReservationReceipt, ReservedAppointmentReceipt, Bookee or ReservedAppointment is
            // null.
            receipts.ReservationReceipt = new ReservationReceipt();
            receipts.ReservationReceipt.ResourceId = resourceId;
            receipts.ReservationReceipt.ReservedAppointmentReceipt = new ReservedAppointmentReceipt();
            receipts.ReservationReceipt.ReservedAppointmentReceipt.Bookee = new Bookee();
            receipts.ReservationReceipt.ReservedAppointmentReceipt.Bookee.Firstname = patientFirstname;
            receipts.ReservationReceipt.ReservedAppointmentReceipt.Bookee.Lastname = patientLastname;
            receipts.ReservationReceipt.ReservedAppointmentReceipt.Bookee.SSN = patientSSN;
            receipts.ReservationReceipt.ReservedAppointmentReceipt.Bookee.Cellphone = patientCellphone;
            receipts.ReservationReceipt.ReservedAppointmentReceipt.ReservedAppointment = new ReservedAppointment();
            receipts.ReservationReceipt.ReservedAppointmentReceipt.ReservedAppointment.Start = start;
            receipts.ReservationReceipt.ReservedAppointmentReceipt.ReservedAppointment.End = end;
            // ServiceId is not a parameter, and GetReservationReceipt does not return it.
            receipts.ReservationReceipt.ReservedAppointmentReceipt.ReservedAppointment.ServiceId = "consult";
            // GetReservationReceipt reads the value back through StatusInfo.Status, not through
            // this property.
            receipts.ReservationReceipt.ReservedAppointmentReceipt.Status = status;
            // errorText travels in Detail, and GetReservationReceipt returns Detail as its
            // errorText output.
            receipts.ReservationReceipt.ReservedAppointmentReceipt.Detail = errorText;

            // The entry is added only once it is fully filled, so if any step above throws, the
            // list stays unchanged.
            Receipts.Add(receipts);
        }

        /// <summary>
        /// Requires StatusInfo to be non-null, as CreateReservationReceipt leaves it. On failure
        /// status is Fail and the dates are DateTime.MinValue.
        /// </summary>
        public bool GetReservationReceipt(out string resourceId, out DateTime start, out DateTime end, out string patientFirstname, out string patientLastname, out string patientSSN, out string patientCellphone, out StatusInfoEnum status, out string errorText)
        {
            // The || chain short-circuits from left to right, so each deeper access runs only
            // after the levels above it are known to be non-null. ResourceId and Detail are not
            // checked and may still be null when the method returns true.
            if (Receipts == null || Receipts.Count == 0 || Receipts[0].ReservationReceipt == null || Receipts[0].ReservationReceipt.ReservedAppointmentReceipt == null || Receipts[0].ReservationReceipt.ReservedAppointmentReceipt.Bookee == null || Receipts[0].ReservationReceipt.ReservedAppointmentReceipt.ReservedAppointment == null || Receipts[0].ReservationReceipt.ReservedAppointmentReceipt.StatusInfo == null)
            {
                // C# requires every out parameter to be assigned before return, so the failure
                // path sets all of them.
                resourceId = null;
                start = new DateTime();
                end = new DateTime();
                patientFirstname = null;
                patientLastname = null;
                patientSSN = null;
                patientCellphone = null;
                status = StatusInfoEnum.Fail;
                errorText = null;
                return false;
            }

            ReservationReceipt reservationReceipt = Receipts[0].ReservationReceipt;
            resourceId = reservationReceipt.ResourceId;

            ReservedAppointmentReceipt reservedAppointmentReceipt = reservationReceipt.ReservedAppointmentReceipt;
            start = reservedAppointmentReceipt.ReservedAppointment.Start;
            end = reservedAppointmentReceipt.ReservedAppointment.End;
            patientFirstname = reservedAppointmentReceipt.Bookee.Firstname;
            patientLastname = reservedAppointmentReceipt.Bookee.Lastname;
            patientSSN = reservedAppointmentReceipt.Bookee.SSN;
            patientCellphone = reservedAppointmentReceipt.Bookee.Cellphone;
            // It is safe to dereference StatusInfo here because the guard above rejected a null
            // StatusInfo.
            status = reservedAppointmentReceipt.StatusInfo.Status;
            errorText = reservedAppointmentReceipt.Detail;

            return true;
        }

        /// <summary>
        /// Appends a new Receipts entry per call; only the first entry is ever read back. The list
        /// passed in is stored by reference.
        /// </summary>
        public void CreateExportReceipts(string resourceId, List<AppointmentReceipt> appointmentReceipts)
        {
            if (Receipts == null) Receipts = new List<Receipts>();

            Receipts receipts = new Receipts();
            // Unlike CreateReservationReceipt, the entry is added before it is filled; the list
            // holds the reference, so the assignments below still reach it.
            Receipts.Add(receipts);

            // Only one ExportReceipt is created per call, and GetExportReceipts reads only that
            // first one.
            receipts.ExportReceipts = new List<ExportReceipt>();

            ExportReceipt exportReceipt = new ExportReceipt();
            receipts.ExportReceipts.Add(exportReceipt);

            exportReceipt.ResourceId = resourceId;
            // A null or empty appointmentReceipts is stored as given, but GetExportReceipts then
            // returns false.
            exportReceipt.AppointmentReceipts = appointmentReceipts;
        }

        /// <summary>
        /// An export receipt with an empty appointment list counts as absent and returns false.
        /// </summary>
        public bool GetExportReceipts(out string resourceId, out List<AppointmentReceipt> appointmentReceipts)
        {
            // For example, CreateExportReceipts("r1", new List<AppointmentReceipt>()) on a fresh
            // message makes the type property report ExportReceipt, yet this check fails and both
            // outputs come back null.
            if (Receipts == null || Receipts.Count == 0 || Receipts[0].ExportReceipts == null || Receipts[0].ExportReceipts.Count == 0 || Receipts[0].ExportReceipts[0].AppointmentReceipts == null || Receipts[0].ExportReceipts[0].AppointmentReceipts.Count == 0)
            {
                resourceId = null;
                appointmentReceipts = null;
                return false;
            }

            resourceId = Receipts[0].ExportReceipts[0].ResourceId;
            // The caller gets the same list instance the message holds, so changes to it alter the
            // message.
            appointmentReceipts = Receipts[0].ExportReceipts[0].AppointmentReceipts;

            return true;
        }

        /// <summary>
        /// Builds one cancellation holding exactly one appointment receipt, with status placed in
        /// StatusInfo so GetCancellationReceipt accepts it.
        /// </summary>
        public void CreateCancellationReceipt(string resourceId, DateTime start, DateTime end, string patientFirstname, string patientLastname, string patientSSN, string patientCellphone, StatusInfoEnum status)
        {
            if (Receipts == null) Receipts = new List<Receipts>();

            // Like the export variant, this adds a new entry per call, and only Receipts[0] is
            // ever read back.
            Receipts receipts = new Receipts();
            Receipts.Add(receipts);

            receipts.CancellationReceipts = new List<CancellationReceipt>();

            CancellationReceipt cancellationReceipt = new CancellationReceipt();
            receipts.CancellationReceipts.Add(cancellationReceipt);

            cancellationReceipt.ResourceId = resourceId;
            // The list always holds exactly one item when built here.
            cancellationReceipt.ReservedAppointmentReceipts = new List<ReservedAppointmentReceipt>();

            ReservedAppointmentReceipt reservedAppointmentReceipt = new ReservedAppointmentReceipt();
            cancellationReceipt.ReservedAppointmentReceipts.Add(reservedAppointmentReceipt);
            reservedAppointmentReceipt.Bookee = new Bookee();
            reservedAppointmentReceipt.Bookee.Firstname = patientFirstname;
            reservedAppointmentReceipt.Bookee.Lastname = patientLastname;
            reservedAppointmentReceipt.Bookee.SSN = patientSSN;
            reservedAppointmentReceipt.Bookee.Cellphone = patientCellphone;
            reservedAppointmentReceipt.ReservedAppointment = new ReservedAppointment();
            reservedAppointmentReceipt.ReservedAppointment.Start = start;
            reservedAppointmentReceipt.ReservedAppointment.End = end;
            // As in the reservation receipt, ServiceId is fixed and is not returned by the
            // matching Get.
            reservedAppointmentReceipt.ReservedAppointment.ServiceId = "consult";
            // StatusInfo is created explicitly, so the StatusInfo check in GetCancellationReceipt
            // passes for receipts built here.
            reservedAppointmentReceipt.StatusInfo = new StatusInfo();
            reservedAppointmentReceipt.StatusInfo.Status = status;
        }

        /// <summary>
        /// Reads only the first appointment receipt of the first cancellation; any further ones are
        /// ignored. Failure returns Fail status and DateTime.MinValue dates.
        /// </summary>
        public bool GetCancellationReceipt(out string resourceId, out DateTime start, out DateTime end, out string patientFirstname, out string patientLastname, out string patientSSN, out string patientCellphone, out StatusInfoEnum status)
        {
            // Nine conditions walk the path to the first appointment receipt of the first
            // cancellation; any null or empty level makes the method return false.
            if (Receipts == null || Receipts.Count == 0 || Receipts[0].CancellationReceipts == null || Receipts[0].CancellationReceipts.Count == 0 || Receipts[0].CancellationReceipts[0].ReservedAppointmentReceipts == null || Receipts[0].CancellationReceipts[0].ReservedAppointmentReceipts.Count == 0 || Receipts[0].CancellationReceipts[0].ReservedAppointmentReceipts[0].Bookee == null || Receipts[0].CancellationReceipts[0].ReservedAppointmentReceipts[0].ReservedAppointment == null || Receipts[0].CancellationReceipts[0].ReservedAppointmentReceipts[0].StatusInfo == null)
            {
                resourceId = null;
                start = new DateTime();
                end = new DateTime();
                patientFirstname = null;
                patientLastname = null;
                patientSSN = null;
                patientCellphone = null;
                status = StatusInfoEnum.Fail;
                return false;
            }

            // ResourceId is taken from the cancellation itself, not from the appointment receipt.
            CancellationReceipt cancellationReceipt = Receipts[0].CancellationReceipts[0];

            resourceId = cancellationReceipt.ResourceId;

            // Index 0 only; for a list of three appointment receipts, the second and third are
            // never returned.
            ReservedAppointmentReceipt reservedAppointmentReceipt = cancellationReceipt.ReservedAppointmentReceipts[0];
            start = reservedAppointmentReceipt.ReservedAppointment.Start;
            end = reservedAppointmentReceipt.ReservedAppointment.End;
            patientFirstname = reservedAppointmentReceipt.Bookee.Firstname;
            patientLastname = reservedAppointmentReceipt.Bookee.Lastname;
            patientSSN = reservedAppointmentReceipt.Bookee.SSN;
            patientCellphone = reservedAppointmentReceipt.Bookee.Cellphone;
            // StatusInfo was verified as non-null in the guard above.
            status = reservedAppointmentReceipt.StatusInfo.Status;

            return true;
        }

        /// <summary>
        /// Same shape as CreateExportReceipts, but under the withdrawal element.
        /// </summary>
        public void CreateWithdrawalReceipts(string resourceId, List<AppointmentReceipt> appointmentReceipts)
        {
            // Recreating the list covers a Receipts property set to null before this call.
            if (Receipts == null) Receipts = new List<Receipts>();

            Receipts receipts = new Receipts();
            // As with the other Create methods, this appends, so on a message that already has an
            // entry the withdrawal lands at index 1 or later, where neither the type property nor
            // GetWithdrawalReceipts reads it.
            Receipts.Add(receipts);

            receipts.WithdrawalReceipts = new List<WithdrawalReceipt>();

            WithdrawalReceipt withdrawalReceipt = new WithdrawalReceipt();
            receipts.WithdrawalReceipts.Add(withdrawalReceipt);

            withdrawalReceipt.ResourceId = resourceId;
            // The caller's list is stored by reference, so later changes to it show up in the
            // message.
            withdrawalReceipt.AppointmentReceipts = appointmentReceipts;
        }

        /// <summary>
        /// An empty appointment receipt list is reported as no withdrawal receipt.
        /// </summary>
        public bool GetWithdrawalReceipts(out string resourceId, out List<AppointmentReceipt> appointmentReceipts)
        {
            // The same checks as GetExportReceipts apply, so a null or empty inner
            // AppointmentReceipts list returns false even when the type property reports
            // WithdrawalReceipt.
            if (Receipts == null || Receipts.Count == 0 || Receipts[0].WithdrawalReceipts == null || Receipts[0].WithdrawalReceipts.Count == 0 || Receipts[0].WithdrawalReceipts[0].AppointmentReceipts == null || Receipts[0].WithdrawalReceipts[0].AppointmentReceipts.Count == 0)
            {
                resourceId = null;
                appointmentReceipts = null;
                return false;
            }

            resourceId = Receipts[0].WithdrawalReceipts[0].ResourceId;
            // Returns the stored list itself, not a copy.
            appointmentReceipts = Receipts[0].WithdrawalReceipts[0].AppointmentReceipts;

            return true;
        }

        #endregion
    }
}
