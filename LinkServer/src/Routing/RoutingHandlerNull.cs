using System;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.Routing
{
    /// <summary>
    /// Class holding methods for handling null-routing of messages
    /// </summary>
    public class RoutingHandlerNull : RoutingHandler, IRoutingHandler
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="routing">The routing object to use in this class</param>
        public RoutingHandlerNull(ULrouting routing) : base(enumRoutingType.Null, routing)
        {
        }

        /// <summary>
        /// This class will always throw Exception upon call
        /// </summary>
        /// <param name="message"></param>
        /// <param name="backend"></param>
        /// <param name="log"></param>
        /// <exception cref="System.Exception">Always</exception>
        /// <returns>Always throws an exception</returns>
        public ULroutingNode FindIntegrationNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            // Throwing instead of returning null keeps the message from falling through to a
            // default node, so it is stopped.
            throw new Exception("RoutingHandlerNull reached while trying to find integration endpoints. Message was stopped.");
        }

        /// <summary>
        /// This class will always throw Exception upon call
        /// </summary>
        /// <param name="message"></param>
        /// <param name="backend"></param>
        /// <param name="log"></param>
        /// <exception cref="System.Exception">Always</exception>
        /// <returns>Always throws an exception</returns>
        public ULroutingNode FindSenderNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            // Same text as the integration lookup, so the log cannot tell which lookup reached
            // this handler.
            throw new Exception("RoutingHandlerNull reached while trying to find integration endpoints. Message was stopped.");
        }

        /// <summary>
        /// This class will always throw Exception upon call
        /// </summary>
        /// <param name="message"></param>
        /// <param name="backend"></param>
        /// <param name="log"></param>
        /// <exception cref="System.Exception">Always</exception>
        /// <returns>Always throws an exception</returns>
        public ULroutingNode FindReceiverNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            throw new Exception("RoutingHandlerNull reached while trying to find integration endpoints. Message was stopped.");
        }
    }
}
