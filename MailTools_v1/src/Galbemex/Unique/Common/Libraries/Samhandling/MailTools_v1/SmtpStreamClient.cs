using System;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Text;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1
{
	/// <summary>
	/// Class that encapsulates and simplifies the operation of sending email messages to a smtp server.
	/// </summary>
	public class SmtpStreamClient : IDisposable
	{
		#region Fields
		/// <summary>
		/// The tcp client used for opening the connection to the smtp server.
		/// </summary>
		private TcpClient _client;

		/// <summary>
		/// Optional, the log used for error outputs. If this parameter is null no log entries will be added.
		/// </summary>
		private readonly ILog _log;
		#endregion

		#region Constructor
		/// <summary>
		/// log may be null, in which case nothing is logged.
		/// </summary>
		public SmtpStreamClient(ILog log)
		{
			_log = log;
		}
		#endregion

		#region Connect
		/// <summary>
		/// Connect to the given smtp server on the specified port. This function will throw a TryAgainException if
		/// anything goes wrong with connecting.
		/// </summary>
		/// <param name="host">Hostname or address where the smtp server resides.</param>
		/// <param name="port">Port number to connect on.</param>
		public void Connect(string host, int port)
		{
			// Every failure, including one while closing a previous connection, is wrapped in
			// TryAgainException, and _client is left null.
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
				networkStream.WriteTimeout = 60 * 1000;

				// Ensure we can write
				if (!networkStream.CanWrite) throw new TryAgainException("Unable to write to tcp socket.");

				// Read the greeting message
				ReadServerResponse(220);

				// Hi there! Ya!
				SendSMTPCommand("HELO " + Environment.MachineName, 250);

				// Some debug output
				if (_log != null)
				{
					_log.Debug(string.Format("Successfully connected to smtp server ({0}) port ({1}).", host, port), null);
				}
			}
			catch (System.Exception e)
			{
				// Make sure we insert null into the _client object
				if (_client != null) _client.Close();
				_client = null;

				// Rethrow
				throw new TryAgainException("Connection failed, will try again", e);
			}
		}
		#endregion

		#region Disconnect
		/// <summary>
		/// Disconnect from the smtp server. This function will throw an exception if
		/// anything goes wrong with disconnecting, but the connection socket will be released anyhow.
		/// </summary>
		public void Disconnect()
		{
			// Disconnect from the server if we're connected.
			if (_client != null)
			{
				// QUIT is sent only while the socket is connected. _client becomes null either
				// way, even when QUIT fails.
				try
				{
					// If we are connected we send the QUIT command before disconnecting
					if (_client.Connected)
					{
						SendSMTPCommand("QUIT", 221);
						_client.Close();
					}

					// Close the connection
					_client.Close();
					_client = null;

					// Some debug output
					if (_log != null)
					{
						_log.Debug("Successfully disconnected from the smtp server.", null);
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
		}
		#endregion

		#region SendMail
		/// <summary>
		/// All addresses are checked before any command is sent, so an invalid message sends
		/// nothing. CR or LF in an address is rejected because the address is placed inside a
		/// command line, where a line break would end the command early.
		/// </summary>
		public void SendMail(MimeMessage message)
		{
			// Test usage of the message object
			MimeRecipient sender = message.From;
			List<MimeRecipient> recipients = message.Recipients;

			if (sender == null || string.IsNullOrEmpty(sender.Address))
				throw new System.Exception("Unable to send mail. No sender email address specified.");

			if (ContainsLineBreak(sender.Address))
				throw new System.Exception("Unable to send mail. The sender email address contains line break characters.");

			if (recipients == null || recipients.Count == 0)
				throw new System.Exception("Unable to send mail. No recipient email address specified.");

			foreach (MimeRecipient recipient in recipients)
			{
				if (recipient == null || string.IsNullOrEmpty(recipient.Address))
					throw new System.Exception("Unable to send mail. One of the recipient email addresses was empty.");

				if (ContainsLineBreak(recipient.Address))
					throw new System.Exception("Unable to send mail. One of the recipient email addresses contains line break characters.");
			}

			// Start sending the mail comprising the smtp conversation
			SendSMTPCommand("RSET", 250);
			// RSET runs first so a transaction left over on a reused connection is cleared before
			// MAIL FROM.
			SendSMTPCommand("MAIL FROM: <" + sender.Address + ">", 250);
			foreach (MimeRecipient recipient in recipients)
			{
				// Every recipient must be answered with 250. Any other code stops the send with
				// TryAgainException.
				SendSMTPCommand("RCPT TO: <" + recipient.Address + ">", 250);
			}
			// The server must answer 354 before message content is written.
			SendSMTPCommand("DATA", 354);

			// Write the mail contents
			{
				NetworkStream tcpStream = _client.GetStream();
				
				message.WriteToStream(tcpStream);

				// End tag
				byte[] end = Encoding.ASCII.GetBytes("\r\n.\r\n");
				// CRLF "." CRLF ends the DATA section. The server then confirms the whole message
				// with 250.
				tcpStream.Write(end, 0, end.Length);

				if (_log != null)
				{
					_log.Debug(string.Format("Successfully wrote data."), null);
				}

				ReadServerResponse(250);

				// Done!
				if (_log != null)
				{
					_log.Debug("Successfully completed sending the mail.", null);
				}
			}
		}
		#endregion

		#region ExecuteSmtpCommmand
		private static bool ContainsLineBreak(string value)
		{
			return value.IndexOfAny(new char[] { '\r', '\n' }) >= 0;
		}

		/// <summary>
		/// expectedResponse defaults to 250. A different status code throws TryAgainException.
		/// </summary>
		private SMTPResponse SendSMTPCommand(string command, int expectedResponse = 250)
		{
			if (_log != null)
			{
				_log.Debug(string.Format("Sending command to SMTP server ({0}). Expecting response code ({1}).", command, expectedResponse), null);
			}

			// Retrieve the stream
			NetworkStream stream = _client.GetStream();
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
			return ReadServerResponse(expectedResponse);
		}
		#endregion

		#region ReadServerResponse
		/// <summary>
		/// Reads until a final reply line arrives and no partial line is pending. The bytes of an
		/// unfinished line are kept at the start of the buffer between reads.
		/// </summary>
		private SMTPResponse ReadServerResponse(int expectedResponse)
		{
			// Get the tcp stream
			NetworkStream stream = _client.GetStream();

			// Create a new response object
			SMTPResponse response = new SMTPResponse();

			// Read the data
			byte[] p, buffer = new byte[4096];
			int leftOver = 0;
			
			// Setup the read timeout
			DateTime timeout = DateTime.Now.AddSeconds(30);

			List<string> lines; int num;
			do
			{
				// Start reading the array
				if (!stream.CanRead) throw new TryAgainException("Unable to read from tcp socket. CanRead returned false.");
				// Reading resumes after any kept partial line.
				num = stream.Read(buffer, leftOver, buffer.Length - leftOver);
				if (num == 0)
				{
					throw new TryAgainException("Failed to read expected data from the socket. NumberOfBytesRead was 0.");
				}

				// Try to split the read data into answers. Also returning any unhandled data not terminated in \r\n
				SplitServerResponse(buffer, num + leftOver, out lines, out p);

				// Process the lines read.
				foreach (string s in lines)
					response.AddResponseLine(s);

				// Carefully store the unhandled data
				if (p != null)
				{
					// A partial line that already fills the whole 4096-byte buffer can never be
					// completed.
					if(p.Length >= buffer.Length)
					{
						// Upps! No more buffer but there is still unprocessed data within
						throw new TryAgainException(string.Format("Unable to read server response. The buffer of size ({0}) got full without finding a CTLF pair to terminate the server response line.", buffer.Length));
					}

					leftOver = p.Length;
					p.CopyTo(buffer, 0);
				}
				else leftOver = 0;

				// Check if we have reached timeout
				if (DateTime.Now >= timeout)
				{
					// The 30-second deadline is checked only after a read returns.
					throw new TryAgainException(string.Format("Timeout reached while looping for data from the SMTP server. Data gathered from server at timeout ({0}).", response));
				}

				// Stop when no unhandled data is left and the SMTP server is done with the response.
				// Reaching the timeout throws TryAgainException above.

			} while(p != null || !response.IsComplete);

			// Some debug output
			if (_log != null)
			{
				_log.Debug(string.Format("Got response from SMTP server (expecting response code ({0})):\r\n{1}\r\n", expectedResponse, response.ResponseString), null);
			}

			// The status code comes from the first line of the reply.
			if (response.StatusCode != expectedResponse)
			{
				throw new TryAgainException(string.Format("Error from SMTP server. Received the following response:\r\n{0}", response));
			}

			// Done!
			return response;
		}

		/// <summary>
		/// One SMTP reply line. A hyphen in the fourth position, as in "250-SIZE", means more lines
		/// follow. "250 OK" is the last line.
		/// </summary>
		public class SMTPResponseLine
		{
			/// <summary>
			/// The status code at the start of the response.
			/// </summary>
			public int StatusCode { get; private set; }

			/// <summary>
			/// The complete response line as maintained by the server.
			/// </summary>
			public string ResponseLine { get; private set; }

			/// <summary>
			/// True if this is the last line in the server response.
			/// </summary>
			public bool IsLastLine { get; private set; }

			/// <summary>
			/// Class representing a single SMTP response line.
			/// </summary>
			/// <param name="responseLine">The textual representation as received from the SMTP server.</param>
			public SMTPResponseLine(string responseLine)
			{
				if (responseLine == null) throw new TryAgainException("Invalid SMTP server response. Response was null.");
				if (responseLine.Length < 3) throw new TryAgainException("Invalid SMTP server response. Response was less than 3 characters long");

				ResponseLine = responseLine;

				// Response code is between 000 and 555
				string sc = responseLine.Substring(0, 3);
				int code;
				// The first three characters must parse as an integer, or the line is rejected.
				if (!int.TryParse(sc, out code))
				{
					throw new TryAgainException(string.Format("Unable to parse response code from SMTP server as a number. Parsing response string ({0})", responseLine));
				}

				StatusCode = code;
				IsLastLine = true;

				if (responseLine.Length > 4 && responseLine[3] == '-')
					IsLastLine = false;
			}

			public override string ToString()
			{
				return string.Format("Status code ({0}), Is last line ({1}), response line ({2}).", StatusCode, IsLastLine, ResponseLine);
			}
		}

		/// <summary>
		/// Splits raw bytes into lines ended by CR LF. Each byte becomes one char. Only CR directly
		/// followed by LF ends a line, so a lone LF stays inside the line. Example: "250 OK" CR LF
		/// "25" gives the line "250 OK" and leftOver "25".
		/// </summary>
		private static void SplitServerResponse(byte[] buffer, int numberOfBytesRead, out List<string> responseLines, out byte[] leftOver)
		{
			responseLines = new List<string>();
			leftOver = null;

			StringBuilder sb = new StringBuilder();
			int startLeftOver = -1;
			bool ended = false;

			for (int i = 0; i < numberOfBytesRead; i++)
			{
				// Don´t assume we always find a \r or \n, the leftOver bytes < numberOfBytesRead is a legal state.
				char c = (char)buffer[i];

				// startLeftOver marks where the current unfinished line begins, or -1 when no line
				// is open.
				if(startLeftOver == -1)
					startLeftOver = i;

				if (ended && c == '\n')
				{
					// Done reading a "line", remove the previous \r character
					ended = false;
					// The CR appended on the previous byte is removed from the finished line.
					sb.Remove(sb.Length - 1, 1);

					// Add the line to the response list
					responseLines.Add(sb.ToString());

					// Reset the tracking values
					sb = new StringBuilder();
					startLeftOver = -1;
				}
				else 
				{
					// Continue reading the line
					sb.Append(c);

					// The next character can be used to identify if we´ve reached the end of the "line".
					ended = c == '\r';
				}
			}

			// Check if we are finished. If startLeftOver < 0 the buffer is empty, i.e. we have a complete response (IsComplete could be false though)
			if (startLeftOver == -1)
				return;

			// Ok, there was an incomplete. Store leftOver bytes at start of buffer
			int leftOverCount = numberOfBytesRead - startLeftOver;
			leftOver = new byte[leftOverCount];
			Array.Copy(buffer, startLeftOver, leftOver, 0, leftOverCount);
		}
		#endregion

		#region IDisposable Members
		public void Dispose()
		{
			// Ensure we try to disconnect in a nice way
			Disconnect();
		}
		#endregion

		#region Inner classes
		public class SMTPResponse
		{
			/// <summary>
			/// List of the lines in the response
			/// </summary>
			public List<SMTPResponseLine> Lines { get; private set; }

			/// <summary>
			/// True if the entire response from the server has been read, false if not.
			/// </summary>
			public bool IsComplete { get; private set; }

			/// <summary>
			/// The status code from the server for the entire response. This status code is acquired from the first
			/// response line.
			/// </summary>
			public int StatusCode { get; private set; }


			/// <summary>
			/// -1 marks that no line has been added yet.
			/// </summary>
			public SMTPResponse()
			{
				Lines = new List<SMTPResponseLine>();
				IsComplete = false;
				StatusCode = -1;
			}

			public void AddResponseLine(string responseLine)
			{
				SMTPResponseLine l = new SMTPResponseLine(responseLine);
				Lines.Add(l);

				// Once a last line has been seen, IsComplete stays true.
				if (!IsComplete)
					IsComplete = l.IsLastLine;

				if (StatusCode == -1)
					StatusCode = l.StatusCode;
			}

			public override string ToString()
			{
				StringBuilder sb = new StringBuilder();
				sb.AppendLine(string.Format("SMTPResponse IsComplete ({0}), StatusCode ({1}).", IsComplete, StatusCode));
				sb.AppendLine("Response lines:");

				sb.AppendLine(ResponseStringDebug);

				return sb.ToString();
			}

			public string ResponseStringDebug
			{
				get
				{
					StringBuilder sb = new StringBuilder();

					foreach (SMTPResponseLine l in Lines)
					{
						sb.AppendLine(l.ToString());
					}

					return sb.ToString();
				}
			}

			public string ResponseString
			{
				get
				{
					StringBuilder sb = new StringBuilder();

					foreach (SMTPResponseLine l in Lines)
						sb.AppendLine(l.ResponseLine);

					return sb.ToString();
				}
			}
		}


		#endregion
	}
}
