/*
 * Declares the common read surface that IHenvisning11Handler, ILabsvarHandler and
 * ILabsvar_v14Handler all inherit. It adds patient identity, conversation references, the message
 * date and sender and receiver identity to ICompleteMessage.
 */
using System;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces
{
    public interface IKithMessage : ICompleteMessage
    {
        DateTime? DateOfBirth { get; }
        string Personnummer { get; }
        string Fodselsnummer { get; }

        string RefToParent { get; }
        string RefToConversation { get; }
        DateTime MessageDate { get; }
    
        void SenderTopOrg(out string name, out string id, out string typeId);
        void SenderOrgAndDept(out string nameOrg, out string nameDept);
        void SenderPerson(out string name, out string id, out string typeId);

        void ReceiverTopOrg(out string name, out string id, out string typeId);
        void ReceiverOrgAndDeptWithHER(out string nameOrg, out string nameDept, out string idDept);
        void ReceiverPerson(out string name, out string id, out string typeId);

        /// <summary>
        /// Patient returns a bool alongside the name and a nullable birthDate.
        /// </summary>
        bool Patient(out string name, out DateTime? birthDate);

        void SenderIds(out OrgInst inst);
        /// <summary>
        /// RecipientIds returns one OrgInst separately from a List of the others.
        /// </summary>
        void RecipientIds(out OrgInst inst, out List<OrgInst> others);
    }
}
