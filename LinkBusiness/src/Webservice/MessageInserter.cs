/*
 * Implements IMessageInserter by passing each call, with its arguments unchanged, to a
 * DataLayerMessageInserter built from the connection string. The wrapper keeps no state of its
 * own, so transaction, stream, logging and disposal behaviour all come from that data-layer
 * object.
 */
using System.IO;
using System.Transactions;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.DataAccess;

namespace Galbemex.Samhandling.Link.LinkBusiness.Webservice {
	public class MessageInserter: IMessageInserter {
		/// <summary>
		/// Readonly and set only in the constructor, so each wrapper stays bound to one data-layer
		/// inserter for its whole lifetime.
		/// </summary>
		readonly DataLayerMessageInserter mi;

		public MessageInserter(string connectionString) {
			mi = new DataLayerMessageInserter(connectionString);
		}

		/// <summary>
		/// Disposes the wrapped inserter; IsDisposed below reports that inserter's state rather
		/// than a flag of this class.
		/// </summary>
		public void Dispose() {
			mi.Dispose();
		}

		public TransactionScope Begin(IInputEndpoint inputEndpoint) {
			return mi.Begin(inputEndpoint);
		}

		public TransactionScope Begin(IInputEndpoint inputEndpoint, ULAdapterSatellite adapterSatellite) {
			return mi.Begin(inputEndpoint, adapterSatellite);
		}

		public TransactionScope Begin(IInputEndpoint inputEndpoint, ULAdapterSatellite adapterSatellite, ULMessageInfoAdapterMetadata messageInfoAdapterMetadata) {
			return mi.Begin(inputEndpoint, adapterSatellite, messageInfoAdapterMetadata);
		}

		/// <summary>
		/// The message id comes from the data layer; pass it to GetNewAttachmentStream,
		/// InsertLogEntry and InsertSatellite for this message.
		/// </summary>
		public Stream GetNewMessageStream(out int messageId) {
			return mi.GetNewMessageStream(out messageId);
		}

		public Stream GetNewAttachmentStream (int messageId) {
			return mi.GetNewAttachmentStream(messageId);
		}

		public void InsertLogEntry(int messageId, ULMessageLog newLogEntry) {
			mi.InsertLogEntry(messageId, newLogEntry);
		}

		public void InsertSatellite(int messageId, ULMessageInfoSatellite satellite) {
			mi.InsertSatellite(messageId, satellite);
		}

		public bool IsDisposed {
			get {
				return mi.IsDisposed;
			} 
		}
	}
}
