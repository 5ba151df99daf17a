/*
 * Copies patient, receiver and sender details out of an IKithMessage into read-only fields once,
 * in the constructor, and exposes them through IMessageAdapter properties. Properties for data
 * this class does not read from the message return null or an empty list. All of them are virtual,
 * so a derived adapter can supply other values.
 */
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.MessageDataAdapter
{
    internal class MessageAdapterBase : IMessageAdapter
    {
        /// <summary>
        /// Not nullable, but exposed as Id? through RecipientInstitutionId, which therefore always
        /// has a value.
        /// </summary>
        private readonly Id _recipientInstId;
        private readonly string _recipientInstName;
        private readonly Id? _recipientPersonId;
        private readonly string _recipientPersonName;
        private readonly Id? _senderInstId;
        private readonly string _senderInstName;
        private readonly string _senderPersonName;
        private readonly Id? _patientId;
        private readonly string _subject;
        private readonly MessageType _messageType;

        /// <summary>
        /// Each message call returns name, id and id type in that order, while Id takes id then
        /// type, so the values are reordered when each Id is built.
        /// </summary>
        public MessageAdapterBase(IKithMessage message)
        {
            _messageType = message.MessageType;
            // The patient id is always typed FNR and is built from whatever Fodselsnummer holds,
            // so PatientId always has a value.
            _patientId = new Id(message.Fodselsnummer, "FNR");
            //Legger inn info om mottaker
            string personidtype, personid, personname;
            message.ReceiverPerson(out personname, out personid, out personidtype);
            _recipientPersonId = new Id(personid, personidtype);
            _recipientPersonName = personname;
            string instype, instid, insname;
            message.ReceiverTopOrg(out insname, out instid, out instype);
            _recipientInstId = new Id(instid, instype);
            _recipientInstName = insname;
            // Legger inn info om avsender
            string sPersonid, sPersonidtype, sSpersonName;
            message.SenderPerson(out sSpersonName, out sPersonid, out sPersonidtype);
            string sInstype, sInstid, sInsname;
            message.SenderTopOrg(out sInsname, out sInstid, out sInstype);
            _senderInstId = new Id(sInstid, sInstype);
            _senderInstName = sInsname;
            _senderPersonName = sSpersonName;
            // The subject is the same fixed text for every message, whatever it contains.
            _subject = "Mottatt melding";
        }

        public virtual string PatientName
        {
            get { return null; }
        }

        public virtual Id? PatientId
        {
            get { return _patientId; }
        }

        /// <summary>
        /// Builds a new empty list on each read, so items a caller adds are not seen by later
        /// reads.
        /// </summary>
        public virtual List<Id> CopyDestRecipientId
        {
            get
            {
                return new List<Id>();
            }
        }

        public virtual string Subject
        {
            get { return _subject; }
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

        /// <summary>
        /// No department is taken from the message, so this is always null here.
        /// </summary>
        public virtual Id? RecipientDepartmentId
        {
            get { return null; }
        }

        public virtual string SenderPersonName
        {
            get { return _senderPersonName; }
        }

        public virtual Id? SenderInstitutionId
        {
            get { return _senderInstId; }
        }

        public virtual string SenderInstitutionName
        {
            get { return _senderInstName; }
        }

        public virtual Id? RecipientPersonId
        {
            get { return _recipientPersonId; }
        }

        /// <summary>
        /// These routing results default to null here, since nothing in this class fills them.
        /// </summary>
        public virtual Person Person
        {
            get { return null; }
        }

        public virtual Instans Instans
        {
            get { return null; }
        }

        public virtual string AnsattId
        {
            get{return null;}
        }

        public virtual JournaltypeInstans JournaltypeInstans
        {
            get { return null;}
        }

        public virtual Barn Barn
        {
            get{ return null;}
        }

        public virtual string Avvik
        {
            get{return null;}
        }

        public virtual IList<MessageLog> MessageLog
        {
            get{return null;}
        }

        public virtual MessageType MessageType
        {
            get { return _messageType; }
        }
    }
}
