/*
 * Builds and reads back a reservation booking message holding a list of reservations. Each
 * reservation links a resource id, a bookee with patient details, a reserved time span and
 * free-text info. CreateReservation appends one filled reservation from flat arguments, and
 * GetReservation flattens the first reservation back into out parameters and reports whether it
 * could. Both methods take their values in the same order, so each value written by one comes back
 * in the same position from the other.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.Booking;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel
{
    [Serializable]
    [XmlRoot(ElementName = "bookingmessage")]
    public class FenrerelBookingReservation : FenrerelBookingMessage
    {
        public override FenrerelMessageType FenrerelMessageType
        {
            get { return FenrerelMessageType.BookingReservation; }
        }

        #region Constructors

        public FenrerelBookingReservation()
        {
            this.ReservationList = new ReservationList();
        }

        #endregion

        #region Properties

        [XmlElement(ElementName = "reservations")]
        public ReservationList ReservationList { get; set; }

        #endregion

        #region Public Methods

        public void CreateReservation(string resourceId, DateTime start, DateTime end, string patientFirstname, string patientLastname, string patientSSN, string patientCellphone, string patientDescription)
        {
            // Each level is created on demand, so a message whose list or inner Reservations list
            // was set to null still accepts a new entry; repeated calls append rather than
            // replace.
            if (ReservationList == null) ReservationList = new ReservationList();
            if (ReservationList.Reservations == null) ReservationList.Reservations = new List<Reservation>();
            Reservation reservation = new Reservation();
            ReservationList.Reservations.Add(reservation);
            reservation.ResourceId = resourceId;
            reservation.Bookee = new Bookee();
            reservation.Bookee.Firstname = patientFirstname;
            reservation.Bookee.Lastname = patientLastname;
            reservation.Bookee.SSN = patientSSN;
            reservation.Bookee.Cellphone = patientCellphone;
            reservation.ReservedAppointment = new ReservedAppointment();
            reservation.ReservedAppointment.Start = start;
            reservation.ReservedAppointment.End = end;
            // ServiceId is always the fixed "consult". No argument sets it and GetReservation does
            // not return it, so it plays no part in a Create/Get round trip.
            reservation.ReservedAppointment.ServiceId = "consult";
            reservation.Info = new Info();
            reservation.Info.InfoText = patientDescription;
        }

        public bool GetReservation(out string resourceId, out DateTime start, out DateTime end, out string patientFirstname, out string patientLastname, out string patientSSN, out string patientCellphone, out string patientDescription)
        {
            // Bookee and ReservedAppointment must be present because they are dereferenced below.
            // Info is not required: it gets its own null check, so a missing info element yields a
            // null description instead of false.
            if (ReservationList == null || ReservationList.Reservations == null || ReservationList.Reservations.Count == 0 || ReservationList.Reservations[0].Bookee == null || ReservationList.Reservations[0].ReservedAppointment == null)
            {
                resourceId = null;
                // On failure start and end are left at default DateTime rather than any marker
                // value, so callers must check the returned bool.
                start = new DateTime();
                end = new DateTime();
                patientFirstname = null;
                patientLastname = null;
                patientSSN = null;
                patientCellphone = null;
                patientDescription = null;
                return false;
            }

            // Only the first reservation is read, and any added by further CreateReservation calls
            // are ignored here.
            Reservation reservation = ReservationList.Reservations[0];
            resourceId = reservation.ResourceId;
            start = reservation.ReservedAppointment.Start;
            end = reservation.ReservedAppointment.End;
            patientFirstname = reservation.Bookee.Firstname;
            patientLastname = reservation.Bookee.Lastname;
            patientSSN = reservation.Bookee.SSN;
            patientCellphone = reservation.Bookee.Cellphone;
            patientDescription = reservation.Info != null ? reservation.Info.InfoText : null;

            return true;
        }

        #endregion
    }
}
