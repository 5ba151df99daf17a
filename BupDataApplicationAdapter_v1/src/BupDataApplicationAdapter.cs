/*
 * Connects a messaging service to a database that stores incoming messages and queues outgoing
 * SMS. SaveMessage sends each incoming message down one of three paths. Application receipts are
 * attached to a message already stored as sent. Fenrerel user-request replies store a PAS id.
 * Every other message is enriched with institution, patient, case and employee lookups and then
 * inserted into the inbox. On the outgoing side, ListOutgoingMessages lists SMS ids that are due,
 * GetOutgoingMessage builds a Fenrerel message for one id, and AcceptOutgoingMessage marks it
 * sent. Every command gets its own new connection from CreateDbCommand, opened for one execution
 * only; with ODBC, parameters bind by position, so the order of AddDbParam calls must match each
 * routine's signature.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterCommon_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.BupDataApplicationAdapter_v1.MessageDataAdapter;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using ILog = Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1.ILog;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.BupDataApplicationAdapter_v1
{
    public class BupDataApplicationAdapter : ApplicationAdapterBase, IApplicationAdapter
    {
        /// <summary>
        /// Written to the Folder column of every message that SaveMessageToDatabase inserts.
        /// </summary>
        private const int INBOX_FOLDER = 1;

        private const string SP_BUPKOMMESSAGE_INSERT = "SP_BUPKOMMESSAGE_INSERT";
        private const string SP_BUPKOMMESSAGEAPPREC_INSERT = "sp_BupKomMessageAppRec_Insert";
        private const string SP_BUPKOMMESSAGETYPE_SELECT = "sp_BupKomMessageType_Select";
        private const string SP_FENRERELPAS_INSERT = "sp_FenreRelPas_Insert";

        private const string FN_GETPATIENTNRBYPATIENTFNR = "dbo.fn_GetPatientNrByPatientFnr";
        private const string FN_GETACTIVECASENRBYPATIENTNR = "dbo.fn_GetActiveCaseNrByPatientNr";
        private const string FN_GETRESPONSIBLEEMPLOYEEIDBYCASENR = "dbo.fn_GetResponsibleEmployeeIdByCaseNr";
        private const string FN_GETINSTITUTIONNRBYTYPEANDID = "dbo.fn_GetInstitutionNrByTypeAndId";

        private readonly DbProviderFactory _dbProviderFactory;
        private readonly bool _useOdbc;

        /// <summary>
        /// When non-empty, ListOutgoingSms only returns SMS rows for this institution. When null or
        /// empty, rows from every SMS-enabled institution are listed.
        /// </summary>
        private String InstitutionId { get; set; }

        public BupDataApplicationAdapter(
            String connectionString,
            String providerName,
            String institutionId
            )
            : base(connectionString, providerName)
        {
            InstitutionId = institutionId;

            // A connection string starting with "DSN=" in any letter case, for example "dsn=...",
            // selects ODBC. Anything else selects SqlClient, and a null connection string is
            // matched as empty, so it also selects SqlClient.
            if (Regex.IsMatch(connectionString ?? string.Empty, "^DSN=", RegexOptions.IgnoreCase))
            {
                _dbProviderFactory = DbProviderFactories.GetFactory("System.Data.Odbc");
                _useOdbc = true;
            }
            else
            {
                _dbProviderFactory = DbProviderFactories.GetFactory("System.Data.SqlClient");
            }
        }

        /// <summary>
        /// A null return means no receipt is sent back. A non-null return is the receipt to send.
        /// Any message that is not an IKithMessage is refused with UnsaveableMessageTypeException
        /// before anything is stored.
        /// </summary>
        public IAppRecHandler SaveMessage(String conversationId, IMessage iMessage, Stream originalMessageStream, ILog log, bool acceptInvalidSSN)
        {
            if (!(iMessage is IKithMessage))
            {
                throw new UnsaveableMessageTypeException(iMessage.MessageType);
            }
            var message = (IKithMessage)iMessage;
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageType messageType = message.MessageType;

            #region appRec

            // Only a DataException becomes a negative receipt here; it is thrown when no sent
            // message matches. Other exceptions rethrown by SaveAppRecToDatabase, such as a GUID
            // parse failure, reach the caller.
            if (IsAppRec(messageType, message))
            {
                try
                {
                    // The cast yields null when the type is APPREC but the object is not an
                    // IAppRecHandler. SaveAppRecToDatabase then only logs, and null is returned.
                    SaveAppRecToDatabase(message as IAppRecHandler, log);
                    return null;
                }
                catch (DataException)
                {
                    // we need to return an AppRec-Error to Kithkom.
                    return AppRecHelper.CreateNegativeAppRecHandler(messageType, message, message.MessageId, log);
                }
            }
        		
            #endregion

            // Fenrerel messages with any other recipient body type fall through to the ordinary
            // save below.
            if (message is IFenrerelHandler)
            {
                #region Fenrerel PAS mottak
                String sender;
                String recipient;
                (message as IFenrerelHandler).GetBodyType(out sender, out recipient);
                // Only Fenrerel replies whose recipient body type is "user-request-reply" take
                // this path. They store the external PAS id for the patient, and no receipt is
                // returned.
                if ("user-request-reply".Equals(recipient))
                {
                    var adapter = new FenrerelAdapter(message as IFenrerelHandler);
                    // Only the recipient department id is used. The result is null when that id is
                    // absent or the database has no match, and null is stored as DBNull.
                    int? institution = GetBupDataId(adapter.RecipientDepartmentId);
                    String id, status, replyError, fullName, epjPatientId;
                    (message as IFenrerelHandler).GetUserRequestReplyBody(out id, out status, out replyError, out fullName, out epjPatientId);

                    // With ODBC, the three parameters below bind by position in the order they are
                    // added: FNR, INSTITUTION, FENRERELID.
                    DbCommand sqlCommand = _useOdbc ?
                                           CreateDbCommand("{CALL " + SP_FENRERELPAS_INSERT + "(?, ?, ?)}", CommandType.StoredProcedure) :
                                           CreateDbCommand(SP_FENRERELPAS_INSERT, CommandType.StoredProcedure);
                    AddDbParam("FNR", epjPatientId, sqlCommand);
                    AddDbParam("INSTITUTION", institution, sqlCommand);
                    AddDbParam("FENRERELID", id, sqlCommand);
                    using (var connection = sqlCommand.Connection)
                    {
                        connection.Open();
                        sqlCommand.ExecuteNonQuery();
                    }
                    return null;
                }
                #endregion
            }

            #region Ordinær melding mottatt 
            // appRecHandler may be null. Fenrerel messages are saved even then, because they are
            // not gated on a valid receipt.
            IAppRecHandler appRecHandler = AppRecHelper.GetAppRec(message, messageType, log);

            // Filled by GetStatus when a receipt exists. It stays null when appRecHandler is null.
            String error = null;
            // For example, a non-Fenrerel message whose receipt status is not Ok is not stored.
            // Control goes to the else branch and that receipt is returned.
            if (message is IFenrerelHandler || IsValidAppRec(appRecHandler, ref error))
            {
                try
                {
                    SaveMessageToDatabase(originalMessageStream, message, appRecHandler, conversationId, log);
                    if (message is IFenrerelHandler)
                    {
                        // Fenrerel messages never get a receipt back, whether the save succeeds or
                        // fails.
                        return null;
                    }
                }
                catch (Exception exc)
                {
                    String messageId = message == null ? LoggHelper.ExtractMsgId(originalMessageStream) : message.MessageId;
                    LoggHelper.LoggDbError(messageType, messageId, exc, log);
                    if (message is IFenrerelHandler)
                    {
                        return null;
                    }
                    // A failed save of a non-Fenrerel message answers the sender with a negative
                    // receipt instead of propagating the exception.
                    return AppRecHelper.CreateNegativeAppRecHandler(message == null ? MessageType.APPREC : message.MessageType, message, messageId, log);
                }
            }
            else
            {
                // GetAppRec produced no receipt, so a negative one is created to return in its
                // place.
                if (appRecHandler == null)
                {
                    appRecHandler = AppRecHelper.CreateNegativeAppRecHandler(messageType, message, message.MessageId, log);
                }
                String messageId = LoggHelper.ExtractMsgId(originalMessageStream);
                LoggHelper.LoggAppRecGenerationError(messageType, message, messageId, error, log);
            }
            // After a successful save of a non-Fenrerel message, this is the receipt with status
            // Ok from GetAppRec.
            return appRecHandler;
            #endregion
        }

        /// <summary>
        /// Opens and closes one connection with the configured string. Any provider exception
        /// reaches the caller unchanged.
        /// </summary>
        public void TestConnection()
        {
            using (DbConnection connection = _dbProviderFactory.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();
                connection.Close();
            }
        }

        #region AppRec
        /// <summary>
        /// Stores the receipt against the sent message whose GUID is the receipt's original message
        /// id. An id that is not a GUID throws FormatException. No matching row throws
        /// DataException. Both are logged and rethrown, and SaveMessage only turns the
        /// DataException into a negative receipt.
        /// </summary>
        private void SaveAppRecToDatabase(IAppRecHandler apprecHandler, ILog log)
        {
            if (apprecHandler == null)
            {
                LoggHelper.LogAppRecError(null, "BupKom is unable to save application receipt of type NULL to bupdata inbox", log);
                return;
            }
            String origMsgId;
            DateTime sentDate;
            String origMsgIdString;
            apprecHandler.GetOriginalMsgId(out origMsgId, out sentDate, out origMsgIdString);
            try
            {
                var msgGuid = new Guid(origMsgIdString);

                // The full serialized receipt and its HTML preview are both stored, as the AppRec
                // and Html parameters.
                MemoryStream xmlMessage = apprecHandler.SerializeMessage();
                byte[] appRecBytes = xmlMessage.ReadAll();
                string appRecHtml = apprecHandler.Preview();

                // With ODBC, the three placeholders bind in the order MsgId, AppRec, Html below.
                DbCommand sqlCommand = _useOdbc
                    ? CreateDbCommand("{CALL " + SP_BUPKOMMESSAGEAPPREC_INSERT + "(?, ?, ?)}", CommandType.StoredProcedure)
                    : CreateDbCommand(SP_BUPKOMMESSAGEAPPREC_INSERT, CommandType.StoredProcedure);

                AddDbParam("MsgId", msgGuid, sqlCommand);
                AddDbParam("AppRec", appRecBytes, sqlCommand);
                AddDbParam("Html", appRecHtml, sqlCommand);
                using (var connection = sqlCommand.Connection)
                {
                    connection.Open();
                    // Zero affected rows means no sent message has this id, which is treated as a
                    // data error.
                    if (sqlCommand.ExecuteNonQuery() == 0)
                    {
                        throw new DataException(
                            String.Format(
                                "No message in sent folder has id [{0}]",
                                origMsgIdString)
                            );
                    }
                }
            }
            catch (Exception ex)
            {
                LoggHelper.LogAppRecError(origMsgIdString, ex.Message, log);
                throw;
            }

        }

        /// <summary>
        /// Short-circuits on null, so error keeps the value passed in, and the receipt counts as
        /// valid only when its status is Ok.
        /// </summary>
        private static bool IsValidAppRec(IAppRecHandler appRecHandler, ref String error)
        {
            return appRecHandler != null && appRecHandler.GetStatus(out error) == AppRecCommon.Status.Ok;
        }

        /// <summary>
        /// Either test is enough. The message type can say APPREC, or the object can implement the
        /// receipt handler interface.
        /// </summary>
        private static bool IsAppRec(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageType messageType, IMessage appRec)
        {
            return messageType == Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageType.APPREC ||
                   appRec is IAppRecHandler;
        }
        #endregion

        #region Database
        /// <summary>
        /// Builds the HTML preview for the inbox row without letting a preview failure stop the
        /// save. On error it logs the message id, type and exception text, plus the inner exception
        /// and the e.Data entries when an inner exception exists. It then returns a fixed
        /// placeholder text.
        /// </summary>
        private String GetPreview(ICompleteMessage message, ILog log)
        {
            try
            {
                return message.Preview();
            }
            catch (Exception e)
            {
                String messageId = message == null ? "MsgId not available" : message.MessageId;
                String messageType = message == null ? "MsgType not available" : message.MessageType.ToString();
                StringBuilder innerException = new StringBuilder();
                innerException.Append(e.Message);
                if (e.InnerException != null)
                {
                    innerException.Append("caused by : ");
                    innerException.AppendLine(e.InnerException.Message);
                    foreach (System.Collections.DictionaryEntry dictionaryEntry in e.Data)
                    {
                        innerException.Append(dictionaryEntry.Key);
                        innerException.Append(": ");
                        innerException.AppendLine(dictionaryEntry.Value.ToString());
                    }
                }

                LoggHelper.LoggMessageError(
                    String.Format("BupKom could not generate preview from message with id [{0}] of type [{1}] due to error : [{2}]",
                                  messageId,
                                  messageType,
                                  innerException),
                    log);
                return "Visning av melding er ikke tilgjengelig";
            }
        }

        /// <summary>
        /// Inserts one inbox row. The lookups run in dependency order: institution first, then the
        /// patient number within that institution, then the active case for the patient,
        /// institution and type code, then the case's responsible employee. Each lookup opens its
        /// own connection. The row gets a new GUID as its id, and the original message id is kept
        /// as MsgIdXRef.
        /// </summary>
        private void SaveMessageToDatabase(Stream xmlMessage, IKithMessage message, IMessage appRecHandler, String conversationId, ILog log)
        {
            var msgGuid = Guid.NewGuid();
            String origMessageId = message.MessageId;
            // The database code for this message type, or "U" when the lookup fails or finds
            // nothing.
            String msgType = GetSupportedMessageType(message.MessageType.ToString(), log);
            var adapter = MessageDataFactory.CreateAdapter(message);
            String subject = adapter.Subject;
            // Person names are preferred, and institution names are used when the person name is
            // null.
            String sender = adapter.SenderPersonName ?? adapter.SenderInstitutionName;
            String recipient = adapter.RecipientPersonName ?? adapter.RecipientInstitutionName;
            int? institution = GetBupDataInstitution(adapter);

            int? patientNo = GetBupDataPatientNo(adapter, institution);
            int? caseNo = GetBupDataCaseNumber(patientNo, institution, msgType);
            String employeeId = GetBupDataEmployeeId(caseNo, msgType);

            byte[] xmlBytes = xmlMessage.ReadAll();
            String msgHtml = GetPreview(message, log);
            byte[] appRecBytes = null;
            String appRecHtml = null;
            // appRecHandler is null only when GetAppRec returned none, which SaveMessage allows
            // for Fenrerel messages. The two receipt columns then get DBNull.
            if (appRecHandler != null)
            {
                appRecBytes = appRecHandler.SerializeMessage(false).ReadAll();
                appRecHtml = appRecHandler.Preview();
            }

            // The ODBC form has 22 placeholders, one for each AddDbParam call below, bound in that
            // order.
            DbCommand sqlCommand = _useOdbc
                    ? CreateDbCommand("{CALL " + SP_BUPKOMMESSAGE_INSERT + "(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)}", CommandType.StoredProcedure)
                    : CreateDbCommand(SP_BUPKOMMESSAGE_INSERT, CommandType.StoredProcedure);

            AddDbParam("MsgId", msgGuid, sqlCommand);
            AddDbParam("Institution", institution, sqlCommand);
            // DeletedDate, ProcessedDate, SavedDate, SentDate and IsReply are always sent as
            // DBNull for a new inbox row.
            AddDbParam("DeletedDate", null, sqlCommand);
            AddDbParam("ProcessedDate", null, sqlCommand);
            AddDbParam("SavedDate", null, sqlCommand);
            AddDbParam("Folder", INBOX_FOLDER, sqlCommand);
            AddDbParam("EmployeeId", employeeId, sqlCommand);
            AddDbParam("Sender", sender, sqlCommand);
            AddDbParam("Recipient", recipient, sqlCommand);
            AddDbParam("ConversationId", conversationId, sqlCommand);
            AddDbParam("Subject", subject, sqlCommand);
            AddDbParam("MessageType", msgType, sqlCommand);
            AddDbParam("SentDate", null, sqlCommand);
            // Local server time, not UTC.
            AddDbParam("ReceivedDate", DateTime.Now, sqlCommand);
            AddDbParam("PatientNr", patientNo, sqlCommand);
            AddDbParam("CaseNr", caseNo, sqlCommand);
            AddDbParam("AppRecHtml", appRecHtml, sqlCommand);
            // The explicit Binary type keeps the parameter typed when appRecBytes is null and
            // DBNull is sent.
            AddDbParam("AppRec", appRecBytes, sqlCommand, DbType.Binary);
            AddDbParam("MsgHtml", msgHtml, sqlCommand);
            AddDbParam("Msg", xmlBytes, sqlCommand, DbType.Binary);
            AddDbParam("MsgIdXRef", origMessageId, sqlCommand);
            AddDbParam("IsReply", null, sqlCommand);

            using (var connection = sqlCommand.Connection)
            {
                connection.Open();
                sqlCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns null without a database call when the adapter is null, has no patient id, or the
        /// id fails the Fodselsnummer check. Otherwise it returns the scalar function's result. A
        /// database NULL or a non-int value also becomes null through the as cast.
        /// </summary>
        protected internal int? GetBupDataPatientNo(IMessageAdapter message, int? institution)
        {
            if (message == null)
            {
                return null;
            }

            // PatientId is a nullable Id, so a missing patient gives a null value to the
            // validator.
            var sinValue = message.PatientId.HasValue
                            ? message.PatientId.Value.IdValue
                            : null;

            if (!FodselsnummerValidator.IsFodselsnummer(sinValue))
            {
                return null;
            }

            DbCommand sqlCommand = _useOdbc
                    ? CreateDbCommand("SELECT " + FN_GETPATIENTNRBYPATIENTFNR + "(?, ?)", CommandType.Text)
                    : CreateDbCommand("SELECT " + FN_GETPATIENTNRBYPATIENTFNR + "(@PATIENTFNR, @INSTITUTIONNR)", CommandType.Text);

            AddDbParam("PATIENTFNR", sinValue, sqlCommand);
            AddDbParam("INSTITUTIONNR", institution, sqlCommand);

            int? patientNo;
            using (var connection = sqlCommand.Connection)
            {
                connection.Open();
                patientNo = sqlCommand.ExecuteScalar() as int?;
            }
            return patientNo;
        }

        /// <summary>
        /// Runs even when patientNo or institution is null. Those go to the function as DBNull, and
        /// a NULL or non-int result becomes null.
        /// </summary>
        protected internal int? GetBupDataCaseNumber(int? patientNo, int? institution, String msgType)
        {
            DbCommand sqlCommand = _useOdbc
                    ? CreateDbCommand("SELECT " + FN_GETACTIVECASENRBYPATIENTNR + "(?, ?, ?)", CommandType.Text)
                    : CreateDbCommand("SELECT " + FN_GETACTIVECASENRBYPATIENTNR + "(@PATIENTNR, @INSTITUTIONNR, @MESSAGETYPE)", CommandType.Text);

            AddDbParam("PATIENTNR", patientNo, sqlCommand);
            AddDbParam("INSTITUTIONNR", institution, sqlCommand);
            AddDbParam("MESSAGETYPE", msgType, sqlCommand);
            int? caseNo;
            using (var connection = sqlCommand.Connection)
            {
                connection.Open();
                caseNo = sqlCommand.ExecuteScalar() as int?;
            }
            return caseNo;
        }

        /// <summary>
        /// Every name gets an "@" prefix, and null becomes DBNull.Value. With ODBC the names do not
        /// matter and only the call order binds. The DbType is set only when given; otherwise the
        /// provider infers it from the value.
        /// </summary>
        private static void AddDbParam(String name, object value, DbCommand cmd, DbType? dbType = null)
        {
            DbParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = "@" + name;

            if (dbType.HasValue)
            {
                parameter.DbType = dbType.Value;
            }
            if (value != null)
            {
                parameter.Value = value;
            }
            else
            {
                parameter.Value = DBNull.Value;
            }
            cmd.Parameters.Add(parameter);
        }

        /// <summary>
        /// caseNo may be null and is then sent as DBNull. A result that is not a string, such as
        /// DBNull, comes back as null.
        /// </summary>
        protected internal String GetBupDataEmployeeId(int? caseNo, String msgType)
        {
            DbCommand sqlCommand = _useOdbc
                    ? CreateDbCommand("SELECT " + FN_GETRESPONSIBLEEMPLOYEEIDBYCASENR + "(?, ?)", CommandType.Text)
                    : CreateDbCommand("SELECT " + FN_GETRESPONSIBLEEMPLOYEEIDBYCASENR + "(@CASENR, @MESSAGETYPE)", CommandType.Text);

            AddDbParam("CASENR", caseNo, sqlCommand);
            AddDbParam("MESSAGETYPE", msgType, sqlCommand);

            String employeeId;
            using (var connection = sqlCommand.Connection)
            {
                connection.Open();
                employeeId = sqlCommand.ExecuteScalar() as String;
            }
            return employeeId;
        }

        /// <summary>
        /// Only the first non-null of department, institution and person id is looked up; the
        /// others are not tried as fallbacks. For example, if the department id is set but unknown
        /// to the database, the institution id is skipped and the copy recipients are tried in
        /// order, with the first match returned.
        /// </summary>
        protected internal int? GetBupDataInstitution(IMessageAdapter adapter)
        {
            if (adapter == null)
            {
                return null;
            }

            var id = adapter.RecipientDepartmentId ??
                     (adapter.RecipientInstitutionId ?? adapter.RecipientPersonId);
            int? institution = GetBupDataId(id);

            if (institution == null)
            {
                foreach (Id copyDestId in adapter.CopyDestRecipientId)
                {
                    institution = GetBupDataId(copyDestId);
                    if (institution != null)
                    {
                        return institution;
                    }
                }
            }
            return institution;
        }

        /// <summary>
        /// A null id returns null without touching the database. Otherwise the id's type and value
        /// go to the function, and a NULL or non-int result becomes null.
        /// </summary>
        private int? GetBupDataId(Id? id)
        {
            DbCommand cmdInstitution;

            int? institution;
            if (id != null)
            {
                cmdInstitution = _useOdbc
                    ? CreateDbCommand("SELECT " + FN_GETINSTITUTIONNRBYTYPEANDID + "(?, ?)", CommandType.Text)
                    : CreateDbCommand("SELECT " + FN_GETINSTITUTIONNRBYTYPEANDID + "(@TYPE, @ID)", CommandType.Text);

                AddDbParam("TYPE", (id.Value).IdType, cmdInstitution);
                AddDbParam("ID", (id.Value).IdValue, cmdInstitution);
                using (var connection = cmdInstitution.Connection)
                {
                    connection.Open();
                    institution = cmdInstitution.ExecuteScalar() as int?;
                }
            }
            else
            {
                return null;
            }
            return institution;
        }

        /// <summary>
        /// Maps a MessageType name to the database's code through an output parameter one character
        /// long. Any exception is logged as a warning. Both a failure and a null output give "U".
        /// </summary>
        protected internal String GetSupportedMessageType(String msgName, ILog log)
        {
            DbCommand cmdMsgType = _useOdbc
                ? CreateDbCommand("{CALL " + SP_BUPKOMMESSAGETYPE_SELECT + "(?, ?)}", CommandType.StoredProcedure)
                : CreateDbCommand(SP_BUPKOMMESSAGETYPE_SELECT, CommandType.StoredProcedure);

            AddDbParam("NAME", msgName, cmdMsgType);

            DbParameter msgTypeParam = cmdMsgType.CreateParameter();
            msgTypeParam.ParameterName = "MSGTYPE";
            msgTypeParam.Size = 1;
            msgTypeParam.Direction = ParameterDirection.Output;
            cmdMsgType.Parameters.Add(msgTypeParam);

            String msgType = null;
            try
            {
                using (var connection = cmdMsgType.Connection)
                {
                    connection.Open();
                    // ExecuteScalar only runs the procedure. The result is read from the output
                    // parameter afterward, while the connection is still in scope.
                    cmdMsgType.ExecuteScalar();
                    msgType = cmdMsgType.Parameters["MSGTYPE"].Value as String;
                }
            }
            catch (Exception e)
            {
                LoggHelper.LoggDbWarning(String.Format("BupKom was unable to get supported message type from database.  Defaulted to unknown message type [{0}].  Error message is [{1}]", "U", e.Message), log);
            }
            return msgType ?? "U";
        }

        #endregion
        
        /// <summary>
        /// Each command owns a new, unopened connection with the configured string. Callers open
        /// it, then dispose it with using or close it through CommandBehavior.CloseConnection on
        /// the reader.
        /// </summary>
        private DbCommand CreateDbCommand(string cmdText, CommandType cmdType)
        {
            DbCommand cmd = _dbProviderFactory.CreateCommand();
            cmd.CommandText = cmdText;
            cmd.CommandType = cmdType;

            DbConnection connection = _dbProviderFactory.CreateConnection();
            connection.ConnectionString = ConnectionString;
            cmd.Connection = connection;
            return cmd;
        }

        #region ISms
        #region General methods
        /// <summary>
        /// conversationId and the three recipient outputs are always empty strings. When no SMS row
        /// has this id, xmlMessage is null and messageType is Unknown.
        /// </summary>
        public void GetOutgoingMessage(
                String messageId,
                out MemoryStream xmlMessage,
                out MessageType messageType,
                out String conversationId,
                out String recipientId,
                out String recipientIdType,
                out String recipientName,
                ILog log
            )
        {
            recipientName = "";
            recipientIdType = "";
            recipientId = "";
            conversationId = "";

            IMessage msg = GetOutgoingSms(messageId, log);
            if (msg != null)
            {
                xmlMessage = msg.SerializeMessage();
                messageType = msg.MessageType;
            }
            else
            {
                xmlMessage = null;
                messageType = MessageType.Unknown;
            }
        }

        /// <summary>
        /// Only queued SMS ids are returned. No other kind of outgoing message is produced.
        /// </summary>
        public List<String> ListOutgoingMessages(ILog log)
        {
            var res = new List<String>();
            res.AddRange(ListOutgoingSms());
            return res;
        }

        /// <summary>
        /// Setting SMS_SENDT to 1 drops the row from every later ListOutgoingSms result.
        /// </summary>
        public void AcceptOutgoingMessage(String messageId, ILog log)
        {
            AcceptSentSms(messageId);
        }

        /// <summary>
        /// Only logs the rejection. SMS_SENDT stays 0, so the row is listed again while it is still
        /// inside its sending window.
        /// </summary>
        public void RejectOutgoingMessage(String messageId, String reason, ILog log)
        {
            LoggHelper.LoggMessageError(
                String.Format(
                    "BupKom : eSam rejected sending message with id [{0}] for the following reason : {1}",
                    messageId,
                    reason
                    ),
                log);
        }

        public void SetLinkWebserviceInfo(String host, int port, String username, String password)
        {
        }
        #endregion

        private void AcceptSentSms(String messageId)
        {
            DbCommand sqlCommand = _useOdbc
                    ? CreateDbCommand("UPDATE SMSSENDING SET SMS_SENDT = 1 WHERE ID = ?", CommandType.Text)
                    : CreateDbCommand("UPDATE SMSSENDING SET SMS_SENDT = 1 WHERE ID = @ID", CommandType.Text);

            AddDbParam("ID", messageId, sqlCommand);
            using (var connection = sqlCommand.Connection)
            {
                connection.Open();
                sqlCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The SQL keeps unsent rows whose appointment is still ahead, at institutions with SMS
        /// enabled. SendSmsNow then filters them in code to rows whose send time has been reached.
        /// The branch without an institution has no parameters, so the same text serves both
        /// providers.
        /// </summary>
        protected internal List<String> ListOutgoingSms()
        {
            DbCommand sqlCommand;
            if (!String.IsNullOrEmpty(InstitutionId))
            {
                sqlCommand = _useOdbc
                    ? CreateDbCommand(@"SELECT ID, AVTALE_TIDSPUNKT, UTSENDING_TIDSPUNKT  
                              FROM SMSSENDING 
                              WHERE INSTITUSJON = ? AND SMS_SENDT = 0 AND AVTALE_TIDSPUNKT > GETDATE() 
							            AND INSTITUSJON IN (SELECT NR FROM SYSINFO WHERE (SMSENABLE = 1))", CommandType.Text)
                    : CreateDbCommand(@"SELECT ID, AVTALE_TIDSPUNKT, UTSENDING_TIDSPUNKT  
                              FROM SMSSENDING 
                              WHERE INSTITUSJON = @INSTITUTION AND SMS_SENDT = 0 AND AVTALE_TIDSPUNKT > GETDATE() 
							            AND INSTITUSJON IN (SELECT NR FROM SYSINFO WHERE (SMSENABLE = 1))", CommandType.Text);
                AddDbParam("INSTITUTION", InstitutionId, sqlCommand);
            }
            else
            {
                sqlCommand = CreateDbCommand(@"SELECT ID, AVTALE_TIDSPUNKT, UTSENDING_TIDSPUNKT 
                          FROM SMSSENDING 
                          WHERE SMS_SENDT = 0 AND AVTALE_TIDSPUNKT > GETDATE() 
                                AND INSTITUSJON IN (SELECT NR FROM SYSINFO WHERE (SMSENABLE = 1))", CommandType.Text);
            }

            // CloseConnection ties closing the connection to disposing the reader in the using
            // block below.
            sqlCommand.Connection.Open();
            var reader = sqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
            using (reader)
            {
                var sms = new List<String>();
                while (reader.Read())
                {
                    if (SendSmsNow(reader))
                    {
                        sms.Add(reader["ID"].ToString());
                    }
                }
                return sms;
            }
        }
        /// <summary>
        /// Both bounds are inclusive. For example, with a send time of 08:00 and an appointment at
        /// 14:00, checks at 08:00, 09:00 and 14:00 are true, while 07:59 is false.
        /// </summary>
        private static bool SendSmsNow(IDataRecord reader)
        {
            var varsel = (DateTime)reader["AVTALE_TIDSPUNKT"];
            var utsendingsTidspunkt = (DateTime)reader["UTSENDING_TIDSPUNKT"];
            DateTime now = DateTime.Now;
            return now >= utsendingsTidspunkt && now <= varsel;
        }

        /// <summary>
        /// Builds an SMS request from one SMSSENDING row, or returns null when no row has this id.
        /// The placeholders %d% and %t% in the text are replaced with the appointment's date and
        /// time in the current culture's short formats.
        /// </summary>
        protected internal IMessage GetOutgoingSms(String smsId, ILog log)
        {
            IMessage fenrerel = null;


            DbCommand sqlCommand = _useOdbc
                    ? CreateDbCommand("SELECT * FROM SMSSENDING WHERE ID = ?", CommandType.Text)
                    : CreateDbCommand("SELECT * FROM SMSSENDING WHERE ID = @ID", CommandType.Text);

            AddDbParam("ID", smsId, sqlCommand);

            sqlCommand.Connection.Open();
            var reader = sqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
            using (reader)
            {
                if (reader.Read())
                {
                    var message = reader["SMS_TEKST"].ToString();
                    var avtaleFra = (DateTime)reader["AVTALE_TIDSPUNKT"];
                    message = message.Replace("%d%", avtaleFra.ToShortDateString());
                    message = message.Replace("%t%", avtaleFra.ToShortTimeString());
                    var mobil = reader["MOBILNR"].ToString();

                    // The receiver and sender ids are new random GUIDs on every call, so the same
                    // SMS gets different ids each time it is built. The mobile number goes into
                    // both the receiver and the request body.
                    IFenrerelHandler mxSms = new FenrerelHandler();
                    mxSms.SetHeader(DateTime.Now);
                    var receiverId = Guid.NewGuid();
                    mxSms.SetReceiver(receiverId.ToString(), "", "", mobil, "", "");
                    var senderId = Guid.NewGuid();
                    mxSms.SetSender(senderId.ToString(), "", "", "", "", "");
                    mxSms.SetBodyType(null, "sms");
                    String sender = "smsuser";
                    mxSms.SetSmsRequestBody(mobil, message, sender);
                    fenrerel = mxSms;
                    LoggHelper.LoggTrace(
                        String.Format(
                            "BupKom : sending sms with receiverId [{0}] and senderId [{1}]",
                            receiverId,
                            senderId),
                        log);
                }
            }
            return fenrerel;
        }
        #endregion
    }
}
