/*
 * Default IMessageAdapter whose constructor reads the header fields of an IKithMessage once:
 * message type, patient number, and receiver and sender person and organisation. The properties
 * return these stored values. Properties for resolved domain data return null and are virtual, so
 * adapters such as EpikriseAdapter override them. MessageDataFactory uses this class directly for
 * message types that have no adapter of their own.
 */
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.MessageDataAdapter
{
    public class MessageAdapterBase : IMessageAdapter
    {
        private readonly Id _recipientInstId;
        private readonly string _recipientInstName;
        private readonly Id? _recipientPersonId;
        private readonly string _recipientPersonName;
        private readonly Id? _senderInstId;
        private readonly string _senderInstName;
        private readonly string _senderPersonName;
        private readonly Id? _patientId;
        /// <summary>
        /// s backs Subject and starts as "Mottatt melding". Both it and MessageType can be changed
        /// after construction.
        /// </summary>
        protected string s;
        protected MessageType _messageType;

        public MessageAdapterBase(IKithMessage message)
        {
            _messageType = message.MessageType;
            // A null Fodselsnummer leaves PatientId empty; any other value is tagged with type
            // "FNR".
            _patientId = message.Fodselsnummer == null ? (Id?)null : new Id(message.Fodselsnummer, "FNR");
            message.ReceiverPerson(out _recipientPersonName, out var recPersIdValue,
                out var recPersIdType);
            // The recipient person id is set only when its value is non-null. Both institution ids
            // are always built, so RecipientInstitutionId and SenderInstitutionId always HasValue
            // even when their fields are null.
            _recipientPersonId = recPersIdValue == null ? (Id?)null : new Id(recPersIdValue, recPersIdType);
            message.ReceiverTopOrg(out _recipientInstName, out var recInstIdValue, out var recInstIdType);
            _recipientInstId = new Id(recInstIdValue, recInstIdType);
            message.SenderPerson(out _senderPersonName, out var sPersIdValue, out var sPersIdType);
            message.SenderTopOrg(out _senderInstName, out var sInstIdValue, out var sInstIdType);
            _senderInstId = new Id(sInstIdValue, sInstIdType);
            s = "Mottatt melding";
        }

        public virtual string PatientName => null;

        public virtual Id? PatientId => _patientId;

        /// <summary>
        /// A new empty list is returned on each read, so any items added to it are lost.
        /// </summary>
        public virtual List<Id> CopyDestRecipientId => new List<Id>();

        public virtual string Subject
        {
            get { return s; }
            set { s = value; }
        }

        public virtual string RecipientPersonName => _recipientPersonName;

        public virtual Id? RecipientInstitutionId => _recipientInstId;

        public virtual string RecipientInstitutionName => _recipientInstName;

        public virtual Id? RecipientDepartmentId => null;

        public virtual string SenderPersonName => _senderPersonName;

        public virtual Id? SenderInstitutionId => _senderInstId;

        public virtual string SenderInstitutionName => _senderInstName;

        public virtual Id? RecipientPersonId => _recipientPersonId;

        public virtual Person Person => null;

        public virtual Instans Instans => null;

        public virtual string AnsattId => null;

        public virtual JournaltypeInstans JournaltypeInstans => null;

        public virtual Barn Barn => null;

        public virtual string Avvik => null;

        public virtual IList<MessageLog> MessageLog => null;

        public virtual MessageType MessageType
        {
            get { return _messageType; }
            set { _messageType = value; }
        }
    }
}
