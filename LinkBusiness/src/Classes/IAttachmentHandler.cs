/*
 * Contract for reading the attachment status of an incoming message stream and for resolving the
 * ids of all its attachments. The message type is returned through out parameters.
 */
using System.IO;
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.DataAccess;
namespace Galbemex.Samhandling.Link.LinkBusiness.Classes {
    public interface IAttachmentHandler {
        MessageAttachmentInfo GetMessageAttachmentStatus(Stream messageStream, IMessageLeaf messageLeaf, out string messageType);
        bool GetMessageIdsForAllAttachments(IBusinessServer backend, MessageAttachmentInfo info, out List<int> attachmentIds, out string mainMessageType);
    }
}
