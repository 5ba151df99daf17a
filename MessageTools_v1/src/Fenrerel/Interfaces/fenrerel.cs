using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.Interfaces
{
    /// <summary>
    /// Defines the interface for an object that can be used for handling messages.
    /// </summary>
    public interface IFenrerelHandler : ICompleteMessage, IMessage
    {
        /// <summary>
        /// Steps out one level from the current position in the MeldingUtveksling element.
        /// If the current position is the root element, then you are positioned out of the	
        /// document after calling this method and you can no longer use any of
        /// the Get or Set methods.
        /// </summary>
        void StepOut();
       
        /// <summary>
        /// Target eval element so that Set methods set the message header.
        /// and Get methods return information for this eval.
        /// </summary>
        void TargetRoot();

        /// <summary>
        /// Target signatur element so that Set methods set the message header.
        /// and Get methods return information for this eval.
        /// </summary>
        void TargetBody();

        /// <summary>
        /// Target signatur element so that Set methods set the message header.
        /// and Get methods return information for this eval.
        /// </summary>
        void TargetUser();

        /// <summary>
        /// Target signatur element so that Set methods set the message header.
        /// and Get methods return information for this eval.
        /// </summary>
        bool TargetRegarding();

        /// <summary>
        /// Reads the message identifier at the current target position. Both out parameters of the
        /// header getters are always assigned, as C# requires of out parameters, so callers get a
        /// value even when an element is absent.
        /// </summary>
        void GetMessageId(out string message_id);
        /// <summary>
        /// Returns the send time and date as two separate strings. The other overload returns them
        /// as a single nullable timestamp.
        /// </summary>
        void GetHeader(out string senttime, out string sentdate);
        /// <summary>
        /// Nullable so that a header without a usable time can be reported as null instead of a
        /// default DateTime.
        /// </summary>
        void GetHeader(out System.Nullable<DateTime> timestamp);
        /// <summary>
        /// Sender and receiver share the same six fields in the same order, so values read from one
        /// can be passed straight to the other setter when building a reply.
        /// </summary>
        void GetSender(out string id, out string lastname, out string firstname, out string cellphone, out string dob, out string role);
        void GetReceiver(out string id, out string lastname, out string firstname, out string cellphone, out string dob, out string role);
        /// <summary>
        /// Regarding carries no id or cellphone, unlike sender and receiver, so only four values
        /// come back.
        /// </summary>
        void GetRegarding(out string lastname, out string firstname, out string dob, out string role);
        /// <summary>
        /// Reads the body's type id and type name. These tell the caller which body getter applies
        /// to the message.
        /// </summary>
        void GetBodyType(out string typeid, out string type);
        /// <summary>
        /// Nine values in a fixed order. Swapping two string arguments compiles silently, so keep
        /// callers aligned with this order.
        /// </summary>
        void GetUserRequestBody(out string firstname, out string lastname, out string cellphone, out string phone, out string email, out string address, out string zip, out string dob, out string role);
        /// <summary>
        /// The reply body adds an id to the requested person's details. The request body has no id.
        /// </summary>
        void GetUserRequestReplyBody(out string id, out string firstname, out string lastname, out string dob, out string role);
        void GetMessageRequestBody(out string subject, out string message);
        void SetMessageId(string message_id);
        /// <summary>
        /// The string pair and the DateTime overload both write the same header. Use one per
        /// message.
        /// </summary>
        void SetHeader(string senttime, string sentdate);
        void SetHeader(DateTime timestamp);
        /// <summary>
        /// The setters mirror the getters parameter for parameter, so a read-then-write round trip
        /// keeps field order.
        /// </summary>
        void SetSender(string id, string lastname, string firstname, string cellphone, string dob, string role);
        void SetReceiver(string id, string lastname, string firstname, string cellphone, string dob, string role);
        void SetRegarding(string lastname, string firstname, string dob, string role);
        void SetBodyType(string typeid, string type);
        void SetUserRequestBody(string firstname, string lastname, string cellphone, string phone, string email, string address, string zip, string dob, string role);
        void SetUserRequestReplyBody(string id, string firstname, string lastname, string dob, string role);
        void SetMessageRequestBody(string subject, string message);
        /// <summary>
        /// Has no matching getter on this interface. Only the message body setter has a paired
        /// reader.
        /// </summary>
        void SetSmsRequestBody(string cellphone, string message, string smssender);
    }
}

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel
{
    /// <summary>
    /// Message kinds. The plain members take implicit values 0 to 6. The booking members start at
    /// 100 and run 100 to 104. SMS and SMSReceipt are fixed at 7 and 8, directly after
    /// UserCreateReply (6), so the two numeric ranges never collide.
    /// </summary>
    public enum FenrerelMessageType
    {
        Unknown,
        General,
        AppointmentRequest,
        PrescriptionRequest,
        ReportRequest,
        UserCreateRequest,
        UserCreateReply,
        /// <summary>
        /// XmlEnum gives the text written to and read from XML. Renaming the C# member does not
        /// change the wire value, but changing Name does.
        /// </summary>
        [System.Xml.Serialization.XmlEnum(Name = "schedules-export")] BookingExport = 100,
        /// <summary>
        /// Implicitly 101, one more than BookingExport.
        /// </summary>
        [System.Xml.Serialization.XmlEnum(Name = "receipt")] BookingReceipt,
        [System.Xml.Serialization.XmlEnum(Name = "reservation")] BookingReservation,
        [System.Xml.Serialization.XmlEnum(Name = "withdrawal-request")] BookingWithdrawal,
        /// <summary>
        /// Implicitly 104. Adding a member after this one would take 105.
        /// </summary>
        [System.Xml.Serialization.XmlEnum(Name = "cancellation")] BookingCancellation,
        /// <summary>
        /// Explicit value. Removing it would make SMS follow BookingCancellation and become 105.
        /// </summary>
        SMS = 7,
        SMSReceipt = 8
    }

    /// <summary>
    /// Receipt kinds. Unknown is 0, so a default-initialised field reads as Unknown.
    /// </summary>
    public enum FenrerelBookingReceiptType
    {
        Unknown,
        ReservationReceipt,
        ExportReceipt,
        WithdrawalReceipt,
        CancellationReceipt
    }

    /// <summary>
    /// Delivered is 0, so an unset status field defaults to Delivered rather than Failed.
    /// </summary>
    public enum FenrerelSMSReceiptStatus
    {
        Delivered,
        Failed
    }
}

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.Booking
{
    /// <summary>
    /// In XML the values are the lowercase strings "ok" and "fail". Other spellings do not map to
    /// these members when deserialised.
    /// </summary>
    public enum StatusInfoEnum
    {
        [System.Xml.Serialization.XmlEnum(Name = "ok")]Ok,
        [System.Xml.Serialization.XmlEnum(Name = "fail")]Fail
    }
}

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.XmlClasses
{
    /// <summary>
    /// Implemented by XML classes that own a Regarding element.
    /// </summary>
    internal interface IRegardingParent
    {
        /// <summary>
        /// XmlIgnore keeps the serializer from emitting this property through the interface. Any
        /// XML mapping has to come from the implementing class.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        Regarding Regarding
        {
            get;
            set;
        }
    }
}
