using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore
{
    /// <summary>
    /// Makes the objects the message processor works with: business layers and message inserters
    /// from the service's business factory, and a copy of the process factory for each user.
    /// </summary>
    public class ServerMessageProcessObjectFactory : IMessageProcessObjectFactory
    {
        private readonly IProcessFactory _processFactory;
        private readonly IBusinessFactory _businessFactory;

        public ServerMessageProcessObjectFactory(IProcessFactory processFactory, IBusinessFactory businessFactory)
        {
            _processFactory = processFactory;
            _businessFactory = businessFactory;
        }

        public IBusinessLayer CreateBusinessLayer()
        {
            return _businessFactory.CreateBusinessLayer();
        }

        public IMessageInserter CreateMessageInserter()
        {
            return _businessFactory.CreateMessageInserter();
        }

        public IProcessFactory CreateProcessFactory()
        {
            return _processFactory.Clone();
        }
    }
}
