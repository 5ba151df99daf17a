/*
 * Builds and reads back an export booking message that carries a from/to window and a list of
 * schedules, each pairing a resource with its appointments. CreateExport sets the window and
 * appends one schedule. GetExport returns the window and the contents of the first schedule, so a
 * message built with one CreateExport call comes back through GetExport with the same values.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.Booking;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel
{
    [Serializable]
    [XmlRoot(ElementName = "bookingmessage")]
    public class FenrerelBookingExport : FenrerelBookingMessage
    {
        public override FenrerelMessageType FenrerelMessageType
        {
            get { return FenrerelMessageType.BookingExport; }
        }

        #region Constructors

        public FenrerelBookingExport()
        {
            // Starting with an empty list lets CreateExport append straight away; the null check
            // there still covers a list set to null through the public setter.
            this.Schedules = new List<Schedule>();
        }

        #endregion

        #region Properties

        [XmlElement(ElementName = "from")]
        public DateTime From { get; set; }

        [XmlElement(ElementName = "to")]
        public DateTime To { get; set; }

        [XmlElement(ElementName = "schedule")]
        public List<Schedule> Schedules { get; set; }

        #endregion

        #region Public Methods

        public void CreateExport(DateTime from, DateTime to, Resource resource, List<Appointment> appointments)
        {
            if (Schedules == null)
                Schedules = new List<Schedule>();

            // Each call overwrites From and To but adds another schedule, so after two calls the
            // window is the second call's and Schedules holds two entries.
            From = from;
            To = to;

            Schedule schedule = new Schedule();
            Schedules.Add(schedule);
            schedule.Resource = resource;
            schedule.Appointments = appointments;
        }

        public bool GetExport(out DateTime from, out DateTime to, out Booking.Resource resource, out List<Appointment> appointments)
        {
            // On a null or empty list the dates come back as default DateTime and the method
            // returns false. A non-empty list returns true even when the first schedule's Resource
            // or Appointments is null.
            if (Schedules == null || Schedules.Count == 0)
            {
                from = new DateTime();
                to = new DateTime();
                resource = null;
                appointments = null;
                return false;
            }

            from = From;
            to = To;
            resource = Schedules[0].Resource;
            appointments = Schedules[0].Appointments;

            return true;
        }

        #endregion
    }
}
