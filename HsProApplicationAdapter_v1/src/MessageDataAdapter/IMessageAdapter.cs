/*
 * Exposes read-only details of one message: sender, recipient and patient names and ids, copy
 * recipients and the message type. It also exposes Person, Instans, AnsattId, JournaltypeInstans
 * and Barn. These have the same types as the out parameters of IHsProAdapterHelper.HandleMessage,
 * alongside the matching Avvik and MessageLog.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.MessageDataAdapter
{
    using System.Collections.Generic;

    using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;

    public interface IMessageAdapter
    {
        string Subject { get; }

        string SenderPersonName { get; }

        Id? SenderInstitutionId { get; }

        string SenderInstitutionName { get; }

        string RecipientPersonName { get; }

        Id? RecipientPersonId { get; }

        Id? RecipientInstitutionId { get; }

        string RecipientInstitutionName { get; }

        Id? RecipientDepartmentId { get; }

        string PatientName { get; }

        Id? PatientId { get; }
        /// <summary>
        /// Holds zero or more copy recipients as a list, whereas the single ids above are each a
        /// nullable Id.
        /// </summary>
        List<Id> CopyDestRecipientId { get; }

        Person Person { get; }

        Instans Instans { get; }

        string AnsattId { get; }

        JournaltypeInstans JournaltypeInstans { get; }

        Barn Barn { get; }
        
        string Avvik { get; }

        IList<MessageLog> MessageLog { get; }

        MessageType MessageType { get; }
    }
}
