/*
 * Default message adapter and base for the specific ones. Its constructor reads the recipient
 * person, recipient top organisation, sender person and sender top organisation from any KITH
 * message. Properties are virtual. Patient, subject and department return null here and are
 * overridden by subclasses that can read them. MessageDataFactory returns this class itself when
 * no specific adapter matches the message type.
 */
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.BupDataApplicationAdapter_v1.MessageDataAdapter
{
    internal class MessageAdapterBase : IMessageAdapter
    {
        private readonly string _recipientPersonName;
        /// <summary>
        /// Not nullable, so RecipientInstitutionId always has a value, even when the message gave
        /// null id fields.
        /// </summary>
        private readonly Id _recipientInstId;
        private readonly Id? _recipientPersonId;
        private readonly string _recipientInstName;
        private readonly string _senderInstName;
        private readonly string _senderPersonName;

        public MessageAdapterBase(IKithMessage message)
        {
            string name;
            string idValue;
            string idType;
            // The same three locals are reused for each party. Each value is copied into a field
            // before the next call overwrites it.
            message.ReceiverPerson(out name, out idValue, out idType);
            _recipientPersonName = name;
            // Built whatever the message returned, so RecipientPersonId is never null, though its
            // fields may be.
            _recipientPersonId = new Id(idValue, idType);

            message.ReceiverTopOrg(out name, out idValue, out idType);
            _recipientInstName = name;
            _recipientInstId = new Id(idValue, idType);

            message.SenderPerson(out name, out idValue, out idType);
            _senderPersonName = name;
            message.SenderTopOrg(out name, out idValue, out idType);
            _senderInstName = name;
        }

        public virtual string PatientName
        {
            get { return null; }
        }

        public virtual Id? PatientId
        {
            get { return null; }
        }

        public virtual List<Id> CopyDestRecipientId
        {
            // A fresh empty list on every read, so adding to it changes nothing stored.
            get { return new List<Id>(); }
        }

        public virtual string Subject
        {
            get { return null; }
        }

        public virtual string RecipientPersonName
        {
            get { return _recipientPersonName; }
        }

        public virtual Id? RecipientInstitutionId
        {
            get { return _recipientInstId; }
        }

        public virtual string RecipientInstitutionName
        {
            get { return _recipientInstName; }
        }

        public virtual Id? RecipientDepartmentId
        {
            get { return null; }
        }

        public virtual string SenderPersonName
        {
            get { return _senderPersonName; }
        }

        public virtual string SenderInstitutionName
        {
            get { return _senderInstName; }
        }

        public virtual Id? RecipientPersonId
        {
            get { return _recipientPersonId; }
        }
    }
}
