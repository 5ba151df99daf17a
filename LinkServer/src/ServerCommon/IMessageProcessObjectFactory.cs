/*
 * Extends the business factory contract so it can also create process factories.
 */
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCommon {
    public interface IMessageProcessObjectFactory : IBusinessFactory {
        IProcessFactory CreateProcessFactory();
    }
}
