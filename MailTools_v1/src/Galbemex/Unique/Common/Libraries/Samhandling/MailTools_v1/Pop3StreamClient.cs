using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Globalization;
using System.IO;

using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1
{
	/// <summary>
	/// Carries both the failure text and the raw server reply, so a log line shows what the POP3
	/// server actually answered.
	/// </summary>
	public class Pop3StreamException : System.Exception
	{
		public Pop3StreamException(string errorMsg, string completeResponse) :
			base(string.Format("{0}. Response from server ({1}).", errorMsg, completeResponse))
		{
		}
	}

	/// <summary>
	/// One POP3 session over one socket. Call Connect, then Login, then List, GetMessage and
	/// Delete. Every command method throws if Connect has not succeeded. Dispose sends QUIT through
	/// Disconnect.
	/// </summary>
	public class Pop3StreamClient : IDisposable
	{
		#region Fields
		/// <summary>
		/// The tcp client used for opening the connection to the Pop3 server.
		/// </summary>
		private TcpClient _client;

		/// <summary>
		/// Optional, the log used for error outputs. If this parameter is null no log entries will be added.
		/// </summary>
		private readonly ILog _log;
		#endregion

		#region Constructor
		/// <summary>
		/// Create a new Pop3 client with the given log. The log is used for error outputs. Add null to this paramwter for no log output.
		/// </summary>
		/// <param name="log">Error output log. Add null to this paramter for no log output.</param>
		public Pop3StreamClient(ILog log)
		{
			_log = log;
		}
		#endregion

		#region Connect
		/// <summary>
		/// Connect to the given pop3 server on the specified port. This function will throw an Pop3StreamException if
		/// anything goes wrong with connecting.
		/// </summary>
		/// <param name="host">Hostname or address where the pop3 server resides.</param>
		/// <param name="port">Port number to connect on.</param>
		public void Connect(string host, int port)
		{
			// On any failure _client is set to null before rethrowing. Later calls then fail with
			// "call connect()" instead of using a half-opened socket.
			try
			{
				// Clean the current connection before opening a new one.
				Disconnect();

				// Connect
				_client = new TcpClient();
				_client.Connect(host, port);

				// Setup the client, i.e. read/write timeouts
				NetworkStream networkStream = _client.GetStream();

				// Setup a 1 minute timeout for bad connections.
				networkStream.ReadTimeout = 60 * 1000;
				// These per-call timeouts limit each single Read or Write. The 30-second loop
				// deadlines in the read methods are separate and are checked only between reads.
				networkStream.WriteTimeout = 60 * 1000;

				// Ensure we can write
				if (!networkStream.CanWrite) throw new System.Exception("Unable to write to tcp socket.");

				// Read the greeting message
				POP3Response response = ReadServerResponse();
				// The greeting is read as a single-line response, so it ends at the first CRLF.
				if (!response.StatusCodeOk) throw new Pop3StreamException("Connect failed.", response.CompleteResponse);

				// Some debug output
				if (_log != null)
				{
					// Get capabilities
					POP3Response cap = new POP3Response(SendCommand("CAPA", true), true);

					// CAPA is sent only when a log is present, because its result is used only for
					// logging. A -ERR reply to CAPA is not treated as an error.
					_log.Debug(string.Format("Successfully connected to pop3 server ({0}) port ({1}).", host, port), null);

					// Outputting the pop3 servers capabilities if everything went well
					if (cap.StatusCodeOk)
					{
						_log.Debug(string.Format("The pop3 server reported the following capabilities:\r\n{0}", cap.CompleteResponse), null);
					}
				}
			}
			catch (System.Exception)
			{
				// Make sure we insert null into the _client object
				if (_client != null) _client.Close();
				_client = null;

				// Rethrow
				throw;
			}
		}
		#endregion

		#region Login
		/// <summary>
		/// Login to the pop3 server with the specified username and password. This function will throw an Pop3StreamException if
		/// anything goes wrong with the login process.
		/// </summary>
		/// <param name="username">The username to log on to the server with.</param>
		/// <param name="password">The password to log on to the server with.</param>
		public void Login(string username, string password)
		{
			// Login requires an open connection. USER must succeed before PASS is sent.
			if (_client == null) throw new System.Exception("Unable to log in. Please call connect() before trying to log in.");

			// Send username
			POP3Response response = SendSingleLineCommand("USER " + username);
			if (!response.StatusCodeOk) throw new Pop3StreamException(string.Format("Login failed for username ({0}).", username), response.CompleteResponse);

			// Send Password
			response = SendSingleLineCommand("PASS " + password);
			if (!response.StatusCodeOk) throw new Pop3StreamException(string.Format("Login failed for username ({0}).", username), response.CompleteResponse);

			// Some debug output
			if (_log != null)
			{
				_log.Debug(string.Format("Successfully logged in to pop3 server. Username ({0}).", username), null);
			}
		}
		#endregion

		#region List
		/// <summary>
		/// Retrieve a list of messages in the messagebox. Call getMessage() with each one of the items in the list in order
		/// to retrieve the messages. This function will throw an Pop3StreamException if anything goes wrong.
		/// </summary>
		/// <returns>A list of POP3Message objects.</returns>
		public List<POP3Message> List()
		{
			// List requires an open connection.
			if (_client == null) throw new System.Exception("Unable to send command. Please call connect() before trying to sand any commands to the pop3 server.");

			// Send the list command.
			POP3ListResponse response = new POP3ListResponse(SendCommand("LIST", true));
			if (!response.StatusCodeOk) throw new Pop3StreamException("List failed.", response.CompleteResponse);

			// Everything went ok, return the list.
			return response.Messages;
		}
		#endregion

		#region GetMessage
		/// <summary>
		/// Retrieve a message from messagebox at the pop3 server identified by the pop3 message id. Get the id:s
		/// for the messages by calling list(). This function will throw an Pop3StreamException if
		/// anything goes wrong with retrieving the message.
		/// </summary>
		/// <param name="messageId">Id of the message to retrieve as retrieved by invocation to list().</param>
		/// <param name="stream">Stream to write the message contents to.</param>
		public void GetMessage(int messageId, Stream stream)
		{
			// RETR is handled here as raw bytes, not through SendCommand. The body is streamed to
			// the caller and is never held as one string.
			if (_client == null) throw new System.Exception("Unable to send command. Please call connect() before trying to send any commands to the pop3 server.");

			// Retrieve the stream
			NetworkStream tcpStream = _client.GetStream();
			if (!tcpStream.CanWrite) throw new TryAgainException("Unable to write to tcp socket. CanWrite returned false.");

			// Prepare the retr command
			byte[] commandBytes = System.Text.Encoding.ASCII.GetBytes("RETR " + messageId + "\r\n");

			// Send the command.
			tcpStream.Write(commandBytes, 0, commandBytes.Length);

			// Prepare for reading from the server
			long totalDataRead = 0;
			// The first packet starts with the "+OK" status line. That line is checked and skipped
			// and is never written to the output stream.
			bool firstPacket = true;
			StringBuilder strBuild = new StringBuilder();

			// Setup the read timeout
			DateTime timeout = DateTime.Now.AddSeconds(30);

			// Start the read loop
			byte[] buffer = new byte[65535];
			// leftOver is the buffer offset where unwritten data starts. numberOfBytesRead is the
			// count of unwritten bytes from that offset. Every step below keeps this pair
			// consistent.
			int leftOver = 0;
			int numberOfBytesRead = 0;
			// The body ends at CRLF "." CRLF. The CRLF in front of the dot belongs to the marker
			// and is not written.
			byte[] terminationString = System.Text.Encoding.ASCII.GetBytes("\r\n.\r\n");
			// The server doubles the dot in front of a body line that begins with one, and the
			// first dot of such a line is dropped before it is written. The body starts a line.
			bool lineStart = true;
			do
			{
				// Start reading the array
				int internalNumberOfBytesRead = tcpStream.Read(buffer, leftOver + numberOfBytesRead, buffer.Length - leftOver - numberOfBytesRead);
				numberOfBytesRead += internalNumberOfBytesRead;
				// A read of zero bytes means the server closed the connection, so the message
				// cannot be completed.
				if (internalNumberOfBytesRead == 0)
				{
					throw new TryAgainException("Failed to read expected data from the socket. NumberOfBytesRead was 0.");
				}

				// Search for the end of the message
				MemoryStream ms = new MemoryStream(buffer, leftOver, numberOfBytesRead);
				StreamSearcher ss = new StreamSearcher(ms);
				ms.Position = 0;
				long index = ss.IndexOf(terminationString);
				if (index >= 0)
					numberOfBytesRead = (int)index;

				// Hande the response
				if (firstPacket)
				{
					// Only up to 200 bytes are decoded, which is enough to find the status line.
					int maxBufferSize = Math.Min(numberOfBytesRead, 200); // Don't read more than 200 bytes into the response buffer. We don't care about the rest

					string response = System.Text.Encoding.ASCII.GetString(buffer, leftOver, maxBufferSize);
					strBuild.Length = 0;
					strBuild.Append(response);

					// Only break for the second run. We must output enough data to check for the "+ok" string below
					if (strBuild.Length < 3)
					{
						// With fewer than three characters, the reply cannot yet be checked
						// against "+OK", so read more first.
						continue;
					}

					// Ok, this was the first response, lets check if it was an error.
					response = strBuild.ToString();
					// The "+OK" prefix is matched case-insensitively.
					if (!response.StartsWith("+OK", true, CultureInfo.CurrentCulture))
					{
						// Nope. An error occured.
						throw new Pop3StreamException(string.Format("Failed to retrieve message id ({0}).", messageId), response);
					}

					// This first packet certainly is not the complete response on this command. We might want to calculate the message size
					// from the first packet, but let´s leave it for now. Ok, we have one line of text to skip, it contains "+OK". Let´s
					// remove that from the inputstream.
					int lineEnd = response.IndexOf("\r\n");
					// If the status line has no CRLF yet, keep reading until the 30-second
					// deadline. This is the only place in this loop that checks that deadline.
					if (lineEnd < 0)
					{
						// Failed to find end of line. We need more data.

						// Have we reached timeout yet?
						if (DateTime.Now >= timeout)
							throw new TryAgainException(string.Format("Timeout reached while looping for the first line of data from the POP3 server. Data gathered from server at timeout ({0}).", response));

						// Ok, no problem, it´s just not time for the timeout yet
						continue;
					}

					// Need to add the CTLF pair to the length below
					lineEnd += 2;
					// Example: for "+OK 120 octets" CRLF, IndexOf gives 14 and lineEnd becomes 16.
					// leftOver moves 16 bytes forward and the pending count drops by 16.
					leftOver += lineEnd; // Pointer to where the message data begins in the buffer
					numberOfBytesRead -= lineEnd; // Length of the data that begins in leftOver

					// Turn off this firstPacket trickiness
					firstPacket = false;
				}

				// Calculate the length to write to the stream
				int numToWrite;
				// While no marker has been seen, hold back the last 5 bytes, because the 5-byte
				// marker may be split across two reads. Example: with 100 pending bytes, 95 are
				// written and 5 are kept.
				if (index >= 0)
					numToWrite = numberOfBytesRead;
				else
					// We need to make sure we don't write the termination string to the output
					numToWrite = Math.Max(numberOfBytesRead - 5, 0);

				if (numToWrite > 0)
				{
					int start = leftOver;
					for (int i = leftOver; i < leftOver + numToWrite; i++)
					{
						if (lineStart && buffer[i] == '.')
						{
							stream.Write(buffer, start, i - start);
							start = i + 1;
						}
						lineStart = buffer[i] == '\n';
					}
					stream.Write(buffer, start, leftOver + numToWrite - start);
					leftOver += numToWrite;
					numberOfBytesRead -= numToWrite;
					totalDataRead += numToWrite;
				}

				// Need to copy some data at the end of the buffer to the start of the buffer
				if (leftOver > buffer.Length / 2)
				{
					// Once the consumed part passes half the buffer (32767 of 65535 bytes),
					// pending bytes move to the front so the next read has room.
					Array.Copy(buffer, leftOver, buffer, 0, numberOfBytesRead);
					leftOver = 0;
				}

				// Check if this was the last message
				if (index >= 0)
					break;

				// Continue loop until we reach the termination string
			} while (true);

			// Clean up the input buffer.
			while (tcpStream.DataAvailable)
			{
				// Leftover bytes already received are discarded so they cannot be taken as the
				// reply to the next command. This only drains data that has already arrived.
				tcpStream.Read(buffer, 0, buffer.Length);
			}

			// Some debug output
			if (_log != null)
			{
				// totalDataRead counts body bytes only, without the status line and the end
				// marker.
				_log.Info(string.Format("Successfully retrieved message of size ({0}) from the pop3 server.", totalDataRead), null);
			}
		}
		#endregion

		#region Delete
		/// <summary>
		/// Delete a message from messagebox at the pop3 server identified by the pop3 message id. Get the id:s
		/// for the messages by calling 'list()'. This function will throw an Pop3StreamException if
		/// anything goes wrong with deleting the message.
		/// </summary>
		/// <param name="messageId">Id of the message to retrieve as retrieved by calling 'list()'.</param>
		public void Delete(int messageId)
		{
			// Delete requires an open connection.
			if (_client == null) throw new System.Exception("Unable to send command. Please call connect() before trying to sand any commands to the pop3 server.");

			// Send the delete command.
			POP3Response response = SendSingleLineCommand("DELE " + messageId);
			if (!response.StatusCodeOk) throw new Pop3StreamException(string.Format("Deleteing message id ({0}) failed.", messageId), response.CompleteResponse);

			// Some debug output
			if (_log != null)
			{
				_log.Info(string.Format("Successfully deleted message id ({0}) from the pop3 server.", messageId), null);
			}
		}
		#endregion

		#region Disconnect
		/// <summary>
		/// Disconnect from the pop3 server. This function will throw an Pop3StreamException if
		/// anything goes wrong with disconnecting, but the connection socket will be closed anyhow.
		/// </summary>
		public void Disconnect()
		{
			// We might not be connected.
			if (_client == null)
				return;

			// Disconnect
			if (!Connected)
			{
				// If the socket is already down, QUIT is skipped.
				if (_log != null)
					_log.Debug("Called disconnect but the socket was not connected.", null);
				return;
			}

			try
			{
				// Whether QUIT fails or succeeds, _client ends up null.
				POP3Response response = SendSingleLineCommand("QUIT");

				if (!response.StatusCodeOk)
				{
					throw new Pop3StreamException("Disconnect failed.", response.CompleteResponse);
				}

				// Close the connection
				_client.Close();
				_client = null;

				// Some debug output
				if (_log != null)
				{
					_log.Debug("Successfully disconnected from the pop3 server.", null);
				}
			}
			catch (System.Exception)
			{
				// Make sure we insert null into the _client object
				if (_client != null) _client.Close();
				_client = null;

				// Rethrow
				throw;
			}
		}
		#endregion

		#region SendCommand
		/// <summary>
		/// Send a generic command to the pop3 server.
		/// </summary>
		/// <param name="command">The command to send to the server.</param>
		/// <param name="isMultiLine">True if the command yields a response consisting of multiple lines, false if is a single line response.</param>
		/// <returns>The textual response from the pop3 server.</returns>
		private string SendCommand(string command, bool isMultiLine)
		{
			// Retrieve the stream
			NetworkStream stream = _client.GetStream();
			// A trailing CRLF is removed and exactly one is added back. Both "LIST" and "LIST"
			// CRLF are sent as "LIST" CRLF.
			if (!stream.CanWrite) throw new TryAgainException("Unable to write to tcp socket. CanWrite returned false.");

			// Chop off any \r\n at the end, needed to add \r\n afterwards anyway
			if (command.Length >= 2 && command[command.Length - 1] == '\n' && command[command.Length - 2] == '\r')
			{
				// Chop off
				command = command.Remove(command.Length - 2);
			}
			command += "\r\n"; // Do append the required \r\n. Yes, the RFC is clear that it must be \r\n and not \n\r, go figure.

			// Encode the command string
			byte[] commandBytes = System.Text.Encoding.ASCII.GetBytes(command);

			// Send the command.
			stream.Write(commandBytes, 0, commandBytes.Length);

			// Read the response
			return ReadServerResponse(isMultiLine);
		}

		/// <summary>
		/// Send a command that takes a response consisting of a single line.
		/// </summary>
		/// <param name="command">The command to send.</param>
		/// <returns>The single line response.</returns>
		private POP3Response SendSingleLineCommand(string command)
		{
			// Send the command
			string response = SendCommand(command, false);

			// Return the response
			return new POP3Response(response);
		}
		#endregion

		#region ReadServerResponse
		/// <summary>
		/// Read a single line server response.
		/// </summary>
		/// <returns>The read server response.</returns>
		private POP3Response ReadServerResponse()
		{
			// Read the response
			string response = ReadServerResponse(false);

			// Return the response
			return new POP3Response(response);
		}
		/// <summary>
		/// Read a server response that can be either single line or multi lined.
		/// </summary>
		/// <param name="isMultiline">Set to true of this is a multi line response, false for single line.</param>
		/// <returns>The read server response.</returns>
		private string ReadServerResponse(bool isMultiline)
		{
			// Replies are accumulated as ASCII text until IsCompleteResponse accepts them. The
			// 30-second deadline is checked only after a read returns.
			NetworkStream stream = _client.GetStream();

			// Setup the read timeout
			DateTime timeout = DateTime.Now.AddSeconds(30);

			// Start the read loop
			StringBuilder strBuild = new StringBuilder();
			do
			{
				// Start reading the array
				if (!stream.CanRead) throw new TryAgainException("Unable to read from tcp socket. CanRead returned false.");
				byte[] buffer = new byte[4096];

				int numberOfBytesRead = stream.Read(buffer, 0, buffer.Length);
				if (numberOfBytesRead == 0)
				{
					// A read of zero bytes means the server closed the connection.
					throw new TryAgainException("Failed to read expected data from the socket. NumberOfBytesRead was 0.");
				}

				strBuild.Append(System.Text.Encoding.ASCII.GetString(buffer, 0, numberOfBytesRead));

				// Check if we received the complete response
				string response = strBuild.ToString();
				if (POP3Response.IsCompleteResponse(response, isMultiline))
				{
					// Done
					return response;
				}

				// Continue loop until we have received what we need from the server
			} while (DateTime.Now < timeout);

			throw new TryAgainException(string.Format("Timeout reached while looping for data from the POP3 server. Data gathered from server at timeout ({0}).", strBuild));
		}
		#endregion

		#region IDisposable Members
		public void Dispose()
		{
			Disconnect();
		}

		#endregion

		#region Properties

		public bool Connected
		{
			get
			{
				if (_client == null) return false;

				return _client.Connected;
			}
		}

		#endregion

		#region Inner classes
		public class POP3Response
		{
			/// <summary>
			/// Decides whether accumulated text is a whole reply. Under 5 characters it is never
			/// complete. A multi-line reply needs CRLF "." CRLF. A reply starting with "-ERR"
			/// counts as single-line even when multi-line was expected, so it ends at its first
			/// CRLF.
			/// </summary>
			public static bool IsCompleteResponse(string r, bool isMultiline)
			{
				// Check if the response is at least 5 characters long
				if (r.Length < 5) return false;

				// Check for end of response for multiline responses
				if (isMultiline && string.Compare(r.Substring(0, 4), "-ERR", true) != 0)
				{
					return r.LastIndexOf("\r\n.\r\n") >= 0;
				}

				return r.LastIndexOf("\r\n") >= 0;
			}

			/// <summary>
			/// The complete response from the pop3 server.
			/// </summary>
			public string CompleteResponse { get; private set; }

			/// <summary>
			/// True if the response status code was ok, false if else.
			/// </summary>
			public bool StatusCodeOk { get; private set; }

			/// <summary>
			/// True if the response was a multiline response, false if else.
			/// </summary>
			public bool IsMultiline { get; private set; }

			/// <summary>
			/// Parse the pop3 response.
			/// </summary>
			/// <param name="completeResponse">The raw response from the pop3 server.</param>
			public POP3Response(string completeResponse)
				: this(completeResponse, false)
			{
			}

			/// <summary>
			/// Parse the pop3 response
			/// </summary>
			/// <param name="completeResponse">The raw response from the pop3 server.</param>
			/// <param name="isMultiline">Set to true if the type of command producing this response yields a multiline response.</param>
			public POP3Response(string completeResponse, bool isMultiline)
			{
				if (completeResponse == null) throw new System.Exception("Invalid POP3 server response. Response was null.");
				// The shortest accepted reply is 5 characters, for example "+OK" CRLF. This also
				// makes the Substring below safe.
				if (completeResponse.Length < 5) throw new System.Exception("Invalid POP3 server response. Response was less than 5 characters long");

				IsMultiline = isMultiline;
				CompleteResponse = completeResponse;
				// Success is decided only by a case-insensitive "+OK" in the first three
				// characters.
				StatusCodeOk = string.Compare(completeResponse.Substring(0, 3), "+OK", true) == 0;
			}

			/// <summary>
			/// Splits the body into lines and drops empty lines and the "+OK" status line. A
			/// leading dot is removed, so the lone "." terminator disappears. Any line starting
			/// with "-ERR" throws.
			/// </summary>
			protected List<string> GetMultiLineResponse()
			{
				List<string> lines = new List<string>();

				// Analyze the data
				string[] entries = CompleteResponse.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
				foreach (string str in entries)
				{
					if (str.StartsWith("-ERR", true, System.Globalization.CultureInfo.CurrentCulture))
						// Oops, the response was an error
						throw new System.Exception(string.Format("Tried to parse an error response as a multi line response. Complete response ({0})", CompleteResponse));

					// Output line removing the first character
					if (str.StartsWith("."))
					{
						// End of multi line response
						// Remove the dot "."
						if (str.Length > 1)
						{
							lines.Add(str.Substring(1, str.Length - 1));
						}
					}
					else if (!str.StartsWith("+OK", true, System.Globalization.CultureInfo.CurrentCulture))
					{
						lines.Add(str);
					}
				}

				return lines;
			}
		}

		public class POP3Message
		{
			/// <summary>
			/// Server side identification of the message.
			/// </summary>
			public int MessageId { get; private set; }

			/// <summary>
			/// Size in bytes of the message on the server.
			/// </summary>
			public int Size { get; private set; }

			/// <summary>
			/// Initialize the message from the given text line.
			/// </summary>
			/// <param name="line">The textual line to create this message from.</param>
			public POP3Message(string line)
			{
				// A LIST line must be exactly "<id> <size>" with one space. For example, "3 1200"
				// gives MessageId 3 and Size 1200. Extra spaces, or values that do not fit an int,
				// throw.
				string[] items = line.Split(new char[] { ' ' });
				if (items.Length != 2)
					throw new System.Exception(string.Format("Invalid list response line ({0}).", line));

				int val;
				if (!int.TryParse(items[0], out val))
				{
					throw new System.Exception(string.Format("Invalid list response line ({0}).", line));
				}
				MessageId = val;

				if (!int.TryParse(items[1], out val))
				{
					throw new System.Exception(string.Format("Invalid list response line ({0}).", line));
				}
				Size = val;
			}
		}

		public class POP3ListResponse : POP3Response
		{
			public List<POP3Message> Messages { get; private set; }
			public POP3ListResponse(string completeResponse)
				: base(completeResponse, true)
			{
				// On -ERR, Messages stays null. List throws before returning it.
				if (!StatusCodeOk)
					return;

				List<string> lines = GetMultiLineResponse();

				// Instantiate the list of messages
				Messages = new List<POP3Message>(lines.Count);
				foreach (string line in lines)
				{
					Messages.Add(new POP3Message(line));
				}
				// All done!
			}
		}
		#endregion
	}
}
