#region Using directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Data.Common;
using System.Xml.Serialization;
using NHibernate;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterCommon_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using StreamHelper = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.StreamHelper;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Helpers;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.MessageDataAdapter;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.SMSLink;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Queries;


#endregion

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old
{
    /// <summary>
    /// The HsProApplicationAdapter.
    /// </summary>
    public class HsProApplicationAdapterOld : ApplicationAdapterBase, IApplicationAdapter
    {
        /// <summary>
        /// Folder number for the inbox. It is not used in this class; saved messages take
        /// MessageFolder.Innboks instead.
        /// </summary>
        private const int INBOX_FOLDER = 1;

        private ISessionFactory _sessionFactory;
        /// <summary>
        /// Maps a host SMS id to the Guid used in the last SMSLink message built for it.
        /// GetOutgoingMessage fills it, and AcceptOutgoingMessage and RejectOutgoingMessage empty
        /// it. It is a plain Dictionary with no locking, so one adapter instance must not serve
        /// these calls from several threads at once.
        /// </summary>
        private readonly Dictionary<string, Guid> _localIds = new Dictionary<string, Guid>();

        /// <summary>
        /// Initializes a new instance of the HsProApplicationAdapter class.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="providerName"></param>
        public HsProApplicationAdapterOld( string connectionString, string providerName )
            : base( connectionString, providerName )
        {
            // Only this assembly's mappings are passed in, so the session factory can only map the
            // types defined here, such as LinkConfig and Message.
            ICollection<Assembly> assemblies = new List<Assembly>();
            assemblies.Add( Assembly.GetExecutingAssembly() );
            this._sessionFactory = NHibernateHelper.CreateSessionFactory( connectionString, providerName, assemblies );
        }

        #region IApplicationAdapter Members

        /// <summary>
        /// Save an incomming message. Breaks down the information in the message to be
        /// easily accessible for Hs/Pro
        /// </summary>
        /// <param name="conversationId">Id for the conversation.</param>
        /// <param name="iMessage">The message to save.</param>
        /// <param name="originalMessageStream">
        /// Unaltered message stream.
        /// While this method does not guarentee complete preservation of all the services of a message stream, 
        /// any changes made to the stream provided in 'message' will not be preserved. Supply a message stream
        /// that is unaltered by other message readers to ensure maximum backwards compatibility.
        /// </param>
        /// <returns>
        /// An appropriate AppRec message if the incoming message requires that
        /// Null if no AppRec should be returned
        /// </returns>
        public IAppRecHandler SaveMessage( string conversationId, IMessage iMessage, Stream originalMessageStream, ILog log, bool acceptInvalidSSN )
        {
            // The database id of the saved message is thrown away here, and acceptInvalidSSN is
            // not passed on to the inner overload.
            int? messageId;
            return this.SaveMessage( conversationId, iMessage, originalMessageStream, out messageId, log );
        }

        /// <summary>
        /// Retrieve a list of the IDs of the outgoing messages.
        /// 
        /// Enables the Messaging Service to verify that a response is
        /// delivered correctly.
        /// </summary>
        /// <returns>Returns a list of string objects</returns>
        public List<string> ListOutgoingMessages( ILog log )
        {
            List<string> ids = new List<string>();

            DbProviderFactory factory = DbProviderFactories.GetFactory( this.ProviderName );
            using ( DbConnection conn = factory.CreateConnection() )
            {
                conn.ConnectionString = this.ConnectionString;
                {
                    conn.Open();

                    // Only rows that pass HsProSmsHandler's checks come back, so a queued SMS with
                    // no text or a bad number is never offered for sending.
                    List<SmsMessage> messages = HsProSmsHandler.ListOutgoingMessages( conn, factory, ProviderName );
                    foreach ( SmsMessage msg in messages )
                    {
                        // The HostSmsId text is the message id the messaging service hands back to
                        // GetOutgoingMessage and AcceptOutgoingMessage, so all three must use the
                        // same format.
                        ids.Add( msg.HostSmsId.ToString() );
                    }
                }
            }
            return ids;
        }

        /// <summary>
        /// This method return an SMSLink message for the sms/message with the matching messageId 
        /// parameter.
        /// </summary>
        /// <param name="messageId">The id of the message to fetch</param>
        /// <param name="conversationId">The id of the conversation the fetched message is a part of. 
        /// This is a thread id to correct separate between different responses to the same request message.
        /// </param>
        /// <param name="messageType">The type of the message being returned. 
        /// This is used so the correct serializer may
        /// be chosen within this method.</param>
        /// <param name="recipientId">The id of the recipient.</param>
        /// <param name="recipientIdType"></param>
        /// <param name="log">The log for the adapter.</param>
        /// <param name="xmlMessage">The stream that is populated with the requested message.</param>
        /// <returns></returns>
        public void GetOutgoingMessage( string messageId, out System.IO.MemoryStream xmlMessage, out MessageType messageType, out string conversationId, out string recipientId, out string recipientIdType, out string recipientName, ILog log )
        {
            SmsMessage smsMessage;

            DbProviderFactory factory = DbProviderFactories.GetFactory( this.ProviderName );
            using ( DbConnection conn = factory.CreateConnection() )
            {
                conn.ConnectionString = this.ConnectionString;
                conn.Open();
                smsMessage = HsProSmsHandler.GetMessage( conn, factory, messageId );
                conn.Close();
            }

            // GetMessage also returns null when the id is not an integer, so an id that cannot be
            // parsed ends up as UnknownMessageIdException too.
            if ( smsMessage == null )
                throw new UnknownMessageIdException( messageId );

            recipientId = "-1";
            recipientIdType = "local";
            recipientName = "SMSLinkd";
            messageType = MessageType.SMSLink12;
            conversationId = null;

            // Each call makes a new Guid and replaces any earlier one for the same id. If a
            // message is fetched twice, only the Guid of the last fetch is kept for
            // AcceptOutgoingMessage.
            Guid guid = Guid.NewGuid();
            if ( this._localIds.ContainsKey( messageId ) )
            {
                _localIds.Remove( messageId );
            }
            _localIds.Add( messageId, guid );

            // The Guid stored above goes into the SMSLink message. Its sent time is the time it is
            // built, not the planned send time.
            SMSLinkHandler message = new SMSLinkHandler( guid, "2077", smsMessage.MobilNr, DateTime.Now, smsMessage.SMSTekst );
            xmlMessage = message.SerializeMessage();
        }

        /// <summary>
        /// Accept and mark an outgoing message as sent.
        /// 
        /// This will set the status of an outgoing message to be sent.
        /// </summary>
        /// <param name="messageId">The message id of the message being accepted.</param>
        /// <param name="log">The log to be used.</param>
        public void AcceptOutgoingMessage( string messageId, ILog log )
        {
            DbProviderFactory factory = DbProviderFactories.GetFactory( this.ProviderName );
            using ( DbConnection conn = factory.CreateConnection() )
            {
                conn.ConnectionString = this.ConnectionString;
                {
                    conn.Open();

                    // bypass the containskey call by setting to empty guid 
                    Guid localId = Guid.Empty;
                    // If the message was never fetched through this instance, localId stays
                    // Guid.Empty and the row is still marked sent.
                    if ( _localIds.ContainsKey( messageId ) )
                    {
                        localId = _localIds[ messageId ];
                    }

                    HsProSmsHandler.SetSmsSent( conn, factory, messageId, localId, ProviderName );
                    conn.Close();
                }
            }

            // The entry is removed only after the update has run. If SetSmsSent throws, the
            // mapping stays, and a retry of the accept can find it.
            if ( this._localIds.ContainsKey( messageId ) )
            {
                _localIds.Remove( messageId );
            }
        }

        /// <summary>
        /// Reject an outgoing message that has not been sent.
        /// </summary>
        /// <param name="messageId">The id of the message being reject.</param>
        /// <param name="reason">The reason for the rejection.</param>
        /// <param name="log">The log to use.</param>
        public void RejectOutgoingMessage( string messageId, string reason, ILog log )
        {
            // Rejecting only forgets the local Guid. The database row is left as it is, so the SMS
            // is still listed as outgoing the next time.
            if ( this._localIds.ContainsKey( messageId ) )
            {
                _localIds.Remove( messageId );
            }
        }
        #endregion

        /// <summary>
        /// Set information for a new SMSLink webservice, like url, passord and username.
        /// </summary>
        /// <param name="host">The web address to the webservice</param>
        /// <param name="port">The port to be used.</param>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        public void SetLinkWebserviceInfo( string host, int port, string username, string password )
        {
            SetLinkWebserviceInfoReturnsLinkConfig( host, port, username, password );
        }

        /// <summary>
        /// Set information for a new SMSLink webservice, like url, passord and username.
        /// Returns the LinkConfig
        /// </summary>
        /// <param name="host">The web address to the webservice</param>
        /// <param name="port">The port to be used.</param>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        public LinkConfig SetLinkWebserviceInfoReturnsLinkConfig( string host, int port, string username, string password )
        {
            // The lookup, the possible insert and the count all run in one transaction, so a
            // failure leaves no half-saved config.
            using ( ISession session = _sessionFactory.OpenSession() )
            using ( ITransaction tx = session.BeginTransaction() )
            {
                try
                {
                    LinkConfigByHostAndPortQuery q = new LinkConfigByHostAndPortQuery();
                    q.Host = host;
                    q.Port = port;
                    // UniqueResult throws when more than one LinkConfig has the same host and
                    // port. Callers rely on each host and port pair being unique.
                    LinkConfig link = q.GetQuery( session ).UniqueResult<LinkConfig>();

                    if ( link != null )
                    {

                        // CompareTo is called on the arguments, so a null username or password
                        // throws here, and the rollback below then runs. The row is updated only
                        // when the credentials changed.
                        if ( username.CompareTo( link.Brukernavn ) != 0 ||
                             password.CompareTo( link.Passord ) != 0 )
                        {
                            link.Brukernavn = username;
                            link.Passord = password;

                            session.Update( link );
                        }
                    }
                    else
                    {
                        link = new LinkConfig();
                        link.Brukernavn = username;
                        // A new config is named after its host.
                        link.ConfigNavn = host;
                        link.Host = host;
                        link.Passord = password;
                        link.Port = port;

                        int count = session.CreateCriteria<LinkConfig>().SetProjection( NHibernate.Criterion.Projections.Count( "Id" ) ).UniqueResult<int>();
                        // Only the first config ever saved becomes the current one. Later configs
                        // are added with CurrentConfig left as its default.
                        if ( count == 0 )
                        {
                            link.CurrentConfig = true;
                        }

                        session.Save( link );
                    }

                    tx.Commit();

                    return link;
                }
                catch
                {
                    tx.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Save an incomming message. Breaks down the information in the message to
        /// be easily accessible for Hs/Pro.
        /// </summary>
        /// <param name="conversationId">Id for the conversation.</param>
        /// <param name="iMessage">The message to save.</param>
        /// <param name="originalMessageStream">
        /// Unaltered message stream.
        /// While this method does not guarentee complete preservation of all the services of a message stream, 
        /// any changes made to the stream provided in 'message' will not be preserved. Supply a message stream
        /// that is unaltered by other message readers to ensure maximum backwards compatibility.
        /// </param>
        /// <returns>
        /// An appropriate AppRec message if the incoming message requires that
        /// Null if no AppRec should be returned
        /// </returns>
        protected internal IAppRecHandler SaveMessage( string conversationId, IMessage iMessage, Stream originalMessageStream, out int? messageId, ILog log )
        {
            messageId = null;

            // Only Kith messages can be saved. Any other type is rejected before a session is
            // opened.
            if ( !( iMessage is IKithMessage ) )
                throw new UnsaveableMessageTypeException( iMessage.MessageType );

            IKithMessage message = iMessage as IKithMessage;
            // The type is read here so the catch block can still log it if the message later fails
            // while it is being read.
            MessageType msgType = message.MessageType; // just to have it cached if we need it later

            using ( ISession session = this._sessionFactory.OpenSession() )
            using ( ITransaction tx = session.BeginTransaction() )
            {
                try
                {
                    Type t = message.GetType();

                    // A MsgHead envelope with exactly one payload is routed by the type of that
                    // payload. Envelopes with zero or several payloads are routed by their own
                    // handler type.
                    if ( message is MsgHeadHandler )
                    {
                        MsgHeadHandler sendMessage = message as MsgHeadHandler;
                        if ( sendMessage.PayloadCount == 1 )
                        {
                            MemoryStream mStream;
                            sendMessage.GetPayloadAtIndex( 0, out mStream );
                            t = MessageSerializer.DeserializeMessageAutoDetect( mStream, true ).GetType();
                        }
                    }

                    IAppRecHandler apph = message as IAppRecHandler;

                    // Routing compares class names as strings, so renaming a handler class quietly
                    // sends its messages to the default branch.
                    switch ( t.Name )
                    {
                        case "SysvakKodeverkResponseHandler":
                        case "SysvakHendelseResponseHandler":
                        case "SysvakSokResponseHandler":
                            try
                            {
                                new SysvakAdapter( message as MsgHeadHandler, session, t.Name, ConnectionString, ProviderName, log );
                            }
                            catch ( Exception e )
                            {
                                // When there is a log, the error is logged. The exception is
                                // then thrown again in every case.
                                if ( log != null )
                                {
                                    log.Error( e.ToString() );
                                }
                                throw;
                            }
                            break;
                        case "AppRecHandler":
                        case "AppRecHandler11":
                            // Receipts are passed to ApplicationReceipt and are not stored as
                            // inbox messages, so messageId stays null for them.
                            new ApplicationReceipt( apph, session, ConnectionString, ProviderName, log );
                            break;
                        default:
                            IMessageAdapter adapter = MessageDataFactory.CreateAdapter( message, session, ConnectionString, ProviderName );
                            Message msg = new Message();
                            // An empty AnsattId is stored as null, not as an empty string.
                            msg.AnsattId = ( string.IsNullOrEmpty( adapter.AnsattId ) ) ? null : adapter.AnsattId;
                            msg.Avvik = adapter.Avvik;
                            msg.RelatedBarn = adapter.Barn;
                            msg.Folder = MessageFolder.Innboks;
                            msg.RelatedInstans = adapter.Instans;
                            msg.RelatedJournaltypeInstans = adapter.JournaltypeInstans;
                            msg.MessageHtml = StreamHelper.ReadAll( message.PreviewStream() );
                            msg.MessageId = message.MessageId;
                            msg.MessageType = GetSupportedMessageType( adapter.MessageType );
                            msg.MessageXml = StreamHelper.ReadAll( message.SerializeMessage() );
                            // This overwrites the reserialized XML from the line above. The stored
                            // XML is the original stream as it was received, and it is read to its
                            // end, so the caller's stream is used up.
                            msg.MessageXml = StreamHelper.ReadAll( originalMessageStream );
                            msg.RelatedPerson = adapter.Person;
                            msg.ReceivedDate = DateTime.Now;
                            msg.Recipient = adapter.RecipientInstitutionName;
                            msg.Sender = adapter.SenderInstitutionName;
                            msg.Subject = adapter.Subject;

                            session.Save( msg );

                            // Log rows can only be saved after msg, because each one points to it
                            // through RelatedMessage.
                            if ( adapter.MessageLog != null )
                            {
                                foreach ( MessageLog log1 in adapter.MessageLog )
                                {
                                    log1.RelatedMessage = msg;
                                    session.Save( log1 );
                                }
                            }

                            // msg.Id is set once Save has run. It is handed out even though the
                            // commit comes later.
                            messageId = msg.Id;
                            break;
                    }

                    tx.Commit();
                }
                catch ( Exception e )
                {
                    // The detail entry in e.Data is added to the log message, and it shows as
                    // blank when the exception did not set one.
                    if ( log != null )
                        log.Error( String.Format( "Failed to save message with MessageType: {0}\r\n\r\n{1}\r\nDetail: {2}", msgType, e, e.Data[ "detail" ] ) );

                    if ( tx != null )
                        tx.Rollback();

                    throw e;
                }
            }

            // The AppRec is built only after the commit succeeds. If the save fails, the exception
            // is thrown before any receipt exists.
            return GenerateAppRec( message, log );
        }

        /// <summary>
        /// Generate an appropriate AppRec for the specified message.
        /// Returns null if the message does not ask for one.
        /// 
        /// All AppRec messages generated here are by default set to OK. There is no detailed way of setting AppRec
        /// status in this method
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private IAppRecHandler GenerateAppRec( IKithMessage message, ILog log )
        {
            IAppRecHandler appRec = null;
            try
            {
                // A message that does not implement IAppRecSupport never gets a receipt, so the
                // method returns null for it.
                if ( message is IAppRecSupport )
                {
                    var appRecSupport = ( (IAppRecSupport)( message ) );
                    if ( !appRecSupport.CreateAppRec )
                        return null;

                    appRec = AppRecCommon.CreateHandler( message.MessageType, message.MessageVersion );
                    // GetCallingAssembly is the assembly that called GenerateAppRec. If this
                    // method were inlined, a different assembly's version could be reported.
                    string version = Assembly.GetCallingAssembly().GetName().Version.ToString();

                    // The status is always the fixed code "1", whatever happened while the message
                    // was saved.
                    appRec.AddAppRec( "Galbemex eSam Fellesmoduler", version, DateTime.Now, "1" );
                    appRecSupport.SetAppRecSender( appRec );
                    appRecSupport.SetAppRecReceiver( appRec );
                    appRecSupport.SetOriginalMsgId( appRec );
                }
            }
            catch ( Exception e )
            {
                if ( log != null )
                {
                    log.Error( "Failed to generate AppRec from message with messageType: " + 
                               message.MessageType + "\r\n\r\n" + e + "\r\nDetail: " +
                                e.Data[ "detail" ] );
                }

                // A failure while building the receipt is logged, and null is returned. The save
                // has already been committed, so it is not undone.
                return null;
            }

            return appRec;
        }

        /// <summary>
        /// Convert from the XSDlib message type to the Hs/Pro message type
        /// </summary>
        /// <param name="msgType"></param>
        /// <returns></returns>
        private static string GetSupportedMessageType( MessageType msgType )
        {
            // Message types not listed here are stored as "U".
            switch ( msgType )
            {
                case MessageType.ApplicationBalanceRequest10: return "E";
                case MessageType.ApplicationBalanceResponse10: return "S";
                case MessageType.ApplicationReceipt11: return "H";
                default: return "U";
            }
        }


        public void TestConnection()
        {
            // Opening a session is the whole test, and the session is never closed. Each call
            // leaves a session open.
            ISession session = this._sessionFactory.OpenSession();
        }

        /// <summary>
        /// Opens a new session.
        /// </summary>
        public ISession Session
        {
            // Each read opens a new session, and the caller must dispose it.
            get { return this._sessionFactory.OpenSession(); }
        }

    }


    [Serializable]
    public class HSProApplicationAdapterConfig
    {
        /// <summary>
        /// The public fields carry the XML element names, and the properties below are ignored by
        /// XmlSerializer, so only the fields are serialized.
        /// </summary>
        [XmlElement(ElementName = "ConnectionString")]
        public string __ConnectionString;
        [XmlElement(ElementName = "ProviderName")]
        public string __ProviderName;

        [XmlIgnore]
        public string ConnectionString
        {
            get { return __ConnectionString; }
            set { __ConnectionString = value; }
        }

        [XmlIgnore]
        public string ProviderName
        {
            get { return __ProviderName; }
            set { __ProviderName = value; }
        }
    }

}
