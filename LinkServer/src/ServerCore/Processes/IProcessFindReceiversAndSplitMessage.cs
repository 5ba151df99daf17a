/*
 * Extends the message wrapper with endpoint lookup, where GetEndpoints takes an ident tree, an
 * endpoint type and a findSender flag and returns a list of routing endpoints.
 */
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.Routing;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore.Processes {
    public interface IProcessFindReceiversAndSplitMessage
        : IMessageLeafWrapper {
        List<ULroutingEndpoint> GetEndpoints(ULIdentTree identTree,
                                                    enumEndpointType endpointType,
                                                    bool findSender);
    }
}
