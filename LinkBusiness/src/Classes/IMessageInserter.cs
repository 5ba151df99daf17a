/*
 * Contract for inserting incoming messages. The Begin overloads open a TransactionScope for an
 * input endpoint, optionally with adapter satellite and metadata. GetNewMessageStream returns the
 * new message's id through its out parameter, and the attachment, log and satellite methods take
 * that id.
 */
using System;
using System.IO;
using System.Transactions;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes {
    public interface IMessageInserter: IDisposable {
        TransactionScope Begin (IInputEndpoint inputEndpoint);
	    TransactionScope Begin (IInputEndpoint inputEndpoint, ULAdapterSatellite adapterSatellite);
		TransactionScope Begin(IInputEndpoint inputEndpoint, ULAdapterSatellite adapterSatellite, ULMessageInfoAdapterMetadata messageInfoAdapterMetadata);
        Stream GetNewMessageStream (out int messageId);
        Stream GetNewAttachmentStream (int messageId);
        void InsertLogEntry(int messageId, ULMessageLog newLogEntry);
		void InsertSatellite(int messageId, ULMessageInfoSatellite satellite);
        bool IsDisposed { get; }
    }
}
