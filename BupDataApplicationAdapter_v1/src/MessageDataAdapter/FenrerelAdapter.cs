/*
 * Reads a fenrerel message handler once, in the constructor, into read-only fields exposed as
 * properties. The recipient department id is the receiver's department name typed "FENREREL". The
 * subject is read only for body type "general". The sender person name is the fixed
 * "FenreRelServer" only for "user-request-reply". With any other body type both stay null. A
 * patient id is added only when the handler is the concrete FenrerelHandler and has a date of
 * birth.
 */
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.BupDataApplicationAdapter_v1.MessageDataAdapter
{
    class FenrerelAdapter
    {
        /// <summary>
        /// Not nullable, so RecipientDepartmentId always has a value, even when the department name
        /// is null.
        /// </summary>
        private readonly Id _recipientDepartmentId;
        private readonly string _patientName;

        private readonly string _subject;
        private readonly Id? _patientId;
        private readonly string _senderPersonName;

        public FenrerelAdapter(IFenrerelHandler fenrerel)
        {
            fenrerel.GetReceiver(out string DeptName, out string DeptCoID, out string DeptHeadID, out string Place, out string ReceiverName, out string ReceiverID);
            // The department name is used as the id value, with type "FENREREL".
            _recipientDepartmentId = new Id(DeptName, "FENREREL");

            fenrerel.GetSender(out string SenderName, out string SenderID, out _, out _, out _, out _);

            fenrerel.GetBodyType(out string XmlNs, out string Type);
            // Ordinal, case-sensitive comparison. A null Type matches neither branch.
            if ("general".Equals(Type))
            {
                fenrerel.GetMessageRequestBody(out _subject, out string BodyText);
            }
            else if ("user-request-reply".Equals(Type))
            {
                _senderPersonName = "FenreRelServer";
            }

            // A patient id is set only for the concrete FenrerelHandler with a date of birth. It
            // is built from that date and Personnummer and typed "FNR".
            if (fenrerel is FenrerelHandler msgHandler)
            {
                if (msgHandler.DateOfBirth != null)
                {
                    string fodselsnr = Converter.ToFodselsnummer(msgHandler.DateOfBirth.Value, msgHandler.Personnummer);
                    _patientId = new Id(fodselsnr, "FNR");
                }
            }
        }

        public string PatientName
        {
            get { return _patientName; }
        }

        public string Subject
        {
            get { return _subject; }
        }

        /// <summary>
        /// The struct is wrapped into Id?, so this never returns null.
        /// </summary>
        public Id? RecipientDepartmentId
        {
            get 
            { 
                return _recipientDepartmentId; 
            }
        }

        public Id? PatientId
        {
            get { return _patientId; }
        }

        public string SenderPersonName
        {
            get { return _senderPersonName; }
        }
    }
}
