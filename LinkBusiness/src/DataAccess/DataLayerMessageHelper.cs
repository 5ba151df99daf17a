using System;
using System.IO;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    /// <summary>
    /// Hands out a data context of the data layer; the message store's streams take one when
    /// they read or write, so they outlive the context their part was read from.
    /// </summary>
    public delegate linqUniqueLinkDataContext DelegateGetNewDCDelagate();

    /// <summary>
    /// The message store: a message_store of a master holds numbered parts (0 is the message,
    /// the others its attachments), each part's content in message_store_data rows of up to
    /// DataChunkSize bytes, in data_part_number order.
    /// </summary>
    public static class DataLayerMessageHelper
    {
        public const int DataChunkSize = 1024 * 1024;

        public static message_store createMessageStore(message_master master)
        {
            return new message_store { message_master = master, created_time = DateTime.Now };
        }

        /// <summary>
        /// A new store of the message's master, joined to the message at the given stage.
        /// </summary>
        public static message_has_message_store createMessageHasMessageStore(message msg, enumMessageStage stage)
        {
            return new message_has_message_store
                {
                    message_store = createMessageStore(msg.message_master),
                    message_stage = EnumSerializer<enumMessageStage>.convertEnum(stage)
                };
        }

        /// <summary>
        /// Adds part partNumber to the saved store and returns the stream that writes its
        /// content; the part's size and the store's counters are written when it is closed.
        /// </summary>
        public static Stream insertMessagePart(int messageStoreId, int partNumber, DelegateGetNewDCDelagate getNewDC)
        {
            var dc = getNewDC();
            var part = new message_store_part { message_store_id = messageStoreId, message_part_number = partNumber };
            dc.message_store_parts.InsertOnSubmit(part);
            dc.SubmitChanges();
            return new MessagePartWriter(part.message_part_id, getNewDC);
        }

        private class MessagePartWriter : Stream
        {
            private readonly int partId;
            private readonly DelegateGetNewDCDelagate getNewDC;
            private readonly MemoryStream chunk = new MemoryStream();
            private int chunkNumber;
            private long length;
            private bool closed;

            public MessagePartWriter(int messagePartId, DelegateGetNewDCDelagate newDC)
            {
                partId = messagePartId;
                getNewDC = newDC;
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                while (count > 0)
                {
                    int n = (int)Math.Min(count, DataChunkSize - chunk.Length);
                    chunk.Write(buffer, offset, n);
                    offset += n;
                    count -= n;
                    length += n;
                    if (chunk.Length == DataChunkSize)
                        Flush();
                }
            }

            public override void Flush()
            {
                if (chunk.Length == 0) return;
                var dc = getNewDC();
                dc.message_store_datas.InsertOnSubmit(new message_store_data
                    {
                        message_part_id = partId,
                        data_part_number = chunkNumber++,
                        data_binary = new System.Data.Linq.Binary(chunk.ToArray())
                    });
                dc.SubmitChanges();
                chunk.SetLength(0);
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && !closed)
                {
                    closed = true;
                    Flush();
                    var dc = getNewDC();
                    var part = dc.message_store_parts.First(a => a.message_part_id == partId);
                    part.message_part_size = length;
                    var store = part.message_store;
                    store.counter_parts = dc.message_store_parts.Count(a => a.message_store_id == store.message_store_id);
                    store.counter_size = (int)((store.counter_size ?? 0) + length);
                    dc.SubmitChanges();
                }
                base.Dispose(disposing);
            }

            public override bool CanRead { get { return false; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return !closed; } }
            public override long Length { get { return length; } }
            public override long Position { get { return length; } set { throw new NotSupportedException(); } }
            public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
        }
    }
}
