/*
 * Stores incoming messages in the OM_INNBOKS table of a relational database and optionally builds
 * an application receipt (AppRec) to return to the caller. SaveMessage first checks the message
 * type, then calls InsertMessage, which opens a connection from the configured provider name and
 * connection string, binds every column as a parameter and runs the insert. When the stored
 * message is itself an AppRec, InsertMessage then calls UpdateAppRec on the same open connection
 * to write a status letter onto the row in OM_MELDINGER that the receipt refers to.
 * Outgoing-message members return null or empty values, so no outbound traffic is produced.
 * Placeholder syntax depends on ProviderName, so SQL text and parameter order must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterCommon_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using ILog = Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1.ILog;
using IMessage=Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IMessage;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ProfilApplicationAdapter_v1
{
    /// <summary>
    /// An application adapter for the Profil journal application
    /// Version 1 (2007-10-22)
    /// </summary>
    public class ProfilApplicationAdapter : ApplicationAdapterBase, IApplicationAdapter
    {
        #region Constructor

        /// <summary>
        /// Connects to a database like the following example given in the significant OleDb format:
        /// 
        /// Connection string: Provider=SQLOLEDB;Data Source=dbserver.example;Initial Catalog=no_profil_mssql;User ID=sa;Password=YOUR_PASSWORD
        /// Provider name: System.Data.SqlClient
        /// 
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="providerName"></param>
        public ProfilApplicationAdapter(string connectionString, string providerName) : base(connectionString, providerName){}

        /// <summary>
        /// Checks the stored connection settings by opening and closing one connection; any failure
        /// surfaces as an exception from DbProviderFactories.GetFactory or Open, and nothing is
        /// returned on success.
        /// </summary>
        public void TestConnection()
        {
            // GetFactory throws if ProviderName is not a registered ADO.NET provider invariant
            // name, such as "System.Data.SqlClient".
            DbProviderFactory fact = DbProviderFactories.GetFactory(ProviderName);

            using(DbConnection conn = fact.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                // The using block disposes the connection even if Open throws, so Close here only
                // matters on success.
                conn.Close();
            }
        }

        #endregion Constructor

        /// <summary>
        /// Returns null when no receipt is produced, and a populated AppRec handler otherwise;
        /// storage failures are thrown to the caller rather than returned.
        /// </summary>
        public IAppRecHandler SaveMessage(string conversationId, IMessage iMessage, System.IO.Stream originalMessageStream, ILog log, bool acceptInvalidSSN)
        {
            // A message that is not an IKithMessage is rejected before any database work is done.
            if(!(iMessage is IKithMessage))
                throw new UnsaveableMessageTypeException(iMessage.MessageType);
            IKithMessage message = (IKithMessage) iMessage;

            // The type is read before the try block so the catch can include it in the log text.
            MessageType messageType = message.MessageType;

            // The insert is outside the try block, so insert failures and missing mandatory tags
            // propagate to the caller and no receipt is built.
            InsertMessage(message, originalMessageStream, log);

            try
            {
                // Messages that do not implement IAppRecSupport are stored but get no receipt,
                // falling through to the final return null.
                if(message is IAppRecSupport)
                {
                    IAppRecSupport supportAppRec = (IAppRecSupport) message;
                    // The message is already in the database at this point, so returning null only
                    // skips the receipt, not the storage.
                    if(!supportAppRec.CreateAppRec)
                        return null;
                    IAppRecHandler appRec = AppRecCommon.CreateHandler(message.MessageType, message.MessageVersion);
                    // The receipt is always created with status OK and a local DateTime.Now
                    // timestamp, since it follows a successful insert.
                    appRec.AddAppRec(ApplicationData.ApplicationName, ApplicationData.ApplicationVersion, DateTime.Now, AppRecCommon.AppRecStatus.OK);
                    // Each of these three calls hands the new handler to the message, and the
                    // handler returned below is the one the message has worked on.
                    supportAppRec.SetAppRecSender(appRec);
                    supportAppRec.SetAppRecReceiver(appRec);
                    supportAppRec.SetOriginalMsgId(appRec);
                    return appRec;
                }
            }
            catch(Exception e)
            {
				// Any exception while building the receipt is logged, when a log is given, and
				// swallowed, so the caller gets null for a message that was stored.
				if (log != null)
					log.Error("Failed to generate AppRec from message with messageType: " + messageType + "\r\n\r\n" + e + "\r\nDetail: " + e.Data["detail"]);
            }
            return null;
        }

        /// <summary>
        /// Sets KVITTERINGS_STATUS on the OM_MELDINGER row whose MELDINGS_ID matches the original
        /// message id carried in the incoming AppRec; it uses the caller's open connection and does
        /// not close it.
        /// </summary>
        private void UpdateAppRec(DbConnection conn, IAppRecHandler appRec, DbProviderFactory factory, ILog log)
        {
            #region Get appRec fields

            // Receives the first out value of both AppRec getters, which this method does not use.
            string ignored;
            string originalMessageId;
            DateTime originalMessageDate;
            string kvitteringsMessageId;
            string appRecVersion = null;
            string appRecSenderQualifier = null;
            string appRecSenderId = null;
            string appRecStatus = null;
            // The initial values are replaced by the out arguments of GetAppRec below.
            DateTime appRecDateGenerated = new DateTime();
            appRec.GetOriginalMsgId(out ignored, out originalMessageDate, out originalMessageId);
            appRec.GetAppRec(out ignored, out appRecVersion, out appRecSenderQualifier, out appRecSenderId, out appRecDateGenerated, out kvitteringsMessageId, out appRecStatus);

            #endregion Get appRec fields

            string statusCode;
            // Maps the AppRec status to a one-letter column value; for example "2" becomes "A",
            // giving SET KVITTERINGS_STATUS = 'A'.
            switch(appRecStatus)
            {	
                case "1": statusCode = "O"; break;
                case "2": statusCode = "A"; break;
                case "3": statusCode = "D"; break;
                // Any other status, null included, is logged and the method returns without
                // touching the database; the insert already done is kept.
                default:
                    if(log != null)
                        log.Error("Unable to update KVITTERINGS_STATUS of message in table OM_MELDINGER: Unknown AppRec status. Original message id: " + originalMessageId + ", AppRec message id: " + kvitteringsMessageId + ", Status code: " + appRecStatus);
                    return;
            }

            string idParameter;
            // SqlClient uses @name markers, OracleClient uses :name markers, and every other
            // provider gets a positional ? marker.
            switch (ProviderName)
            {
                case "System.Data.SqlClient": idParameter = "@MELDINGS_ID"; break;
                case "System.Data.OracleClient": idParameter = ":MELDINGS_ID"; break;
                default: idParameter = "?"; break;
            }

            DbCommand comm = factory.CreateCommand();
            comm.CommandType = CommandType.Text;
            // statusCode can only be O, A or D from the switch above, so the concatenated literal
            // is one of three fixed values; the id is bound as a parameter.
            comm.CommandText = "UPDATE OM_MELDINGER" 
                + " SET KVITTERINGS_STATUS = '" +  statusCode + "'" 
                + " WHERE MELDINGS_ID = " + idParameter;
            DbParameter param = comm.CreateParameter();
            param.ParameterName = "MELDINGS_ID";
            param.DbType = DbType.String;
            // A null original id is bound as DBNull; under standard SQL, comparing with NULL
            // matches no row, so this ends in the not-found log below.
            param.Value = (object) originalMessageId ?? System.DBNull.Value;
            comm.Parameters.Add(param);
            comm.Connection = conn;
            int rowsUpdated = comm.ExecuteNonQuery();

            // Zero updated rows is only logged; no exception is raised and the inserted inbox row
            // stays.
            if(rowsUpdated == 0 && log != null)
                log.Error("Unable to update KVITTERINGS_STATUS of message in table OM_MELDINGER: Message not found. Original message id: " + originalMessageId + ", AppRec message id: " + kvitteringsMessageId);
        }
        /// <summary>
        /// Inserts one row into OM_INNBOKS holding the routing fields, the raw message bytes and,
        /// for AppRec messages, the receipt status, then updates the referenced message's status
        /// when the message is an AppRec.
        /// </summary>
        private void InsertMessage(IKithMessage message, System.IO.Stream xmlMessage, ILog log)
        {
            DbProviderFactory factory = DbProviderFactories.GetFactory(ProviderName);

            // The connection lives only for this call; it is shared with UpdateAppRec before being
            // closed.
            using(DbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();

                DbCommand comm = factory.CreateCommand();
                comm.Connection = conn;
                comm.CommandType = CommandType.Text;

                // The three INSERT texts name the same sixteen columns in the same order and
                // differ only in placeholder syntax.
                switch (ProviderName)
                {
                    case "System.Data.SqlClient":
                        comm.CommandText = "INSERT INTO OM_INNBOKS (FODT_DATO, PERSNR, MELDINGS_TYPE, MELDINGS_ID, FORRIGE_ID, DIALOG_ID, "
                            + "MELDING, MELDINGS_DATO, FRA_ORG, FRA_ORG2, FRA_PERS, TIL_ORG, TIL_ORG2, AUT_HERID, TIL_PERS, APPREC_STATUS "
                            + ") VALUES (@FODT_DATO, @PERSNR, @MELDINGS_TYPE, @MELDINGS_ID, @FORRIGE_ID, @DIALOG_ID, "
                            + "@MELDING, @MELDINGS_DATO, @FRA_ORG, @FRA_ORG2, @FRA_PERS, @TIL_ORG, @TIL_ORG2, @AUT_HERID, @TIL_PERS, @APPREC_STATUS"
                            + ")";
                        break;
                    case "System.Data.OracleClient":
                        comm.CommandText = "INSERT INTO OM_INNBOKS (FODT_DATO, PERSNR, MELDINGS_TYPE, MELDINGS_ID, FORRIGE_ID, DIALOG_ID, "
                            + "MELDING, MELDINGS_DATO, FRA_ORG, FRA_ORG2, FRA_PERS, TIL_ORG, TIL_ORG2, AUT_HERID, TIL_PERS, APPREC_STATUS "
                            + ") VALUES (:FODT_DATO, :PERSNR, :MELDINGS_TYPE, :MELDINGS_ID, :FORRIGE_ID, :DIALOG_ID, "
                            + ":MELDING, :MELDINGS_DATO, :FRA_ORG, :FRA_ORG2, :FRA_PERS, :TIL_ORG, :TIL_ORG2, :AUT_HERID, :TIL_PERS, :APPREC_STATUS" 
                            + ")";
                        break;
                    // Positional ? markers are bound by the order in which parameters are added,
                    // so each Add below must follow the column list order exactly.
                    default:
                        comm.CommandText = "INSERT INTO OM_INNBOKS (FODT_DATO, PERSNR, MELDINGS_TYPE, MELDINGS_ID, FORRIGE_ID, DIALOG_ID, "
                            + "MELDING, MELDINGS_DATO, FRA_ORG, FRA_ORG2, FRA_PERS, TIL_ORG, TIL_ORG2, AUT_HERID, TIL_PERS, APPREC_STATUS "
                            + ") VALUES (?, ?, ?, ?, ?, ?, "
                            + "?, ?, ?, ?, ?, ?, ?, ?, ?, ?"
                            + ")";
                        break;
                }   

                DbParameter param = comm.CreateParameter();
                param.ParameterName = "FODT_DATO";
                param.DbType = DbType.DateTime;
                // DateOfBirth is nullable; a missing birth date is stored as DBNull rather than a
                // default date.
                if(message.DateOfBirth == null)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = message.DateOfBirth.Value;
                comm.Parameters.Add(param);

                param = comm.CreateParameter();
                param.ParameterName = "PERSNR";
                param.DbType = DbType.String;
                if(message.Personnummer == null)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = message.Personnummer;
                comm.Parameters.Add(param);

                param = comm.CreateParameter();
                param.ParameterName = "MELDINGS_TYPE";
                param.DbType = DbType.String;
                // The message type id is mandatory; a null value throws
                // MandatoryTagMissingException naming the MsgType tag before any SQL runs.
                if(message.ExternalMessageTypeId == null)
                    throw new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions.MandatoryTagMissingException("MsgType");
                param.Value = message.ExternalMessageTypeId;
                comm.Parameters.Add(param);

                param = comm.CreateParameter();
                param.ParameterName = "MELDINGS_ID";
                param.DbType = DbType.String;
                // The message id is mandatory in the same way and is reported as the missing Id
                // tag.
                if(message.MessageId == null)
                    throw new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions.MandatoryTagMissingException("Id");
                param.Value = message.MessageId;
                comm.Parameters.Add(param);

                param = comm.CreateParameter();
                param.ParameterName = "FORRIGE_ID";
                param.DbType = DbType.String;
                if(message.RefToParent == null)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = message.RefToParent;
                comm.Parameters.Add(param);

                param = comm.CreateParameter();
                param.ParameterName = "DIALOG_ID";
                param.DbType = DbType.String;
                if(message.RefToConversation == null)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = message.RefToConversation;
                comm.Parameters.Add(param);

                param = comm.CreateParameter();
                param.ParameterName = "MELDING";
                param.DbType = DbType.Binary;
                // The stream is rewound because earlier parsing may have left it at the end; this
                // requires a seekable stream.
                xmlMessage.Seek(0, System.IO.SeekOrigin.Begin);
                if (log != null)
                    log.Debug("Adding message to insert statement, message length: " + xmlMessage.Length);
                // An empty stream is stored as DBNull instead of a zero-length byte array.
                if (xmlMessage.Length == 0)
                    param.Value = System.DBNull.Value;
                else
                {
                    // The whole stream is read into one array sized from Length, which is cast to
                    // int for Read.
                    byte[] buffer = new byte[xmlMessage.Length];
                    xmlMessage.Read(buffer, 0, (int) xmlMessage.Length);
                    param.Value = buffer;
                }
                comm.Parameters.Add(param);

                param = comm.CreateParameter();
                param.ParameterName = "MELDINGS_DATO";
                param.DbType = DbType.DateTime;
                // MessageDate is bound without a null check, unlike the optional fields around it.
                param.Value = message.MessageDate;
                comm.Parameters.Add(param);

                string orgnr;
                string lopende;
                // orgnr and lopende are filled here for the sender and reused for the receiver
                // further down.
                message.SenderOrgAndDept(out orgnr, out lopende);
                param = comm.CreateParameter();
                param.ParameterName = "FRA_ORG";
                param.DbType = DbType.String;
                if (orgnr == null)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = orgnr;
                comm.Parameters.Add(param);
                param = comm.CreateParameter();
                param.ParameterName = "FRA_ORG2";
                param.DbType = DbType.String;
                if (lopende == null)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = lopende;
                comm.Parameters.Add(param);

                string orgnrPers;
                string lopendePers;
                string initialer;
                // Only the first out value becomes FRA_PERS; the other two person values are not
                // stored.
                message.SenderPerson(out orgnrPers, out lopendePers, out initialer);
                param = comm.CreateParameter();
                param.ParameterName = "FRA_PERS";
                param.DbType = DbType.String;
                if (orgnrPers == null)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = orgnrPers;
                comm.Parameters.Add(param);

                string her;
                // Overwrites the sender's orgnr and lopende with receiver values, and also yields
                // the HER id stored as AUT_HERID.
                message.ReceiverOrgAndDeptWithHER(out orgnr, out lopende, out her);
                param = comm.CreateParameter();
                param.ParameterName = "TIL_ORG";
                param.DbType = DbType.String;
                if (orgnr == null)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = orgnr;
                comm.Parameters.Add(param);
                param = comm.CreateParameter();
                param.ParameterName = "TIL_ORG2";
                param.DbType = DbType.String;
                if (lopende == null)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = lopende;
                comm.Parameters.Add(param);
                param = comm.CreateParameter();
                param.ParameterName = "AUT_HERID";
                param.DbType = DbType.String;
                if (her == null)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = her;
                comm.Parameters.Add(param);

                // Reuses the sender-person locals; again only the first out value is stored, as
                // TIL_PERS.
                message.ReceiverPerson(out orgnrPers, out lopendePers, out initialer);
                param = comm.CreateParameter();
                param.ParameterName = "TIL_PERS";
                param.DbType = DbType.String;
                if (orgnrPers == null)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = orgnrPers;
                comm.Parameters.Add(param);

                // Stays null, and so becomes DBNull, unless the incoming message is itself an
                // AppRec.
                string status = null;
                if(message is IAppRecHandler)
                {
                    IAppRecHandler appRecMessage = (IAppRecHandler) message;
                    string appRecVersion;
                    string appRecSenderQualifier;
                    string appRecSenderId;
                    string createdBy;
                    DateTime generatedTimeStamp;
                    // Only the last out value, the receipt status, is used from this call.
                    appRecMessage.GetAppRec(out appRecVersion, out appRecSenderQualifier, out appRecSenderId, out createdBy, out generatedTimeStamp, out createdBy, out status);
                }

                param = comm.CreateParameter();
                param.ParameterName = "APPREC_STATUS";
                param.DbType = DbType.String;
                if (status == null)
                    param.Value = System.DBNull.Value;
                else
                    param.Value = status;
                comm.Parameters.Add(param);

                System.Text.StringBuilder debugStr = new System.Text.StringBuilder();
                // Lists every bound name and value for debug output; a byte array parameter prints
                // as its type name, not its content.
                foreach(DbParameter p in comm.Parameters)
                    debugStr.Append(p.ParameterName + ": " + p.Value + "\r\n");
                if (log != null)
                    log.Debug("Making insert statement in Profil Adapter:\r\n" + debugStr);
    
                // The insert runs before the status update, and the two run as separate commands
                // on the same connection with no transaction object attached.
                comm.ExecuteNonQuery();
                if(message is IAppRecHandler)
                    UpdateAppRec(conn, (IAppRecHandler) message, factory, log);

                conn.Close();
            }
        }

        #region IApplicationAdapter Members

        /// <summary>
        /// Reads outgoing messages;
        /// returns null as this version is prepared for read-only 
        /// databases.
        /// </summary>
        /// <returns>null</returns>

        public List<string> ListOutgoingMessages(ILog log)
        {
            // Callers receive null, not an empty list, so they must check for null before
            // iterating.
            return null;
        }

        /// <summary>
        /// retrieve an outgoing message
        /// </summary>
        /// <param name="messageId"></param>
        /// <param name="conversationId"></param>
        /// <param name="messageType"></param>
        /// <param name="recipientId"></param>
        /// <param name="recipientIdType"></param>
        /// <param name="recipientName"></param>
        /// <param name="log"></param>

        public void GetOutgoingMessage(string messageId, out System.IO.MemoryStream xmlMessage, out MessageType messageType, out string conversationId, out string recipientId, out string recipientIdType, out string recipientName, ILog log)
        {
            // Every out argument gets an empty value and the type is Unknown, so callers cannot
            // mistake the result for a real outgoing message.
            conversationId = null;
            messageType = MessageType.Unknown;
            xmlMessage = null;	
            recipientName = null;
            recipientIdType = null;
            recipientId = null;
        }

        /// <summary>
        /// Do nothing
        /// </summary>
        /// <param name="messageId"></param>
        /// <param name="log"></param>
        public void AcceptOutgoingMessage(string messageId, ILog log)
        {
            // do nothing
        }

        /// <summary>
        /// Do nothing
        /// </summary>
        /// <param name="messageId"></param>
        /// <param name="reason"></param>
        /// <param name="log"></param>
        public void RejectOutgoingMessage(string messageId, string reason, ILog log)
        {
            // do nothing
        }

        /// <summary>
        /// Do nothing
        /// </summary>
        /// <param name="host"></param>
        /// <param name="port"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        public void SetLinkWebserviceInfo(string host, int port, string username, string password)
        {
            // do nothing
        }
        #endregion IApplicationAdapter Members
    }
}
