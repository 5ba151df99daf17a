/*
 * Gives a read-only view of one message: its subject, its sender, recipient and patient names, and
 * their identifiers. Identifiers are nullable Id values, so each can be absent. Person, Instans,
 * AnsattId, JournaltypeInstans, Barn, Avvik and MessageLog have the same types as the results of
 * IHsProAdapterHelper.HandleMessage and its Avvik and MesageLog members.
 */
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.MessageDataAdapter {
    public interface IMessageAdapter {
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
        /// Unlike the single ids, copy recipients come as a list of non-nullable Id values.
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
