/*
 * Stores incoming Kith messages as rows in NoNAVResponseMessage through ADO.NET provider
 * factories, and builds an AppRec reply when the message asks for one. SaveMessage dispatches on
 * the message kind and hands Kith messages to InsertMessage. InsertMessage opens one connection
 * and runs a parameterised insert whose placeholder syntax depends on ProviderName. When the
 * stored message is itself an AppRec, it then calls UpdateAppRec on the same open connection to
 * set the status of the matching lnkBetalingEDI row. The outgoing-message members return empty
 * values or do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.ServiceModel;

using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterCommon_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using ILog = Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1.ILog;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.OpusApplicationAdapter_v1
{
	/// <summary>
	/// Every database operation creates a fresh connection from the ConnectionString and
	/// ProviderName held by the base class, so an instance keeps no connection between calls.
	/// </summary>
	public class OpusApplicationAdapter : ApplicationAdapterBase, IApplicationAdapter
	{
		public OpusApplicationAdapter(string connectionString, string providerName)
			: base(connectionString, providerName)
		{
		}

		/// <summary>
		/// Opens and immediately closes one connection, so a bad provider name or connection string
		/// surfaces as an exception from GetFactory or Open; nothing is queried.
		/// </summary>
		public void TestConnection()
		{
			DbProviderFactory factory = DbProviderFactories.GetFactory(ProviderName);
			using (DbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = ConnectionString;
				conn.Open();
				conn.Close();
			}
		}

		/// <summary>
		/// conversationId and acceptInvalidSSN are not read here. For Kith messages the insert runs
		/// first and its exceptions reach the caller, while an exception raised while building the
		/// AppRec is only logged and turns into a null result. A null return means no receipt is
		/// produced.
		/// </summary>
		public IAppRecHandler SaveMessage(string conversationId, IMessage iMessage, Stream originalMessageStream, ILog log, bool acceptInvalidSSN)
		{
			// Fenrerel messages are never stored and always yield null.
			if (iMessage is FenrerelHandler)
			{
				FenrerelMessage message = ((FenrerelHandler)iMessage).GetConvenienceClass();
				switch (message.FenrerelMessageType)
				{
					case FenrerelMessageType.SMSReceipt:
						// We don't want to insert SMS Receipt in db
						FenrerelSMSReceipt oktReceipt = (FenrerelSMSReceipt)message;
						return null;
					default:
						return null;
				}
			}
			else if (iMessage is IKithMessage)
			{
				// All Kith messages will end up here
				IKithMessage message = (IKithMessage)iMessage;
				MessageType messageType = message.MessageType;
				// Runs before the AppRec branch, so the message is stored even when CreateAppRec
				// is false or AppRec creation fails.
				InsertMessage(message, originalMessageStream, log);

				try
				{
					//create apprec if to be createt
					if (message is IAppRecSupport)
					{
						IAppRecSupport appRecSupportedMessage = (IAppRecSupport)message;
						if (!appRecSupportedMessage.CreateAppRec) return null;

						IAppRecHandler appRec = AppRecCommon.CreateHandler(messageType, message.MessageVersion);
						// The reply always carries status Ok and names this application, by
						// ApplicationData's name and version, as its creator.
						appRec.AddAppRec(ApplicationData.ApplicationName, ApplicationData.ApplicationVersion, DateTime.Now, AppRecCommon.AppRecStatus.Ok);
						appRecSupportedMessage.SetAppRecSender(appRec);
						appRecSupportedMessage.SetAppRecReceiver(appRec);
						// Copying sender, receiver and original message id from the incoming
						// message ties the receipt back to the message it acknowledges.
						appRecSupportedMessage.SetOriginalMsgId(appRec);
						return appRec;
					}
				}
				catch (Exception e)
				{
					// log may be null in every method of this class, so each use is guarded.
					if (log != null)
					{
						log.Error("Failed to generate AppRec from message with messageType: " + messageType + "\r\n\r\n" + e + "\r\nDetail: " + e.Data["detail"]);
					}
				}
				return null;
			}
			else
			{
				// Any message that is neither Fenrerel nor Kith cannot be stored.
				throw new UnsaveableMessageTypeException(iMessage.MessageType);
			}

		}

		/// <summary>
		/// Maps the status code of a received AppRec to a one-letter EDIStatus and writes it to the
		/// lnkBetalingEDI row whose MessageGUID equals the id of the acknowledged message. It
		/// relies on the caller's already open connection. An unknown status code and a missing row
		/// are both logged instead of thrown.
		/// </summary>
		private void UpdateAppRec(DbConnection conn, IAppRecHandler appRec, DbProviderFactory factory, ILog log)
		{
			String tmp;
			DateTime expectedMessageDate;
			String originalMessageId;
			// Only the original message id is used afterwards; tmp just absorbs out values that
			// are not needed.
			appRec.GetOriginalMsgId(out tmp, out expectedMessageDate, out originalMessageId);

			DateTime messageDate;
			String messageId;
			String statusCode;
			appRec.GetAppRec(out tmp, out tmp, out tmp, out tmp, out messageDate, out messageId, out statusCode);

			String edistatus;
			// For example status "2" gives EDIStatus "A"; any other code than "1", "2" or "3",
			// null included, logs and returns without touching the database.
			switch (statusCode)
			{
				case "1": edistatus = "O"; break;
				case "2": edistatus = "A"; break;
				case "3": edistatus = "D"; break;
				default:
					if (log != null)
					{
						log.Error("Unable to update EDIStatus of message in table lnkBetalingEDI: Unknown AppRec status. Original message id: " + originalMessageId + ", AppRec message id: " + messageId + ", Status code: " + statusCode);
					}
					return;
			}

			String messageGuidMarker;
			// SQL Server uses @name and the Oracle client uses :name. Any other provider falls
			// back to the positional ? marker, where the parameter name is ignored and only the
			// order of parameters counts.
			switch (ProviderName)
			{
				case "System.Data.SqlClient": messageGuidMarker = "@MessageGUID"; break;
				case "System.Data.OracleClient": messageGuidMarker = ":MessageGUID"; break;
				default: messageGuidMarker = "?"; break;
			}

			DbCommand cmd = factory.CreateCommand();
			cmd.CommandType = CommandType.Text;
			// edistatus can only be one of the three letters set above; the GUID itself is passed
			// as a parameter.
			cmd.CommandText = "UPDATE lnkBetalingEDI SET EDIStatus = '" + edistatus + "' WHERE MessageGUID = " + messageGuidMarker;
			DbParameter parameter = cmd.CreateParameter();
			parameter.ParameterName = "MessageGUID";
			parameter.DbType = DbType.String;
			// A null original message id is sent as DBNull.
			parameter.Value = (object)originalMessageId ?? DBNull.Value;
			cmd.Parameters.Add(parameter);
			cmd.Connection = conn;
			int updated = cmd.ExecuteNonQuery();
			// Zero affected rows means no lnkBetalingEDI row carries that GUID.
			if (updated == 0)
			{
				if (log != null)
				{
					log.Error("Unable to update EDIStatus of message in table lnkBetalingEDI: Message not found. Original message id: " + originalMessageId + ", AppRec message id: " + messageId);
				}
			}
		}

		/// <summary>
		/// Writes one NoNAVResponseMessage row from a Kith message and its raw bytes, then updates
		/// the acknowledged payment row when the message is an AppRec. A missing
		/// ExternalMessageTypeId or MessageId throws MandatoryTagMissingException before anything
		/// is executed. The other fields become DBNull when null.
		/// </summary>
		private void InsertMessage(IKithMessage message, Stream xmlMessage, ILog log)
		{
			DbProviderFactory factory = DbProviderFactories.GetFactory(ProviderName);

			using (DbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = ConnectionString;
				conn.Open();

				DbCommand cmd = factory.CreateCommand();
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				DbParameter parameter;

				// The three statements differ only in placeholder syntax. The parameters below are
				// added in the same order as the column list, which the positional ? form in the
				// default branch depends on.
				switch (ProviderName)
				{
					case "System.Data.SqlClient":
						cmd.CommandText = "INSERT INTO NoNAVResponseMessage (BirthDate, PersonalNo, ExternalMessageTypeId, MessageGUID, RefToParentGUID, RefToConversationGUID, xmlMessage, MessageDate, SenderTopOrg, SenderPerson, ReceiverTopOrg, ReceiverPerson, ApprecStatus) VALUES (@BirthDate, @PersonalNo, @ExternalMessageTypeId, @MessageGUID, @RefToParentGUID, @RefToConversationGUID, @xmlMessage, @MessageDate, @SenderTopOrg, @SenderPerson, @ReceiverTopOrg, @ReceiverPerson, @ApprecStatus)";
						break;

					case "System.Data.OracleClient":
						cmd.CommandText = "INSERT INTO NoNAVResponseMessage (BirthDate, PersonalNo, ExternalMessageTypeId, MessageGUID, RefToParentGUID, RefToConversationGUID, xmlMessage, MessageDate, SenderTopOrg, SenderPerson, ReceiverTopOrg, ReceiverPerson, ApprecStatus) VALUES (:BirthDate, :PersonalNo, :ExternalMessageTypeId, :MessageGUID, :RefToParentGUID, :RefToConversationGUID, :xmlMessage, :MessageDate, :SenderTopOrg, :SenderPerson, :ReceiverTopOrg, :ReceiverPerson, :ApprecStatus)";
						break;

					default:
						cmd.CommandText = "INSERT INTO NoNAVResponseMessage (BirthDate, PersonalNo, ExternalMessageTypeId, MessageGUID, RefToParentGUID, RefToConversationGUID, xmlMessage, MessageDate, SenderTopOrg, SenderPerson, ReceiverTopOrg, ReceiverPerson, ApprecStatus) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
						break;
				}

				parameter = cmd.CreateParameter();
				parameter.ParameterName = "BirthDate";
				parameter.DbType = DbType.DateTime;
				// DateOfBirth is nullable; its Value is read only after the null check.
				if (message.DateOfBirth == null)
				{
					parameter.Value = DBNull.Value;
				}
				else
				{
					parameter.Value = message.DateOfBirth.Value;
				}
				cmd.Parameters.Add(parameter);

				parameter = cmd.CreateParameter();
				parameter.ParameterName = "PersonalNo";
				parameter.DbType = DbType.String;
				if (message.Personnummer == null)
				{
					parameter.Value = DBNull.Value;
				}
				else
				{
					parameter.Value = message.Personnummer;
				}
				cmd.Parameters.Add(parameter);

				parameter = cmd.CreateParameter();
				parameter.ParameterName = "ExternalMessageTypeId";
				parameter.DbType = DbType.String;
				if (message.ExternalMessageTypeId == null)
				{
					// Thrown before the command runs, so nothing is inserted; the using block
					// still disposes the connection.
					throw new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions.MandatoryTagMissingException("MsgType");
				}
				else
				{
					parameter.Value = message.ExternalMessageTypeId;
				}
				cmd.Parameters.Add(parameter);

				parameter = cmd.CreateParameter();
				parameter.ParameterName = "MessageGUID";
				parameter.DbType = DbType.String;
				if (message.MessageId == null)
				{
					throw new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions.MandatoryTagMissingException("Id");
				}
				else
				{
					parameter.Value = message.MessageId;
				}
				cmd.Parameters.Add(parameter);

				parameter = cmd.CreateParameter();
				parameter.ParameterName = "RefToParentGUID";
				parameter.DbType = DbType.String;
				if (message.RefToParent == null)
				{
					parameter.Value = DBNull.Value;
				}
				else
				{
					parameter.Value = message.RefToParent;
				}
				cmd.Parameters.Add(parameter);

				parameter = cmd.CreateParameter();
				parameter.ParameterName = "RefToConversationGUID";
				parameter.DbType = DbType.String;
				if (message.RefToConversation == null)
				{
					parameter.Value = DBNull.Value;
				}
				else
				{
					parameter.Value = message.RefToConversation;
				}
				cmd.Parameters.Add(parameter);

				parameter = cmd.CreateParameter();
				parameter.ParameterName = "xmlMessage";
				parameter.DbType = DbType.Binary;
				// Rewinds so the stored bytes start at the beginning of the stream wherever its
				// position was left; Seek and Length require a seekable stream.
				xmlMessage.Seek(0, SeekOrigin.Begin);
				if (log != null) log.Debug("Adding message to insert statement, message length: " + xmlMessage.Length);

				// An empty stream is stored as NULL rather than as an empty byte array.
				if (xmlMessage.Length == 0)
				{
					parameter.Value = DBNull.Value;
				}
				else
				{
					byte[] buffer = new byte[xmlMessage.Length];
					xmlMessage.Read(buffer, 0, (int)xmlMessage.Length);

					parameter.Value = buffer;
				}
				cmd.Parameters.Add(parameter);

				parameter = cmd.CreateParameter();
				parameter.ParameterName = "MessageDate";
				parameter.DbType = DbType.DateTime;
				parameter.Value = message.MessageDate;
				cmd.Parameters.Add(parameter);

				string orgNo;
				string orgName;
				string orgFunction;

				// Only the organisation number of each party is stored; the name and function
				// outputs are discarded, and the same three variables are reused for all four
				// calls.
				message.SenderTopOrg(out orgNo, out orgName, out orgFunction);
				parameter = cmd.CreateParameter();
				parameter.ParameterName = "SenderTopOrg";
				parameter.DbType = DbType.String;
				if (orgNo == null)
				{
					parameter.Value = DBNull.Value;
				}
				else
				{
					parameter.Value = orgNo;
				}
				cmd.Parameters.Add(parameter);

				message.SenderPerson(out orgNo, out orgName, out orgFunction);
				parameter = cmd.CreateParameter();
				parameter.ParameterName = "SenderPerson";
				parameter.DbType = DbType.String;
				if (orgNo == null)
				{
					parameter.Value = DBNull.Value;
				}
				else
				{
					parameter.Value = orgNo;
				}
				cmd.Parameters.Add(parameter);

				message.ReceiverTopOrg(out orgNo, out orgName, out orgFunction);
				parameter = cmd.CreateParameter();
				parameter.ParameterName = "ReceiverTopOrg";
				parameter.DbType = DbType.String;
				if (orgNo == null)
				{
					parameter.Value = DBNull.Value;
				}
				else
				{
					parameter.Value = orgNo;
				}
				cmd.Parameters.Add(parameter);

				message.ReceiverPerson(out orgNo, out orgName, out orgFunction);
				parameter = cmd.CreateParameter();
				parameter.ParameterName = "ReceiverPerson";
				parameter.DbType = DbType.String;
				if (orgNo == null)
				{
					parameter.Value = DBNull.Value;
				}
				else
				{
					parameter.Value = orgNo;
				}
				cmd.Parameters.Add(parameter);

				// Stays null for ordinary messages, so ApprecStatus is NULL unless the message is
				// itself an AppRec, in which case its raw status code is stored.
				string appRecStatus = null;
				if (message is IAppRecHandler)
				{
					DateTime apprecCreatedTime;
					String apprecMsgId;
					String unused;
					IAppRecHandler apprec = (IAppRecHandler)message;
					apprec.GetAppRec(out unused, out unused, out unused, out unused, out apprecCreatedTime, out apprecMsgId, out appRecStatus);

				}
				parameter = cmd.CreateParameter();
				parameter.ParameterName = "ApprecStatus";
				parameter.DbType = DbType.String;
				if (appRecStatus == null)
				{
					parameter.Value = DBNull.Value;
				}
				else
				{
					parameter.Value = appRecStatus;
				}
				cmd.Parameters.Add(parameter);

				var sb = new System.Text.StringBuilder();
				// Dumps each parameter name and value for the debug log; the byte array appears
				// only as its type name and DBNull as an empty string.
				foreach (DbParameter param in cmd.Parameters)
				{
					sb.Append(param.ParameterName + ": " + param.Value + "\r\n");
				}
				if (log != null) log.Debug("Making insert statement in Opus Dental Adapter:\r\n" + sb);

				cmd.ExecuteNonQuery();

				// Must run before Close because UpdateAppRec uses this open connection. No
				// transaction wraps the two statements, so the insert is not undone if the update
				// throws.
				if (message is IAppRecHandler) UpdateAppRec(conn, (IAppRecHandler)message, factory, log);

				conn.Close();
			}
		}

		/// <summary>
		/// Outgoing messages are not read from this database; the result is null rather than an
		/// empty list, so callers must check for null.
		/// </summary>
		public List<string> ListOutgoingMessages(ILog log)
		{
			// Not supported
			return null;
		}

		/// <summary>
		/// Every out parameter gets a placeholder: null, or MessageType.Unknown for the type.
		/// </summary>
		public void GetOutgoingMessage(string messageId, out MemoryStream xmlMessage, out MessageType messageType, out string conversationId, out string recipientId, out string recipientIdType, out string recipientName, ILog log)
		{
			// Not supported
			conversationId = null;
			messageType = MessageType.Unknown;
			xmlMessage = null;
			recipientName = null;
			recipientIdType = null;
			recipientId = null;
		}

		/// <summary>
		/// Has no effect; there are no outgoing messages to accept.
		/// </summary>
		public void AcceptOutgoingMessage(string messageId, ILog log)
		{
			// Not supported
		}

		/// <summary>
		/// Has no effect; the reason is ignored.
		/// </summary>
		public void RejectOutgoingMessage(string messageId, string reason, ILog log)
		{
			// Not supported
		}

		/// <summary>
		/// The host, port and credentials are ignored.
		/// </summary>
		public void SetLinkWebserviceInfo(string host, int port, string username, string password)
		{
			// Not supported
		}
	}
}
