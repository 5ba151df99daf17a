/*
 * Base for processing stages that act on a message as it comes in. Each message goes either to a
 * postbox handler or to an integration handler, depending on whether it came from a partner, and
 * the source endpoint name is logged before the subclass handler runs. It also builds the
 * enveloped form of the received stream for deenveloping, using the Wex form when EDI-Stor
 * envelope info is present and MIME otherwise. Finally, it decides whether routing may continue
 * under a default node when no other routing node matched.
 */
using System;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.Enveloping;
using Galbemex.Samhandling.Link.LinkServer.Routing.Exceptions;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore.Processes
{
    public abstract class InProcessPartBase : ProcessBase
    {
        protected InProcessPartBase(enumProcessStage processStage, IMessageLeaf messageLeaf, IBusinessLayer backend, LogOutputStringBuilder.Wrapper log)
            : base(processStage, messageLeaf, backend, log)
        {
        }

        /// <summary>
        /// Partner messages arrive through a postbox, so both branches pass
        /// SourceAdapterInfo.InputEndpointName; it is logged as a postbox name in one case and as
        /// an integration name in the other.
        /// </summary>
        protected override void CallCorrectHandler()
        {
            if (IsFromPartner())
                HandleMessageFromPostboxInternal(SourceAdapterInfo.InputEndpointName);
            else
                HandleMessageFromIntegrationInternal(SourceAdapterInfo.InputEndpointName);
        }

        protected abstract void HandleMessageFromPostbox();
        protected abstract void HandleMessageFromIntegration();

        private void HandleMessageFromIntegrationInternal(String integrationName)
        {
            log.Log.Info(string.Format("Message id ({0}) originated from integration ({1}).", Message.MessageId, integrationName));

            HandleMessageFromIntegration();
        }

        private void HandleMessageFromPostboxInternal(String postboxName)
        {
            log.Log.Info(string.Format("Message id ({0}) originated from postbox ({1}).", Message.MessageId, postboxName));

            HandleMessageFromPostbox();
        }

        /// <summary>
        /// Wraps a received stream together with its time. The Wex branch needs an FTP adapter, for
        /// the filename, and a destination org, for the recipient email, and throws if either is
        /// missing instead of building a partial Wex message. Without EDI-Stor envelope info the
        /// result is tagged as MIME, with no further checks.
        /// </summary>
        protected EnvelopedMessage GetEnvelopedMessage(System.IO.Stream message, DateTime receivedTime)
        {
            EnvelopedMessage ourMessage;

            if (SourceEnvelopeEdiStor != null && SourceEnvelopeEdiStor.EnvelopeEdiStor != null)
            {
                if (SourceAdapterInfo == null || SourceAdapterInfo.Adapter == null || SourceAdapterInfo.Adapter.AdapterFtp == null)
                    throw new Exception("Unable to created WexEnvelopedMessage object. SourceAdapterInfo.Adapter.AdapterFtp was null.");

                if (DestinationOrg == null || DestinationOrg.Org == null)
                    throw new Exception("Unable to created WexEnvelopedMessage object. DestinationOrg.Org was null.");

                ourMessage = new WexEnvelopedMessage()
                    {
                        EnvelopeType = enumEnvelopeType.WexEnvelope,
                        Filename = SourceAdapterInfo.Adapter.AdapterFtp.Filename,
                        RecipientEmail = DestinationOrg.Org.EmailAddress
                    };
            }
            else
            {
                ourMessage = new EnvelopedMessage();
                ourMessage.EnvelopeType = enumEnvelopeType.MimeEnvelope;
            }

            ourMessage.Message = message;
            ourMessage.ReceivedTime = receivedTime;

            return ourMessage;
        }

        /// <summary>
        /// Returns true when the default node has child routing or at least one endpoint of type T,
        /// so the search continues under that branch. With neither, Fail decides the outcome: true
        /// throws RoutingException, and false returns false so the caller carries on.
        /// </summary>
        internal bool EvaluateDefaultNode<T>(ULroutingNodeDefault defaultNode)
            where T : ULroutingEndpoint
        {
            log.Log.Info("No matches found on routing nodes, evaluating default node.");
            var fnd = defaultNode.Endpoints.OfType<T>().ToList();
            if (defaultNode.ChildRouting == null && fnd.Count == 0)
            {
                log.Log.Info("Default node has no children, evaluating if we should fail the routing.");
                if (defaultNode.Fail)
                {
                    log.Log.Info("Default node is set to fail if there are no children, aborting routing attempt");
                    throw new RoutingException("Unable find a valid endpoint, routing failed.");
                }
                log.Log.Info("Default node is set to NOT fail, continuing search.");
                return false;
            }
            log.Log.Info("Default node has children, continuing search on the default node branch.");
            return true;
        }
    }
}
