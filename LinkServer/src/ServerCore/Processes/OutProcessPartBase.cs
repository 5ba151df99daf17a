/*
 * Base for processing stages that act on a message on its way out. Each message goes either to a
 * partner handler or to an integration handler, and the destination is logged first.
 */
using System;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.Enveloping;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore.Processes
{
    public abstract class OutProcessPartBase : ProcessBase
    {
        protected OutProcessPartBase(enumProcessStage processStage, IMessageLeaf messageLeaf, IBusinessLayer backend, LogOutputStringBuilder.Wrapper log)
            : base(processStage, messageLeaf, backend, log)
        {
        }

        /// <summary>
        /// Partners are logged by name and integrations by their id, formatted as "Integration id
        /// (n)". DestinationIntegration.Integration must therefore be set whenever the message is
        /// not bound for a partner.
        /// </summary>
        protected override void CallCorrectHandler()
        {
            if (IsOutgoingToPartner())
                HandleMessageToPartnerInternal(DestinationPartner.Partner.Name);
            else
                HandleMessageToIntegrationInternal(string.Format("Integration id ({0})", DestinationIntegration.Integration.IntegrationId));
        }

        protected abstract void HandleMessageToPartner();
        protected abstract void HandleMessageToIntegration();

        private void HandleMessageToPartnerInternal(String partnerName)
        {
            log.Log.Info(string.Format("Message id ({0}) bound for partner ({1}).", Message.MessageId, partnerName));

            HandleMessageToPartner();
        }

        private void HandleMessageToIntegrationInternal(String integrationName)
        {
            log.Log.Info(string.Format("Message id ({0}) bound for integration ({1}).", Message.MessageId, integrationName));

            HandleMessageToIntegration();
        }
    }
}
