/*
 * Reads and writes a zip container whose first entry holds an envelope and whose second holds a
 * payload. The static methods test a stream for that layout and build one. An instance wraps an
 * incoming container stream and takes the sender address from a semicolon-separated filename. It
 * copies each entry out only on first access and caches the copy. After each successful read the
 * source stream is put back where it was, so it can be read again. Dispose closes only the cached
 * copies, never the wrapped stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1
{
	public class WexMessage : IEnvelopedMessage, IDisposable
	{
		#region Factory
		public static bool IsWex(Stream message)
		{
			// The position is saved so the probe leaves the caller's stream where it was, even
			// when parsing throws.
			long pos = message.Position;
			try
			{
				using (ZipInputStream inputStream = new ZipInputStream(message))
				{
					// This keeps disposal of the zip reader from closing the caller's stream.
					inputStream.IsStreamOwner = false;
					inputStream.GetNextEntry();
					// The stream counts as a container when its first entry can be decompressed;
					// any parse exception gives false.
					return inputStream.CanDecompressEntry;
				}
			}
			catch
			{
				return false;
			}
			finally
			{
				message.Position = pos;
			}
		}

		public static Stream CreateWexEnvelope(string filenameBase, Stream envelope, Stream payload)
		{
			// The size hint comes from the payload length alone, so the payload must report
			// Length.
			Stream output = StreamHelper.GetSafeStream(payload.Length);
			using (ZipOutputStream outputStream = new ZipOutputStream(output))
			{
				outputStream.IsStreamOwner = false;

				ZipEntry ze1 = new ZipEntry(filenameBase + ".ebe");
				// Both entries are stored uncompressed, envelope first and payload second, which
				// is the order the Envelope and Payload getters read back.
				ze1.CompressionMethod = CompressionMethod.Stored;

				outputStream.PutNextEntry(ze1);
				StreamHelper.CopyTo(envelope, outputStream);

				ZipEntry ze2 = new ZipEntry(filenameBase + ".p7m");
				ze2.CompressionMethod = CompressionMethod.Stored;

				outputStream.PutNextEntry(ze2);
				StreamHelper.CopyTo(payload, outputStream);
			}

			// The stream is rewound only after the zip writer's disposal has finished the archive,
			// so the caller reads it complete from the start.
			output.Position = 0;
			return output;
		}
		#endregion

		#region Fields
		private readonly Stream _message;
		private Stream _envelope;
		private Stream _payload;
		private readonly string _sender;
		private readonly string _recipient;
		#endregion

		#region Constructors
		public WexMessage(string filename, string recipientEmail, Stream message)
		{
			_message = message;

			// Set the recipient of this message. This is known from the pop3 layer.
			_recipient = recipientEmail;

			// Without a filename the sender stays null and Sender returns null; a filename not in
			// three semicolon parts throws.
			if (!string.IsNullOrEmpty(filename))
			{
				// Extract the sender based on the filename of the Wex message
				// The sender is in email format or a similar scheme.
				string id;
				string address;
				string description;
				ParseIncommingFilename(filename, out id, out address, out description);
				_sender = address;
			}
		}
		#endregion

		#region Envelope
		public Stream Envelope
		{
			get
			{
				if (_envelope == null)
				{
					long pos = _message.Position;

					using (ZipInputStream inputStream = new ZipInputStream(_message))
					{
						inputStream.IsStreamOwner = false;
						ZipEntry entry = inputStream.GetNextEntry();

						// The copy is sized from the compressed size, which equals the data size
						// for the stored entries that CreateWexEnvelope writes.
						_envelope = StreamHelper.GetSafeStream(entry.CompressedSize);
						StreamHelper.CopyTo(inputStream, _envelope);

						// Restoring the position lets Payload, which also parses from the current
						// position, run afterwards.
						_message.Position = pos;
					}
				}

				return _envelope;
			}
		}
		#endregion

		#region Payload
		public Stream Payload
		{
			get
			{
				if (_payload == null)
				{
					long pos = _message.Position;

					using (ZipInputStream inputStream = new ZipInputStream(_message))
					{
						inputStream.IsStreamOwner = false;
						// The first entry is only skipped past, not copied.
						inputStream.GetNextEntry(); // Skip first entry
						ZipEntry entry = inputStream.GetNextEntry(); // Second entry

						if (entry == null)
							throw new System.Exception("No payload message available in the .Wex envelope. The second file stream returned null.");

						_payload = StreamHelper.GetSafeStream(entry.CompressedSize);
						StreamHelper.CopyTo(inputStream, _payload);

						_message.Position = pos;
					}
				}

				return _payload;
			}
		}
		#endregion

		#region IEnvelopedMessage Members
		/// <summary>
		/// Returns the sender of this wex message as acquired from the filename of the wex message.
		/// </summary>
		public MimeRecipient Sender
		{
			get
			{
				if (string.IsNullOrEmpty(_sender))
					return null;

				// Each read builds a new recipient with an empty display name.
				return new MimeRecipient("", _sender);
			}
		}

		/// <summary>
		/// Returns the first recipient of this wex message. This is the sam gateway.
		/// </summary>
		public MimeRecipient FirstRecipient
		{
			get
			{
				if (string.IsNullOrEmpty(_recipient))
					return null;

				return new MimeRecipient("", _recipient);
			}
		}

		/// <summary>
		/// Gets the email address of the return recipient.
		/// </summary>
		public string Recipient
		{
			get
			{
				return _recipient;
			}
		}
		#endregion

		#region ParseIncomming
		public static void ParseIncommingFilename(string filename, out string id, out string address, out string description)
		{
			if (string.IsNullOrEmpty(filename))
				throw new System.Exception("No filename available.");

			// For example, "7;addr;text" gives id 7, address addr and description text; a
			// description containing ';' yields four parts and throws.
			string[] parts = filename.Split(new char[] { ';' });
			if (parts.Length != 3)
				throw new System.Exception(string.Format("Invalid filename for incoming EDI-STOR file ({0}). The valid filename format is <ID>;<Sender address>;<Description>", filename));

			// Filename is valid, let's set the fields.
			id = parts[0];
			address = parts[1];
			description = parts[2];
		}
		#endregion

		#region IDispose Members
		public void Dispose()
		{
			// After this, either getter would extract its entry again from the wrapped stream.
			if (_envelope != null)
			{
				_envelope.Close();
				_envelope = null;
			}

			if (_payload != null)
			{
				_payload.Close();
				_payload = null;
			}
		}
		#endregion
	}
}
