using System;
using System.IO;
using System.Linq;
using System.Transactions;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    /// <summary>
    /// Stores the messages an input endpoint receives: Begin opens the transaction and names the
    /// endpoint; each new message gets a master, its source adapter satellite and a store at
    /// InRawMessage, whose part 0 is the message and whose further parts are its attachments.
    /// The message then waits for processing at GetIncomingEnvelope.
    /// </summary>
    public class DataLayerMessageInserter : DataLayerUL, IDisposable
    {
        private ULMessageInfoAdapter sourceAdapter;

        public DataLayerMessageInserter(string connectionString)
            : base(connectionString)
        { }

        public bool IsDisposed { get; private set; }

        public new void Dispose()
        {
            base.Dispose();
            IsDisposed = true;
        }

        public TransactionScope Begin(IInputEndpoint inputEndpoint)
        {
            return Begin(inputEndpoint, null, null);
        }

        public TransactionScope Begin(IInputEndpoint inputEndpoint, ULAdapterSatellite adapterSatellite)
        {
            return Begin(inputEndpoint, adapterSatellite, null);
        }

        public TransactionScope Begin(IInputEndpoint inputEndpoint, ULAdapterSatellite adapterSatellite, ULMessageInfoAdapterMetadata messageInfoAdapterMetadata)
        {
            sourceAdapter = new ULMessageInfoAdapter(enumMessageInfoSatelliteType.SourceAdapterInfo)
                {
                    InputEndpointType = inputEndpoint.InputEndpointType,
                    InputEndpointId = inputEndpoint.InputEndpointId,
                    InputEndpointName = inputEndpoint.InputEndpointName,
                    Adapter = adapterSatellite ?? (ULAdapterSatellite)inputEndpoint.Adapter,
                    MessageInfoAdapterMetadata = messageInfoAdapterMetadata
                };
            var scope = TX();
            // The context is made again inside the transaction, so that it takes the transaction's
            // one connection, which a business layer made after this inserter shares.
            NewDC();
            ReloadDataContext();
            return scope;
        }

        private linqUniqueLinkDataContext NewDC()
        {
            ReloadDataContext();
            return DC;
        }

        public Stream GetNewMessageStream(out int messageId)
        {
            if (sourceAdapter == null) throw new InvalidOperationException("Begin was not called.");
            var now = DateTime.Now;
            var msg = new message
                {
                    created_time = now,
                    last_modified = now,
                    date_next_process_stage_changed = now,
                    is_incoming_message = true,
                    message_master = new message_master
                        {
                            created_time = now,
                            last_modified = now,
                            // What a postbox fetches comes from a partner; what an integration hands in goes out.
                            cache_box = EnumSerializer<enumMessageBoxType>.convertEnum(sourceAdapter.InputEndpointType == enumInputEndpointType.Postbox ? enumMessageBoxType.Inbox : enumMessageBoxType.Outbox),
                            cache_leaf_count = 1,
                            cache_status = EnumSerializer<enumMessageStatus>.convertEnum(enumMessageStatus.InProcess)
                        },
                    next_process_stage = EnumSerializer<enumProcessStage>.convertEnum(enumProcessStage.GetIncomingMessage)
                };
            msg.first_process_stage = msg.next_process_stage;
            addSatellite(msg, sourceAdapter, true);
            var hasStore = DataLayerMessageHelper.createMessageHasMessageStore(msg, enumMessageStage.InRawMessage);
            hasStore.is_locked = true;
            msg.message_has_message_stores.Add(hasStore);
            DC.messages.InsertOnSubmit(msg);
            DC.SubmitChanges();
            messageId = msg.message_id;
            return DataLayerMessageHelper.insertMessagePart(hasStore.message_store.message_store_id, 0, NewDC);
        }

        /// <summary>The next part of the message's received store.</summary>
        public Stream GetNewAttachmentStream(int messageId)
        {
            byte stage = EnumSerializer<enumMessageStage>.convertEnum(enumMessageStage.InRawMessage);
            int storeId = DC.message_has_message_stores
                .Where(a => a.message_id == messageId && a.message_stage == stage)
                .Select(a => a.message_store_id).First();
            int last = DC.message_store_parts.Where(a => a.message_store_id == storeId).Max(a => (int?)a.message_part_number) ?? -1;
            return DataLayerMessageHelper.insertMessagePart(storeId, last + 1, NewDC);
        }

        public void InsertLogEntry(int messageId, ULMessageLog newLogEntry)
        {
            addMessageLog(messageId, enumProcessStage.GetIncomingMessage, newLogEntry);
        }

        public void InsertSatellite(int messageId, ULMessageInfoSatellite satellite)
        {
            addMessageSatellite(messageId, satellite);
        }
    }
}
