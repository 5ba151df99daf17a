/*
 * Drives an FTP session over one TCP control connection, optionally wrapped in TLS, and moves file
 * data through separate passive-mode data connections. Connect must run first: it opens the
 * socket, builds the control stream and reads the greeting. Login, the directory commands,
 * listing, transfers, rename and delete each go through SendCommand, which writes one
 * CRLF-terminated line and waits for a reply from ReadServerResponse. A transfer first requests a
 * passive port, connects to it, sends the command, copies the bytes, then reads the closing reply.
 * A 4xx or 5xx reply becomes an FtpStreamException, and Disconnect sends QUIT and drops the
 * socket.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1 {
	public class FtpStreamClient : IDisposable {
		/// <summary>
		/// Null when not connected; the public commands check this before talking to the server.
		/// </summary>
		private TcpClient _client;
		/// <summary>
		/// Control stream created in Connect, either the raw network stream or an SslStream over
		/// it; SendCommand and ReadServerResponse both use it.
		/// </summary>
		private Stream _stream;
		/// <summary>
		/// Host name that TLS authenticates against, on both the control and the data connections.
		/// </summary>
		private string _host;
		private readonly ILog _log;
		/// <summary>
		/// When set and a log is present, each sent command and each received reply is logged, with
		/// the PASS argument masked.
		/// </summary>
		public bool Debug { get; set; }
		public bool Secure { get; private set; }

		public class FtpResponse {
			public int StatusCode { get; private set; }
			public string CompleteResponse { get; private set; }

			/// <summary>
			/// Only the last line is checked: a reply is complete once the text ends in CRLF and
			/// its final line has at least three characters and no hyphen in the fourth position.
			/// For example "150-Opening\r\n" is still waiting, while "150-Opening\r\n150 Ready\r\n"
			/// is complete.
			/// </summary>
			public static bool IsCompleteResponse(string r) {
				if (string.IsNullOrEmpty(r)) return false;
				if (!r.EndsWith("\r\n")) return false;

				string[] lines = r.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
				if (lines.Length < 1) return false;

				string lLine = lines[lines.Length - 1];
				if (lLine.Length < 3) return false;

				// Multiline response not finished
				if (lLine.Length >= 4 && lLine[3] == '-') return false;

				return true;
			}

			/// <summary>
			/// The status code comes from the first three characters, so when two replies arrive in
			/// one read, such as "150 ...\r\n226 ...\r\n", StatusCode is 150 while CompleteResponse
			/// holds both.
			/// </summary>
			public FtpResponse(string completeResponse) {
				if(completeResponse == null) throw new Exception("Invalid Ftp server response. Response was null.");
				if (completeResponse.Length < 5) throw new Exception("Invalid Ftp server response. Response was less than 5 characters long");

				CompleteResponse = completeResponse;
				var statusCodeString = completeResponse.Substring(0, 3);
				int statusCode;
				if (!Int32.TryParse(statusCodeString, out statusCode)) {
					throw new TryAgainException(string.Format("Unable to parse response code from Ftp server as a number. Parsing response string ({0})", completeResponse));
				}
				StatusCode = statusCode;
			}

			/// <summary>
			/// 4xx and 5xx codes count as errors; 1xx, 2xx and 3xx do not.
			/// </summary>
			public bool IsError {
				get {
					if (StatusCode >= 400 && StatusCode <= 599)
						return true;
					return false;
				}
			}
		}

		public FtpStreamClient(ILog log) {
			_log = log;
		}

		public void Connect(string host, int port, bool secure) {
			try {
				// Secure is set before the connection is made because GetNetworkStream reads it.
				Secure = secure;
				// A connection the server has already dropped fails its QUIT. Disconnect clears it
				// all the same, so that failure does not stop the new connection.
				try {
					Disconnect();
				} catch (Exception) {
				}
				_client = new TcpClient();
				_client.Connect(host, port);
				// _host must be set before GetNetworkStream, which authenticates TLS against it.
				_host = host;

				// The control connection keeps one stream, so in secure mode its TLS session is made
				// once here and every command and reply goes through it.
				Stream networkStream = _stream = GetNetworkStream(_client);
				// Each blocking read or write on the control stream gives up after one minute.
				networkStream.ReadTimeout = (int)TimeSpan.FromMinutes(1).TotalMilliseconds;
				networkStream.WriteTimeout = (int)TimeSpan.FromMinutes(1).TotalMilliseconds;
				if (!networkStream.CanWrite) {
					throw new Exception("Unable to write to tcp socket.");
				}
				// The greeting is read before any command is sent, so that it is not taken as the
				// reply to the first command.
				var response = ReadServerResponse();
				if (response.IsError) {
					throw new FtpStreamException("Got an error when connecting to the FTP server.", response.CompleteResponse);
				}
			} catch (Exception) {
				if (_client != null) _client.Close();
				_client = null;
				throw;
			}
		}

		public void Login(string username, string password) {
			if (_client == null) {
				throw new Exception("Unable to log in. Please call connect() before trying to log in.");
			}
			FtpResponse response = SendCommand(string.Format("USER {0}", username));
			// A 331 reply leads to PASS. An error reply to either command throws from SendCommand,
			// so the log line below is reached only after a successful login.
			if (response.StatusCode != 230) { // Skip the password if USER response is 230
				SendCommand(string.Format("PASS {0}", password));
			}
			if (_log != null) {
				_log.Info(string.Format("Successfully logged in to pop3 server. Username ({0}).", username));
			}
		}

		public void CWD(string dir) {
			if (_client == null) {
				throw new Exception("Unable to change directory. Please call connect().");
			}
			SendCommand(string.Format("CWD {0}", dir));
		}

		public void CDUP() {
			if (_client == null) {
				throw new Exception("Unable to change directory to parent directory. Please call connect().");
			}
			SendCommand("CDUP");
		}

		public string PWD() {
			if (_client == null) {
				throw new Exception("Unable to print working directory. Please call connect().");
			}

			// PWD
			var response = SendCommand("PWD");
			// Greedy match from the first quote to the last one: 257 "/pub/files" is current
			// yields /pub/files.
			var regex = new Regex(@"""(.*)"".*");
			var match = regex.Match(response.CompleteResponse);
			if (match.Success) {
				return match.Groups[1].ToString();
			}

			throw new FtpStreamException("Got an invalid response when printing the working directory on the FTP server.", response.CompleteResponse);
		}

		public string List() {
			var memOut = new MemoryStream();
			// The listing arrives on the data channel and is collected in memory; ISO-8859-1 maps
			// each byte to one character, so any byte value decodes.
			SendDataReadCommand("LIST -al", memOut);
			return Encoding.GetEncoding("ISO-8859-1").GetString(StreamHelper.ReadAll(memOut));
		}

		public void Get(string filename, Stream output) {
			SendDataReadCommand(string.Format("RETR {0}", filename), output);
		}

		public void Put(string filename, Stream input) {
			SendDataWriteCommand(string.Format("STOR {0}", filename), input);
		}

		public void Rename(string from, string to) {
			// RNFR from then RNTO to
			SendCommand(string.Format("RNFR {0}", from));
			// RNTO must directly follow RNFR; if RNFR gets an error reply it throws and RNTO is
			// not sent.
			SendCommand(string.Format("RNTO {0}", to));
		}

		public void Delete(string filename) {
			SendCommand(string.Format("DELE {0}", filename));
		}

		private void SendDataReadCommand(string command, Stream output) {
			// The passive channel is connected before the transfer command is sent, and it is
			// disposed afterwards even if a step throws.
			using (var dataClient = GetPassiveDataChannel()) {
				var reply = SendCommand(command);
				ReadData(dataClient, output);
				// Data is read until the server closes the data channel, and only then is the
				// closing reply read.
				ReadTransferEnd(reply);
			}
		}

		private void SendDataWriteCommand(string command, Stream input) {
			using (var dataClient = GetPassiveDataChannel()) {
				var reply = SendCommand(command);
				WriteData(dataClient, input);
				ReadTransferEnd(reply);
			}
		}

		/// <summary>
		/// A transfer is answered twice: a preliminary 1xx reply, then 226 once the data channel is
		/// closed. The second is read here, unless both came in one read, so that the next command
		/// gets its own reply.
		/// </summary>
		private void ReadTransferEnd(FtpResponse reply) {
			string[] lines = reply.CompleteResponse.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			// If the last line is still a 1xx preliminary reply, the final reply is still pending.
			if (lines[lines.Length - 1].StartsWith("1")) {
				var done = ReadServerResponse();
				if (done.IsError) {
					throw new FtpStreamException("Got an error when finishing a transfer on the FTP server.", done.CompleteResponse);
				}
			}
		}

		private TcpClient GetPassiveDataChannel() {
			if (_client == null) {
				throw new Exception("Unable to get passive data channel. Please call connect().");
			}
			var response = SendCommand("PASV");
			// Takes the text between the parentheses of the reply, expected as six comma-separated
			// numbers h1,h2,h3,h4,p1,p2.
			var regex = new Regex(@"\((.*)\).*");
			var match = regex.Match(response.CompleteResponse);
			if (!match.Success) {
				throw new FtpStreamException("Got an invalid response when requesting passive mode on the FTP server. Unable to parse response string.", response.CompleteResponse);
			}
			var commaSeparetedHostAndPort = match.Groups[1].ToString();
			var split = commaSeparetedHostAndPort.Split(',');
			if (split.Length != 6) {
				throw new FtpStreamException("Got an invalid response when requesting passive mode on the FTP server. Invalid number of host and port identifiers.", response.CompleteResponse);
			}

			int highPortBits;
			if (!Int32.TryParse(split[4], out highPortBits)) {
				throw new FtpStreamException("Got an invalid response when requesting passive mode on the FTP server. Failed to parse higher port bits.", response.CompleteResponse);
			}
			int lowPortBits;
			if (!Int32.TryParse(split[5], out lowPortBits)) {
				throw new FtpStreamException("Got an invalid response when requesting passive mode on the FTP server. Failed to parse lower port bits.", response.CompleteResponse);
			}
			// The port is p1 * 256 + p2. For (h1,h2,h3,h4,195,80), 195 << 8 = 49920 and 49920 | 80
			// = 50000. The four host numbers are not used.
			highPortBits = highPortBits << 8;
			var port = highPortBits | lowPortBits;

			// A p1 of 256 or more shifts to at least 65536 and fails the upper port bound, and a
			// negative value fails the lower checks.
			if (highPortBits < 0 || lowPortBits < 0 || lowPortBits > 255 || port < 1 || port > 65535) {
				throw new FtpStreamException("Got an invalid response when requesting passive mode on the FTP server. Port out of range.", response.CompleteResponse);
			}

			// The data channel is opened to the same server as the control connection.
			var host = ((IPEndPoint)_client.Client.RemoteEndPoint).Address;
			var client = new TcpClient();
			client.Connect(host, port);
			return client;
		}

		private Stream GetNetworkStream(TcpClient c) {
			Stream networkStream = c.GetStream();
			if (Secure) {
				// In secure mode each data channel gets its own TLS session, authenticated against
				// the same host name as the control connection.
				var secureStream = new SslStream(networkStream, false, ValidateServerCertificate);
				secureStream.AuthenticateAsClient(_host);
				networkStream = secureStream;
			}

			return networkStream;
		}

		/// <summary>
		/// Returning false for any policy error makes AuthenticateAsClient throw, so the connection
		/// is not used.
		/// </summary>
		private static bool ValidateServerCertificate(object sender, X509Certificate certificate,
							      X509Chain chain, SslPolicyErrors sslPolicyErrors) {
			// Do not allow this client to communicate with unauthenticated servers.
			return sslPolicyErrors == SslPolicyErrors.None;
		}

		private void ReadData(TcpClient dataClient, Stream output) {

			Stream networkStream = GetNetworkStream(dataClient);
			networkStream.ReadTimeout = (int)TimeSpan.FromMinutes(1).TotalMilliseconds;
			networkStream.WriteTimeout = (int)TimeSpan.FromMinutes(1).TotalMilliseconds;
			if (!networkStream.CanRead) {
				throw new Exception("Unable to read from data channel tcp socket.");
			}

			// The copy runs until the server ends the data stream, which marks the end of the file
			// or listing.
			StreamHelper.CopyTo(networkStream, output);
			output.Flush();

			dataClient.Close();
		}

		private void WriteData(TcpClient dataClient, Stream input) {
			Stream networkStream = GetNetworkStream(dataClient);
			networkStream.ReadTimeout = (int)TimeSpan.FromMinutes(1).TotalMilliseconds;
			networkStream.WriteTimeout = (int)TimeSpan.FromMinutes(1).TotalMilliseconds;
			if (!networkStream.CanWrite) {
				throw new Exception("Unable to write to data channel tcp socket.");
			}

			StreamHelper.CopyTo(input, networkStream);
			networkStream.Flush();

			// Closing the data connection after the flush tells the server the upload is finished;
			// ReadTransferEnd then waits for the reply that follows.
			dataClient.Close();
		}


		private FtpResponse SendCommand(string command) {
			Stream networkStream = _stream;
			if (!networkStream.CanWrite) {
				throw new TryAgainException("Unable to write to tcp socket. CanWrite returned false.");
			}
			// One trailing CRLF is stripped so that it is not doubled. Any remaining CR or LF
			// would split the line into a second command, so it is rejected.
			if (command.Length >= 2 && command[command.Length - 1] == '\n' && command[command.Length - 2] == '\r') {
				command = command.Remove(command.Length - 2, 2);
			}
			if (command.IndexOf('\r') >= 0 || command.IndexOf('\n') >= 0) {
				throw new ArgumentException("FTP command arguments must not contain line breaks.", "command");
			}
			command += "\r\n";
			// Encoding.ASCII turns characters outside ASCII into '?', so names containing them are
			// sent altered.
			var buffer = Encoding.ASCII.GetBytes(command);
			networkStream.Write(buffer, 0, buffer.Length);
			// The masked form is used in both the debug log and the exception text.
			var displayCommand = command.StartsWith("PASS ") ? "PASS ****\r\n" : command;
			if (Debug && _log != null) {
				_log.Info(string.Format("Sent to server:\r\n{0}", displayCommand));
			}
			FtpResponse response = ReadServerResponse();
			if (response.IsError) {
				throw new FtpStreamException(string.Format("Got an error when running command ({0}) on the FTP server.", displayCommand), response.CompleteResponse);
			}
			return response;
		}

		private FtpResponse ReadServerResponse() {
			Stream networkStream = _stream;
			// Overall deadline of 30 seconds for a complete reply; a single Read can still block
			// for up to the stream's one-minute timeout.
			var timeout = DateTime.Now.AddSeconds(30);
			var response = new StringBuilder();
			do {
				if (!networkStream.CanRead) {
					throw new TryAgainException(string.Format("Unable to read from tcp socket. CanRead returned false. Data gathered from server at this time ({0}).",
						response));
				}

				var tempBuffer = new byte[4096];
				// A reply can arrive split over several reads, so each chunk is appended and the
				// whole text is rechecked after every read.
				var numberOfBytesRead = networkStream.Read(tempBuffer, 0, tempBuffer.Length);
				// Zero bytes means the server closed the connection.
				if (numberOfBytesRead == 0) {
					throw new TryAgainException(string.Format("Failed to read expected data from the socket. NumberOfBytesRead was 0. Data gathered from server at this time ({0}).",
						response));
				}
				response.Append(Encoding.ASCII.GetString(tempBuffer, 0, numberOfBytesRead));

				var tmpRespString = response.ToString();
				if (FtpResponse.IsCompleteResponse(tmpRespString)) {
					if (Debug && _log != null) {
						_log.Info(string.Format("Reply from server:\r\n{0}", tmpRespString));
					}
					return new FtpResponse(tmpRespString);
				}
			} while (DateTime.Now < timeout);
			throw new TryAgainException(string.Format("Timeout reached while looping for data from the POP3 server. Data gathered from server at timeout ({0}).",
				response));
		}

		public void Disconnect() {
			if (_client != null) {
				try {
					// QUIT goes through SendCommand, so an error reply throws; the catch still
					// closes the socket and clears _client before rethrowing.
					SendCommand("QUIT");
					_client.Close();
					_client = null;
					if (_log != null) {
						_log.Info("Successfully disconnected from the ftp server.");
					}
				} catch (Exception) {
					if (_client != null) _client.Close();
					_client = null;
					throw;
				}
			}
		}


		#region IDisposable Members

		/// <summary>
		/// Releases nothing; the connection stays open until Disconnect is called.
		/// </summary>
		public void Dispose() {
			// No unmanaged resources held directly -- no need to dispose something here
		}
		#endregion
	}
}
