/*
 * Defines the XmlSerializer data classes for booking message bodies: resources with their
 * schedules of offered appointments, reservations and cancellations of a booked slot, withdrawals
 * of offered slots, and the receipts returned for each. Element and attribute names come from the
 * Xml attributes, so renaming a C# property leaves the XML unchanged, but changing an ElementName
 * changes the wire format. Optional values use the ShouldSerialize{Property} convention.
 * XmlSerializer calls that method before it writes a member, so nulls and empty ids are left out
 * rather than written as empty elements. Constructors create the lists in advance so callers can
 * Add without null checks, and the receipt classes offer Status and Detail shortcuts over a nested
 * StatusInfo.
 */
using System;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.Booking
{
    /// <summary>
    /// Address is written as an attribute on the additionalinfo element, while the other fields are
    /// child elements.
    /// </summary>
    public class Additionalinfo
    {
        [XmlAttribute(AttributeName="address")]
        public String Address { get; set; }

        [XmlElement(ElementName = "zipcode")]
        public String Zipcode { get; set; }

        [XmlElement(ElementName = "city")]
        public String City { get; set; }

        [XmlElement(ElementName = "henv_doctor")]
        public String HenvDoctor { get; set; }

        [XmlElement(ElementName = "refnr")]
        public String Refnr { get; set; }

        [XmlElement(ElementName = "customer_number")]
        public String Customernumber { get; set; }
    }

    public class Bookee
    {
        
        [XmlAttribute(AttributeName="id")]
        public String BookeeId {get;set;}
        /// <summary>
        /// XmlSerializer calls this before writing BookeeId, so a null or empty id leaves the id
        /// attribute out entirely.
        /// </summary>
        public bool ShouldSerializeBookeeId()
        {
            return !string.IsNullOrEmpty(BookeeId);
        }

        [XmlElement(ElementName = "firstname")]
        public String Firstname { get; set; }

        [XmlElement(ElementName = "lastname")]
        public String Lastname { get; set; }

        [XmlElement(ElementName = "ssn")]
        public String SSN { get; set; }

        [XmlElement(ElementName = "cellphone")]
        public String Cellphone { get; set; }

        [XmlElement(ElementName = "additionalinfo")]
        public Additionalinfo Additionalinfo { get; set; }
    }

    /// <summary>
    /// Each reservedappointmentreceipt element maps to one list entry, with no wrapper element. The
    /// list starts empty, so a receipt with no entries writes none of these elements.
    /// </summary>
    public class CancellationReceipt
    {
        public CancellationReceipt()
        {
            ReservedAppointmentReceipts = new List<ReservedAppointmentReceipt>();
        }

        [XmlElement(ElementName="resourceid")]
        public String ResourceId { get; set; }

        [XmlElement(ElementName = "reservedappointmentreceipt")]
        public List<ReservedAppointmentReceipt> ReservedAppointmentReceipts { get; set; }
        
    }

    /// <summary>
    /// Unlike CancellationReceipt, a reservation receipt carries one reservedappointmentreceipt
    /// rather than a list.
    /// </summary>
    public class ReservationReceipt
    {
        [XmlElement(ElementName="resourceid")]
        public String ResourceId { get; set; }

        [XmlElement(ElementName = "reservedappointmentreceipt")]
        public ReservedAppointmentReceipt ReservedAppointmentReceipt { get; set; }
    }

    /// <summary>
    /// Groups offered appointments withdrawn for one resource; each list item is written as its own
    /// appointment element directly under this element.
    /// </summary>
    public class Withdrawals
    {
        public Withdrawals()
        {
            Appointments = new List<Appointment>();
        }

        [XmlElement(ElementName="resourceid")]
        public String ResourceId { get; set; }

        [XmlElement(ElementName = "appointment")]
        public List<Appointment> Appointments { get; set; }
    }

    public class Detail
    {
        [XmlElement(ElementName="detailcode")]
        public String Code { get; set; }

        [XmlElement(ElementName = "detailtext")]
        public String Text { get; set; }
    }

    public class Info
    {
        [XmlElement(ElementName="description")]
        public String InfoText { get; set; }
    }

    public class Reservation
    {
        [XmlElement(ElementName = "resourceid")]
        public String ResourceId { get; set; }

        [XmlElement(ElementName = "reservedappointment")]
        public ReservedAppointment ReservedAppointment { get; set; }

        [XmlElement(ElementName = "bookee")]
        public Bookee Bookee { get; set; }

        [XmlElement(ElementName = "info")]
        public Info Info { get; set; }
    }

    /// <summary>
    /// Used by FenrerelBookingCancellation under the reservations element, where each entry becomes
    /// one reservation element.
    /// </summary>
    public class ReservationList
    {
        public ReservationList()
        {
            Reservations = new List<Reservation>();
        }

        [XmlElement(ElementName = "reservation")]
        public List<Reservation> Reservations { get; set; }
    }

    /// <summary>
    /// Start and End are non-nullable DateTime, so they are always written; an unset value appears
    /// as DateTime.MinValue.
    /// </summary>
    public class ReservedAppointment
    {
        [XmlElement(ElementName="start")]
        public DateTime Start { get; set; }

        [XmlElement(ElementName="end")]
        public DateTime End { get; set; }

        [XmlElement(ElementName="serviceid")]
        public String ServiceId { get; set; }
    }

    public class ReservedAppointmentReceipt
    {
        [XmlElement(ElementName = "reservedappointment")]
        public ReservedAppointment ReservedAppointment { get; set; }

        [XmlElement(ElementName = "bookee")]
        public Bookee Bookee { get; set; }

        [XmlElement(ElementName = "statusinfo")]
        public StatusInfo StatusInfo { get; set; }

        /// <summary>
        /// Shortcut over StatusInfo: reading never throws and reports Fail when no statusinfo
        /// element is present, and writing creates the StatusInfo when needed. XmlIgnore keeps the
        /// status from being written twice, since it already appears inside statusinfo.
        /// </summary>
        [XmlIgnore]
        public StatusInfoEnum Status
        {
            get
            {
                if (StatusInfo == null)
                {
                    return StatusInfoEnum.Fail;
                }

                return StatusInfo.Status;
            }
            set
            {
                if (StatusInfo == null)
                {
                    StatusInfo = new StatusInfo();
                }
                StatusInfo.Status = value;
            }
        }

        /// <summary>
        /// Reads and writes StatusInfo.Detail.Text. The getter returns null if either level is
        /// missing, and the setter creates both levels and leaves the detail code alone. For
        /// example, setting Detail to "x" on a new receipt creates a StatusInfo with Status at the
        /// enum default and a Detail whose Text is "x".
        /// </summary>
        [XmlIgnore]
        public string Detail
        {
            get
            {
                if (StatusInfo == null || StatusInfo.Detail == null)
                {
                    return null;
                }
                return StatusInfo.Detail.Text;
            }
            set
            {
                if (StatusInfo == null)
                {
                    StatusInfo = new StatusInfo();
                }
                if (StatusInfo.Detail == null)
                {
                    StatusInfo.Detail = new Detail();
                }
                StatusInfo.Detail.Text = value;
            }
        }
    }

    /// <summary>
    /// Because of these defaults, a bare appointment serializes with capacity 1 and a services list
    /// holding the single id consult (see ServiceList).
    /// </summary>
    public  class Appointment
    {
        public Appointment()
        {
            ServiceList = new ServiceList();
            Capacity = 1;
        }

        [XmlElement(ElementName="start")]
        public DateTime Start { get; set; }

        [XmlElement(ElementName="end")]
        public DateTime End { get; set; }

        [XmlElement(ElementName="validuntil")]
        public DateTime? ValidUntil { get; set; }

        /// <summary>
        /// The validuntil element is written only when a value has been set; a null leaves it out.
        /// </summary>
        public bool ShouldSerializeValidUntil()
        {
            return ValidUntil.HasValue;
        }

        [XmlElement(ElementName = "capacity")]
        public int Capacity { get; set; }

        [XmlElement(ElementName = "services")]
        public ServiceList ServiceList { get; set; }
    }

    public class AppointmentReceipt 
    {
        public AppointmentReceipt()
        {
            StatusInfo = new List<StatusInfo>();
        }

        [XmlElement(ElementName = "appointment")]
        public Appointment Appointment { get; set; }

        [XmlElement(ElementName = "statusinfo")]
        public List<StatusInfo> StatusInfo { get; set; }

        /// <summary>
        /// Only the first StatusInfo entry is read or written; any later entries stay in the list
        /// but are ignored here. With a null or empty list the getter reports Fail, and the setter
        /// adds a first entry before assigning.
        /// </summary>
        [XmlIgnore]
        public StatusInfoEnum Status
        {
            get
            {
                if (StatusInfo == null || StatusInfo.Count == 0)
                {
                    return StatusInfoEnum.Fail;
                }

                return StatusInfo[0].Status;
            }
            set
            {
                if (StatusInfo == null)
                {
                    StatusInfo = new List<StatusInfo>();
                }

                if (StatusInfo.Count == 0)
                {
                    StatusInfo.Add(new StatusInfo());
                }

                StatusInfo[0].Status = value;
            }
        }
    }

    public class ExportReceipt
    {
        public ExportReceipt()
        {
            AppointmentReceipts = new List<AppointmentReceipt>();
        }

        [XmlElement(ElementName = "resourceid")]
        public String ResourceId { get; set; }

        [XmlElement(ElementName = "appointmentreceipt")]
        public List<AppointmentReceipt> AppointmentReceipts { get; set; }
    }

    /// <summary>
    /// Holds every kind of receipt: ReservationReceipt is one optional element and the others
    /// repeat. A null ReservationReceipt is not written, because XmlSerializer omits null members
    /// unless IsNullable is set.
    /// </summary>
    public class Receipts
    {
        public Receipts()
        {
            ExportReceipts = new List<ExportReceipt>();
            WithdrawalReceipts = new List<WithdrawalReceipt>();
            CancellationReceipts = new List<CancellationReceipt>();
        }

        [XmlElement(ElementName = "reservationreceipt")]
        public ReservationReceipt ReservationReceipt { get; set; }

        [XmlElement(ElementName = "exportreceipt")]
        public List<ExportReceipt> ExportReceipts { get; set; }

        [XmlElement(ElementName = "withdrawalreceipt")]
        public List<WithdrawalReceipt> WithdrawalReceipts { get; set; }

        [XmlElement(ElementName = "cancellationreceipt")]
        public List<CancellationReceipt> CancellationReceipts { get; set; }
    }

    public class Resource
    {
        [XmlAttribute(AttributeName="id")]
        public String ResourceId { get; set; }

        [XmlElement(ElementName="firstname")]
        public String Firstname { get; set; }

        [XmlElement(ElementName="lastname")]
        public String Lastname { get; set; }

        [XmlElement(ElementName = "description")]
        public String Description { get; set; }

        [XmlElement(ElementName = "cancelationlimit")]
        public int? Cancellationlimit { get; set; }

        /// <summary>
        /// The cancelationlimit element is written only when a limit is set.
        /// </summary>
        public bool ShouldSerializeCancellationlimit()
        {
            return Cancellationlimit.HasValue;
        }
    }

    /// <summary>
    /// Written as one resource element followed by one appointment element per list entry.
    /// </summary>
    public class Schedule
    {
        public Schedule()
        {
            Appointments = new List<Appointment>();
        }

        [XmlElement("resource")]
        public Resource Resource { get; set; }
        
        [XmlElement("appointment")]
        public List<Appointment> Appointments { get; set; }
    }

    /// <summary>
    /// Status is a value type, so it is always written, even when never set; Detail is left out
    /// when null.
    /// </summary>
    public class StatusInfo
    {
        [XmlElement(ElementName="status")]
        public StatusInfoEnum Status { get; set; }

        [XmlElement(ElementName="detail")]
        public Detail Detail { get; set; }
    }

    public class WithdrawalReceipt
    {
        public WithdrawalReceipt()
        {
            AppointmentReceipts = new List<AppointmentReceipt>();
        }

        /// <summary>
        /// IsNullable=false leaves a null ResourceId out of the XML instead of writing it as
        /// xsi:nil.
        /// </summary>
        [XmlElement(ElementName="resourceid", IsNullable=false)]
        public String ResourceId { get; set; }

        [XmlElement(ElementName = "appointmentreceipt", IsNullable = false)]
        public List<AppointmentReceipt> AppointmentReceipts { get; set; }
    }

    /// <summary>
    /// Holds the service ids of an appointment, written as repeated id elements inside services. A
    /// new instance starts with one consult id from the field initializer. The setter accepts any
    /// list, including null.
    /// </summary>
    public class ServiceList
    {
        [XmlElement(ElementName="id")]
        public List<String> ServiceIds 
        {
            // Each read normalises the stored list in place: null becomes an empty list, and every
            // consult except the last one is removed, while other ids keep their order. Example:
            // [consult, x, consult] is scanned from index 2, which keeps that consult, skips x,
            // then removes index 0, returning [x, consult]. Because the list itself is changed,
            // any other holder of the same reference sees the removals.
            get
            {
                if (_serviceIds == null)
                {
                    _serviceIds = new List<String>();
                }

                bool foundFirstConsult = false;
                for (int i = _serviceIds.Count - 1; i >= 0; i--)  // Must iterate backwards because any removal of an item will mess up the iterator we are in...
                {
                    if (_serviceIds[i] == "consult")
                    {
                        if (foundFirstConsult)
                        {
                            _serviceIds.RemoveAt(i);
                        }
                        else
                        {
                            foundFirstConsult = true;
                        }
                    }
                }
                return _serviceIds;
            }
            set
            {
                _serviceIds = value;
            }
        }
        private List<string> _serviceIds = new List<string>() { "consult"};        
    }

    /// <summary>
    /// Each Withdrawals group is written as one withdrawal element.
    /// </summary>
    public class WithdrawalsList
    {
        public WithdrawalsList()
        {
            Withdrawals = new List<Withdrawals>();
        }

        [XmlElement(ElementName="withdrawal")]
        public List<Withdrawals> Withdrawals { get; set; }
    }    

    public class WrapperAppointment
    {
    }    
}
