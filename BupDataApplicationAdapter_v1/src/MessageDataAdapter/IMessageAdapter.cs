/*
 * Declares read-only access to a message's subject, sender, recipient, patient and
 * copy-destination data; identifiers that may be absent are nullable Id values.
 */
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.BupDataApplicationAdapter_v1.MessageDataAdapter
{
    public interface IMessageAdapter
    {
        string Subject { get; }

        string SenderPersonName { get; }

        string SenderInstitutionName { get; }

        string RecipientPersonName { get; }

        Id? RecipientPersonId { get; }

        Id? RecipientInstitutionId { get; }

        string RecipientInstitutionName { get; }

        Id? RecipientDepartmentId { get; }

        string PatientName { get; }

        Id? PatientId { get; }

        /// <summary>
        /// A list, because each copy destination can contribute several department identifiers.
        /// </summary>
        List<Id> CopyDestRecipientId { get; }
    }
}
