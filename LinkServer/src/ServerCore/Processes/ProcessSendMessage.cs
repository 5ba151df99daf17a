/*
 * Delivers an outgoing message either to a partner through an outserver or to an integration
 * through its out setting, and records the chosen adapter as a satellite. Each path picks an
 * adapter, takes the latest message part and hands its stream to an output handler from
 * ComHandler. A web service adapter is not sent to; it gets an outbox satellite instead, so a
 * client can fetch the message later. On the integration path, each application receipt the
 * handler returns is written back as a new message in its own transaction, and only then does
 * processing complete or a negative-receipt error get rethrown.
 */
using System;
using System.Transactions;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using System.Linq;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon.Exceptions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore.Processes
{
    public class ProcessSendMessage : OutProcessPartBase
    {
        /// <summary>
        /// Used only on the integration path, to store each returned application receipt as a new
        /// message with its own satellites.
        /// </summary>
        readonly IMessageInserter _messageInserter = null;

        public ProcessSendMessage(IMessageLeaf messageLeaf, IBusinessLayer backend, IMessageInserter messageInserter, LogOutputStringBuilder.Wrapper log) : base(enumProcessStage.Sending, messageLeaf, backend, log) 
        {
            _messageInserter = messageInserter;
        }

        protected override void HandleMessageToPartner()
        {
            if (DestinationPartner == null)
            {
                throw new Exception("Unable to send message. No info about the receiving partner is available.");
            }

            // Determine the outserver. First check if the is info about a wanted outserver set in the Message during the
            // Reception stage.
            log.Log.Info("Going to find the outserver to send the message.");
            // Outserver resolution order is an adapter recorded on the message by an earlier
            // stage, then the partner agreement's outserver, then the configured default. Only the
            // fallback through GetOutserver adds a Recipient_Adapter_Key satellite; an outserver
            // found from DestinationAdapterInfo adds none.
            ULoutserver outserver = null;
            if (DestinationAdapterInfo != null)
            {
                // Looks the stored endpoint id up in the current configuration; a null result
                // sends control to the GetOutserver fallback below instead of failing.
                outserver = LoadedConfiguration.GetOutserver(DestinationAdapterInfo.InputEndpointId);

                // If outserver was null, the user probably deleted the specified outserver id after this message had specified that outserver.
                if (outserver != null)
                {
                    log.Log.Info(string.Format("The message has been configured to use outserver ({0}). Will send the message using that outserver.", outserver.Name));
                }
            }

            // Satellites collected here are handed to FinishedProcessing or CompletedProcessing at
            // the end, so anything GetOutserver adds travels with the result.
            List<ULMessageInfoSatellite> addSatellites = new List<ULMessageInfoSatellite>();

            if (outserver == null)
            {
                // outserver was not specified earlier on in the process.
                outserver = GetOutserver(addSatellites);
            }

            // Outserver can't be null here, because GetOutserver throws rather than return null.
            if (outserver.Adapter.ProtocolType == enumProtocolType.WebService)
            {
                // A webserice integration is configured as the outserver. We can't send messages to webservice integrations, they are only for fetching messages.
                log.Log.Info("Integration is a webservice integration. The message is put in the outfolder of the integration and can be fetched by a webservice client.");
                var outboxInfo = new ULMessageInfoOutbox(enumMessageInfoSatelliteType.HPlatform_Outgoing_Outbox);
                // The outbox entry is keyed by the destination partner id, while the integration
                // path keys it by integration id.
                outboxInfo.PartnerId = DestinationPartner.Partner.PartnerId;
                addSatellites.Add(outboxInfo);
                // Returns through FinishedProcessing before any output handler is created or any
                // message part is read.
                FinishedProcessing(addSatellites);
                return;
            }

            // Get correct output handler
            IOutputHandler handler = Galbemex.Samhandling.Link.LinkServer.ComHandlers.ComHandler.GetOutputHandler(outserver.Adapter, null);
            if (handler == null)
                throw new Exception(string.Format("Unable to get an output handler for the message. Protocol type ({0}).", outserver.Adapter.ProtocolType));

            var messagePart = GetLatestMessageParts();
            if (messagePart == null)
            {
                throw new Exception(string.Format("No messagepart was available on the message. Message id ({0}).", Message.MessageId));
            }
            // Receipts returned on the partner path are not read afterwards. The final false
            // argument also differs from the integration path, which passes the integration's
            // AcceptInvalidSSN setting.
            List<ApplicationReceipt> applicationRecipts;
            // Send the message
            handler.SendMessage(messagePart.Message, this, out applicationRecipts, log.Log, false);

            // Reached only if SendMessage returned; an exception from it leaves
            // CompletedProcessing uncalled and propagates to the caller.
            CompletedProcessing(addSatellites);
        }

        /// <summary>
        /// Set destination outserver
        /// </summary>
        /// <returns>Returns the desired outserver to use</returns>
        private ULoutserver GetOutserver(List<ULMessageInfoSatellite> satellites)
        {
            // Example: an agreement with OutserverId 7 loads outserver 7. If id 7 is absent from
            // the loaded configuration, the lookup yields null and the check below throws, naming
            // partner and agreement. An agreement without OutserverId uses DefaultOutserver, and a
            // missing default throws earlier with its own message.
            ULoutserver outserver;

            //Find partner
            var partnerAgreement = LoadedConfiguration.GetPartnerAgreement(DestinationPartner.PartnerAgreement.PartnerAgreementId);

            // The agreement is reloaded from the configuration by id, so an agreement id absent
            // from the loaded configuration ends the send with an exception.
            if (partnerAgreement == null)
            {
                throw new Exception(string.Format("Unable to send message. No partner agreement with partner agreement id ({0}) is available from the loaded configuration.", DestinationPartner.PartnerAgreement.PartnerAgreementId));
            }

            if (partnerAgreement.OutserverId != null)
            {
                log.Log.Info(string.Format("Partner agreement id ({0}) is set up with outserver id ({1}). Will use that outserver", partnerAgreement.PartnerAgreementId, partnerAgreement.OutserverId.Value));
                outserver = LoadedConfiguration.GetOutserver(partnerAgreement.OutserverId.Value);
            }
            else
            {
                // Use default outserver
                if (LoadedConfiguration.DefaultOutserver == null)
                {
                    throw new Exception(string.Format("Partner agreement id ({0}) is set up to use the default outserver but no default outserver is available.", partnerAgreement.PartnerAgreementId));
                }

                outserver = LoadedConfiguration.DefaultOutserver;                
            }

            if (outserver == null)
            {
                throw new Exception(string.Format("Unable to send message. Available outserver was null. Partner id ({0}), partner name ({1}), partner agreement id ({2}).", DestinationPartner.Partner.PartnerId, DestinationPartner.Partner.Name, partnerAgreement.PartnerAgreementId));
            }

            log.Log.Info(string.Format("Selected outserver id ({0}), outserver name ({1}) as outserver to send the message. Outserver uses protocol ({2}).", outserver.OutserverId, outserver.Name, outserver.Adapter.ProtocolType));

            // Add into satellites.
            var adapterSat = new ULMessageInfoAdapter(enumMessageInfoSatelliteType.Recipient_Adapter_Key);
            // The satellite records the chosen outserver as an OutServer endpoint with its id,
            // name and adapter, and goes into the caller's list rather than being stored directly.
            adapterSat.InputEndpointType = enumInputEndpointType.OutServer;
            adapterSat.InputEndpointId = outserver.OutserverId;
            adapterSat.InputEndpointName = outserver.Name; ;
            adapterSat.Adapter = outserver.Adapter;
            satellites.Add(adapterSat);
            return outserver;
        }
        
        protected override void HandleMessageToIntegration()
        {
            if (DestinationIntegration == null)
            {
                throw new Exception("Unable to send message. DestinationIntegration info was null.");
            }

            log.Log.Info(string.Format("Going to send message to integration id ({0})", DestinationIntegration.Integration.IntegrationId));

            // The integration is reloaded by id so its out setting and AcceptInvalidSSN flag come
            // from the loaded configuration; an unknown id throws.
            ULintegration integration = LoadedConfiguration.GetIntegration(DestinationIntegration.Integration.IntegrationId);
            if (integration == null)
                throw new Exception(string.Format("Unable to send message. No integration with integration id ({0}) available", DestinationIntegration.Integration.IntegrationId));

            log.Log.Info(string.Format("Found integration id ({0}) with integration name ({1}) as destination. Integration uses protocol ({2}).", integration.IntegrationId, integration.Name, integration.OutSetting.ProtocolType));


            List<ULMessageInfoSatellite> addSatellites = new List<ULMessageInfoSatellite>();

            // Add into satellites.
            var adapterSat = new ULMessageInfoAdapter(enumMessageInfoSatelliteType.Recipient_Adapter_Key);
            // Here the adapter satellite is added before the web service check, so both outcomes
            // of that check carry it.
            adapterSat.InputEndpointType = enumInputEndpointType.Integration;
            adapterSat.InputEndpointId = integration.IntegrationId;
            adapterSat.InputEndpointName = integration.Name; ;
            adapterSat.Adapter = integration.OutSetting;
            addSatellites.Add(adapterSat);


            if (integration.OutSetting.ProtocolType == enumProtocolType.WebService)
            {
                // A webserice integration is configured as the outserver. We can't send messages to webservice integrations, they are only for fetching messages.
                var outboxInfo = new ULMessageInfoOutbox(enumMessageInfoSatelliteType.HPlatform_Outgoing_Outbox);
                // The outbox is keyed by integration id, and processing finishes without reading
                // the message part or creating a handler.
                outboxInfo.IntegrationId = integration.IntegrationId;
                addSatellites.Add(outboxInfo);
                FinishedProcessing(addSatellites);
                return;
            }

            var messagePart = GetLatestMessageParts();

            if (messagePart == null)
            {
                throw new Exception(string.Format("Unable to get message part when delivering the message to the intergration. The returned message was null."));
            }

            List<ApplicationReceipt> applicationReceipts;
            // Holds the error from a negative application receipt so the receipts can be stored
            // before it is rethrown.
            FatalAndNegativeAppRecException exc = null;



            // Get correct output handler
            IOutputHandler handler;
            // Suppress runs the handler lookup with no ambient transaction, so any database work
            // it does is neither enlisted in nor rolled back with the surrounding transaction.
            using(new TransactionScope(TransactionScopeOption.Suppress)) {
                handler = LinkServer.ComHandlers.ComHandler.GetOutputHandler(integration.OutSetting, null);
                if (handler == null)
                    throw new Exception(string.Format("Unable to get an output handler for the message. Protocol type ({0}).", integration.OutSetting.ProtocolType));
            }
            try
            {
                // When the handler signals a negative receipt, its receipts are still taken from
                // the exception, and the inner exception is kept for later.
                handler.SendMessage(messagePart.Message, this, out applicationReceipts, log.Log, integration.AcceptInvalidSSN);
            }
            catch(NegativeAppRecBubblerException ex)
            {
                // We got a fatal appReceipt back from url. Bubble exception again.
                applicationReceipts = ex.AppRecs;
                // Save exception and throw later, besides the AppRec records we had.
                exc = ex.InnerException; 
            }

            // Null receipts, from either the send or the exception, skip storing entirely.
            if (applicationReceipts != null)
            {
                foreach (var receipt in applicationReceipts)
                {
                    // Each receipt is handled independently: a failure for one is logged by the
                    // catch below and the loop carries on with the next.
                    try {
                        // Hanlde message type. If device can set it, we take it in as well.
                        ULMessageInfoAdapterMetadata receiptMetadata = null;
                        // Metadata is only built when the receipt names a message type; otherwise
                        // Begin receives null metadata.
                        if (!string.IsNullOrEmpty(receipt.MessageType))
                        {
                            receiptMetadata = new ULMessageInfoAdapterMetadata();
                            receiptMetadata.MessageType = receipt.MessageType;
                        }

                        // The stored receipt's source satellites copy the sending message's own
                        // source: the partner agreement when present, otherwise the integration
                        // plus its owning org.
                        var sourcePartner = this.SourcePartner;
                        var sourceIntegration = this.SourceIntegration;

                        DataLayerBaseHelper2.AssignCurrentTransaction();
                        // RequiresNew gives each receipt its own ReadCommitted transaction,
                        // independent of any ambient one, so a rollback here affects only this
                        // receipt's insert.
                        using (var insertTransactionAppRec = new TransactionScope(TransactionScopeOption.RequiresNew, 
                            new TransactionOptions { IsolationLevel = IsolationLevel.ReadCommitted}))
                        using (var transactionWriter = _messageInserter.Begin(integration, null, receiptMetadata))
                        {
                            // we need to write the stream on the DB...
                            int messageId;
                            // The new message id comes with the stream and keys the satellite
                            // inserts below; the receipt body is written into the stream first.
                            using (var stream = _messageInserter.GetNewMessageStream(out messageId))
                            {
                                receipt.Message.WriteTo(stream);
                            }

                            if (sourcePartner != null && sourcePartner.PartnerAgreement != null)
                            {
                                var partnerInfo = new ULMessageInfoPartner(enumMessageInfoSatelliteType.Source_Partner_Incoming);
                                partnerInfo.Partner = sourcePartner.Partner;
                                partnerInfo.PartnerAgreement = sourcePartner.PartnerAgreement;
                                _messageInserter.InsertSatellite(messageId, partnerInfo);
                            }
                            else if (sourceIntegration != null && sourceIntegration.Integration != null)
                            {
                                var integrationInfo = new ULMessageInfoIntegration(enumMessageInfoSatelliteType.Source_Integration_Incoming);
                                integrationInfo.Integration = sourceIntegration.Integration;
                                _messageInserter.InsertSatellite(messageId, integrationInfo);

                                var orgInfo = new ULMessageInfoOrg(enumMessageInfoSatelliteType.Source_Org_Incoming);
                                ULintegration dbIntegration = LoadedConfiguration.GetIntegration(sourceIntegration.Integration.IntegrationId);
                                // A missing integration or org throws inside the transaction; the
                                // catch below logs it and this receipt is dropped.
                                if (dbIntegration == null)
                                    throw new Exception(string.Format("Unable to find the integration ({0}), integratino id({1}) in the loaded configuration.", sourceIntegration.Integration.Name, sourceIntegration.Integration.IntegrationId));

                                orgInfo.Org = LoadedConfiguration.GetOrg(dbIntegration.OrgId);
                                if (orgInfo.Org == null)
                                    throw new Exception(string.Format("Unable to find the organization ({0}), orgId ({1}) in the loaded configuration. This org is set as the parent of integration ({2}), intId ({3}).", dbIntegration.OrgName , dbIntegration.OrgId, dbIntegration.Name, dbIntegration.IntegrationId));

                                _messageInserter.InsertSatellite(messageId, orgInfo);
                            }
                            // Both completions are needed to keep the insert. An exception before
                            // them leaves the scope uncompleted, so disposing it rolls the receipt
                            // back.
                            transactionWriter.Complete();
                            insertTransactionAppRec.Complete();
                        }
                    } 
                    // We just skip the insert and continue if it fails, this is only supplement.
                    catch (Exception exAppRec) {
                        log.Log.Error("Exception while inserting apprec in outbound message queue. Will continue processing without the apprec.", exAppRec);
                    }
                }
            }

            // Rethrown only after all receipts were attempted, so they are kept even though the
            // send failed and CompletedProcessing is skipped.
            if (exc != null)
                throw exc;

            CompletedProcessing(addSatellites);
        }
    }
}
