/*
 * Saves incoming messages to an HsPro database through NHibernate and serializes outgoing messages
 * and SMS texts for sending, with a wrapped older adapter as fallback. Each public operation first
 * checks a sticky flag, then tries the version 5 path, and retries the older adapter only when the
 * exception message contains APPRECSTATUS, ignoring case; if that retry succeeds, the flag routes
 * every later call on this instance to the older adapter. The ids that ListOutgoingMessages
 * returns are the keys that GetOutgoingMessage, AcceptOutgoingMessage and RejectOutgoingMessage
 * take. An in-memory map of SMS ids to Guids is shared between fetching and rejecting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterCommon_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Helpers;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.MessageDataAdapter;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Queries;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using StreamHelper = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.StreamHelper;
using System.IO;
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.SMSLink;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1
{
	/// <summary>
	/// Each public adapter operation is a thin wrapper that chooses between the version 5
	/// implementation in this class and the older adapter, using the shared fallback flag.
	/// </summary>
	public class HsProApplicationAdapter : ApplicationAdapterBase, IApplicationAdapter
	{
		/// <summary>
		/// Built once in the constructor; every operation opens its own short-lived session from it
		/// and closes that session before returning.
		/// </summary>
		private readonly ISessionFactory _sessionFactory;
		/// <summary>
		/// Built with the same connection string and provider as this adapter, so a fallback
		/// reaches the same database through the older schema.
		/// </summary>
		private readonly HsProApplicationAdapterOld _oldAdapter;
		/// <summary>
		/// Starts false and is only ever set to true, after a successful fallback call; nothing in
		/// this class resets it, so one fallback switches the whole instance.
		/// </summary>
		private bool _useOldAdapter = false;
		/// <summary>
		/// Maps an outgoing SMS id to the Guid generated the last time that SMS was serialized; a
		/// later fetch replaces the entry and a rejection removes it.
		/// </summary>
		private readonly Dictionary<string, Guid> _localIds = new Dictionary<string, Guid>();

		public HsProApplicationAdapter(string connectionString, string providerName) : base(connectionString, providerName)
		{
			// Only the executing assembly is passed in, so the session factory gets the entity
			// types declared alongside this adapter.
			var assembliesToScan = new List<System.Reflection.Assembly>
    		{
        		System.Reflection.Assembly.GetExecutingAssembly(),
    		};
			_sessionFactory = NHibernateHelper.CreateSessionFactory(connectionString, providerName, assembliesToScan);
			_oldAdapter = new HsProApplicationAdapterOld(connectionString, providerName);
		}

		/// <summary>
		/// If the version 5 save throws and the message contains APPRECSTATUS, the same arguments
		/// are replayed on the older adapter; any other exception, or a failed retry, rethrows the
		/// original version 5 exception.
		/// </summary>
		public IAppRecHandler SaveMessage(string conversationId, IMessage iMessage, Stream originalMessageStream, ILog log, bool acceptInvalidSSN)
        {
            // Once set, this skips the version 5 attempt entirely, so each save costs one database
            // round trip instead of a failed attempt plus a retry.
            if (_useOldAdapter)
            {
                log.Info("Previous attempt to HsPro 4 database succeeded, will try the hspro 4 adapter");
                return _oldAdapter.SaveMessage(conversationId, iMessage, originalMessageStream, log, acceptInvalidSSN);
            }

            try
            {
                return SaveMessageToHspro5(conversationId, iMessage, originalMessageStream, log, acceptInvalidSSN);
            }
            catch (Exception e)
            {
                // ToUpper makes the match case-insensitive, so messages containing ApprecStatus or
                // apprecstatus also trigger the fallback.
                if (e.Message.ToUpper().Contains("APPRECSTATUS"))
                {
                    log.Info("Could not save/read to HsPro 5 database, will try the hspro 4 adapter");
                    try
                    {
                        var appRecHandler = _oldAdapter.SaveMessage(conversationId, iMessage, originalMessageStream, log, acceptInvalidSSN);
                        // The flag is set only after the older adapter has returned, so an
                        // exception from the older adapter leaves routing on version 5.
                        _useOldAdapter = true;
                        return appRecHandler;
                    }
                    catch (Exception x)
                    {
                        log.Error("Could not save/read to HsPro 4 database", x);
                    }
                }
                // The bare throw rethrows the original version 5 exception with its stack trace,
                // not the older adapter's exception, which is only logged above.
                throw;
            }           
        }

		/// <summary>
		/// An AppRec updates the sent business message it refers to inside a single transaction;
		/// any other message is mapped to a new inbox row. After commit, a positive AppRec is built
		/// for messages that request one. It returns null when no AppRec is wanted or building one
		/// fails.
		/// </summary>
		private IAppRecHandler SaveMessageToHspro5(string conversationId, IMessage iMessage, Stream originalMessageStream, ILog log, bool acceptInvalidSSN)
		{
			// Only messages implementing IKithMessage can be stored; any other type throws before
			// a session is opened.
			if (!(iMessage is IKithMessage))
				throw new UnsaveableMessageTypeException(iMessage.MessageType);

			var kithMessage = (IKithMessage) iMessage;

	        var messageType = kithMessage.MessageType;

	        using (var session = _sessionFactory.OpenSession())
	        {
                log.Info(string.Format("GalbemexLink is about to save incoming message to HsPro database: '{0}'", session.Connection.Database));

	        	
				using (var tx = session.BeginTransaction())
				{
					try
					{
                        // The adapter is created for every message type, but only the non-AppRec
                        // branch below uses it.
                        var adapter = MessageDataFactory.CreateAdapter(kithMessage, session, ConnectionString, ProviderName, log, acceptInvalidSSN);

						if (messageType == MessageType.AppRec_1_0)
						{
							// Parses the incoming AppRec from the raw stream to obtain its status,
							// its error texts and the ids of the HELFO messages those errors refer
							// to.
							var test = new AppRecUtils(originalMessageStream);

							// Finds the sent business message (type B, folder Sendt) whose
							// MessageId equals the AppRec's parent reference; UniqueResult throws
							// if more than one row matches, and returns null if none does.
							var originalMessage = session
								.CreateCriteria<Domain.Message>()
								.Add(Restrictions.Eq("MessageId", kithMessage.RefToParent))
								.Add(Restrictions.Eq("MessageType", "B"))
								.Add(Restrictions.Eq("Folder", MessageFolder.Sendt))
								.UniqueResult<Domain.Message>();

							// With no matching sent message nothing is updated, but the
							// transaction is still committed and the AppRec step after it still
							// runs.
							if (originalMessage != null)
							{
								originalMessage.AppRecXml = StreamHelper.ReadAll(originalMessageStream);
								originalMessage.AppRecHtml = StreamHelper.ReadAll(kithMessage.PreviewStream());

								originalMessage.Folder = Domain.MessageFolder.Sendt;

								// The receipt status is written into the message's log, for
								// example "Mottatt kvittering med status 1".
								var log2 = new MessageLog
								{
									RelatedMessage = originalMessage,
									Dato = DateTime.Now,
									Tekst = "Mottatt kvittering med status " + test.ApprecStatus.ToString()
								};

								originalMessage.MessageLogList.Add(log2);

								// Each HELFO row linked to the original message is stamped as
								// received and given a status and response text derived from the
								// AppRec.
								IList<HELFOMESSAGE> helfoMessageList =
									new HelfoMessageByMessage {Message = originalMessage}
										.GetQuery(session).List<HELFOMESSAGE>();

								if (helfoMessageList.Any())
								{
									foreach (HELFOMESSAGE helfoMessage in helfoMessageList)
									{
										helfoMessage.RECEIVEDDATE = DateTime.Now;
										// Status 3 is the only value given per-row handling; any
										// other status is copied unchanged onto every HELFO row
										// with an empty response text.
										if (test.ApprecStatus == 3)
										{

											// Declared inside the row loop, so it resets for each
											// HELFO row; it marks whether this row has already
											// received an error text.
											HELFOMESSAGE lastHelfoMessage = null;


											var errMsg = "";
											// A row stays at status 1 unless at least one AppRec
											// error points at it by id.
											helfoMessage.STATUS = 1;
											if ((test.ApprecErrors != null) && (test.ApprecErrors.Any()))
											{
												// ApprecErrors and ApprecErrorMsgIds are read by the
												// same index, so error i belongs to the HELFO
												// message with id i of the second list.
												for (int i = 0; i < test.ApprecErrors.Count; i++)
												{
													// A lookup by id returns the instance already loaded
													// in this session, which is why the reference
													// comparison below can detect that an error belongs
													// to the current row.
													HELFOMESSAGE currentPointerHelf =
														new HelfoMessageById { Id = test.ApprecErrorMsgIds[i] }
															.GetQuery(session).UniqueResult<HELFOMESSAGE>();

													if (currentPointerHelf != null)
													{
														if (ReferenceEquals(helfoMessage, currentPointerHelf))
														{
															// Errors after the first one for the same row are
															// appended; for example errors "A" and "B" both
															// pointing at this row give RESPONSETEXT "A. B" and
															// STATUS 3.
															if ((lastHelfoMessage != null) && (ReferenceEquals(lastHelfoMessage, currentPointerHelf)))
															{
																errMsg = errMsg + ". " + test.ApprecErrors[i];
															}
															else
															{
																errMsg = (test.ApprecErrors[i]);
															}
															lastHelfoMessage = currentPointerHelf;
															helfoMessage.RESPONSETEXT = errMsg;
															helfoMessage.STATUS = 3;
														}
													}
												}
											}
											else
											{
												// Status 3 with an empty error list leaves the row
												// at status 1 with an empty response text.
												helfoMessage.STATUS = 1;
												helfoMessage.RESPONSETEXT = string.Empty;
											}
										}
										else
										{
											helfoMessage.STATUS = test.ApprecStatus;
											helfoMessage.RESPONSETEXT = string.Empty;
										}
										// Every linked HELFO row is marked for update, including
										// rows that no AppRec error pointed at.
										session.Update(helfoMessage);
									}
								}

								// Avvik collects every AppRec error, not only errors tied to HELFO
								// rows, and is cleared when there are none.
								if ((test.ApprecErrors != null) && (test.ApprecErrors.Any()))
								{
									// A single error is stored as it is, without the 999-character
									// limit that applies to the joined form below.
									if (test.ApprecErrors.Count == 1)
										originalMessage.Avvik = test.ApprecErrors.First();
									else
									{
										var avvik = new StringBuilder();
										foreach (string err in test.ApprecErrors)
										{
											avvik.Append(err + " ... ");
										}

										// Each error is followed by " ... ", trailing one
										// included, and the result is cut to 999 characters; for
										// example errors "x" and "y" give "x ... y ... ", 12
										// characters.
										originalMessage.Avvik = avvik.ToString().Substring(0, avvik.Length > 999 ? 999 : avvik.Length);
									}
								}
								else
								{
									originalMessage.Avvik = string.Empty;
								}

								// The AppRec status and received time are stored on the original
								// message itself as well as on its HELFO rows.
								originalMessage.AppRecStatus = test.ApprecStatus;
								originalMessage.ReceivedDate = DateTime.Now;
								session.Update(originalMessage);
							}
						}
						else
						{
                            // Every message that is not an AppRec becomes a new inbox row built
                            // from the message adapter's extracted fields.
                            var hsprodbmessage = CreateMsgToSave(kithMessage, adapter, originalMessageStream);
							session.SaveOrUpdate(hsprodbmessage);
						}

						// A commit here covers the original message, its new log entry and all
						// HELFO updates; the catch below rolls every one of them back together.
						tx.Commit();
					}
					catch (Exception)
					{
						// Rollback followed by a bare throw passes the exception to SaveMessage,
						// where an APPRECSTATUS text triggers the fallback.
						tx.Rollback();
						throw;
					}
					finally
					{
						session.Close();
					}
				}
			}

			// This runs after the session is closed, so a failure here cannot undo the saved
			// message; it is only logged.
			try
			{
				// AppRec messages, and any other message type not implementing IAppRecSupport,
				// fall through to the null return.
				if (iMessage is IAppRecSupport)
				{
					var appRecSupport = (IAppRecSupport) iMessage;

					if (appRecSupport.CreateAppRec)
					{
						// The reply always carries status Ok and the fixed sender identity "HsPro"
						// "v5.1"; sender, receiver and original message id are then copied from
						// the incoming message.
						var appRecHandler = AppRecCommon.CreateHandler(iMessage.MessageType, iMessage.MessageVersion);
						appRecHandler.AddAppRec("HsPro", "v5.1", DateTime.Now, AppRecCommon.AppRecStatus.Ok);

						appRecSupport.SetAppRecSender(appRecHandler);
						appRecSupport.SetAppRecReceiver(appRecHandler);
						appRecSupport.SetOriginalMsgId(appRecHandler);

						return appRecHandler;
					}
				}
			}
			catch (Exception e)
			{
				// Errors are swallowed here, and if log is null they are not recorded at all;
				// either way the method returns null.
				if(log != null)
					log.Error("Failed to generate AppRec from message with messageType: " + messageType + "\r\n\r\n" + e + "\r\nDetail: " + e.Data["detail"]);
			}

			return null;
		}

		/// <summary>
		/// Builds the inbox row; fields such as person, instance and employee come from the message
		/// adapter, while the id and raw XML come from the message itself.
		/// </summary>
		private Domain.Message CreateMsgToSave(IKithMessage kithMessage, IMessageAdapter messageAdapter, Stream originalMessageStream)
		{
			// The stored MessageType is the one-letter code from GetSupportedMessageType; it also
			// decides below whether a real HTML preview is rendered.
			var supportedMessageType = GetSupportedMessageType(messageAdapter.MessageType);
			return new Domain.Message
			      	{
                        AnsattId = (string.IsNullOrEmpty(messageAdapter.AnsattId) ? null : messageAdapter.AnsattId), //Convert blank to null
						Avvik = messageAdapter.Avvik,
						RelatedBarn = messageAdapter.Barn,
						Folder = Domain.MessageFolder.Innboks,
						RelatedInstans = messageAdapter.Instans,
						RelatedJournaltypeInstans = messageAdapter.JournaltypeInstans,
						MessageId = kithMessage.MessageId,
						MessageType = supportedMessageType,
						MessageXml = StreamHelper.ReadAll(originalMessageStream),
                        MessageHtml = (supportedMessageType == "E" || supportedMessageType == "S") ? StreamHelper.ReadAll((Stream)kithMessage.PreviewStream())
									  : StdMsgUtils.NoHtml("Ingen forhåndsvisning for denne type melding"),
						RelatedPerson = messageAdapter.Person,
						ReceivedDate = DateTime.Now,
						Recipient = messageAdapter.RecipientInstitutionName,
						Sender = messageAdapter.SenderInstitutionName,
						Subject = messageAdapter.Subject
			      	};
		}

		/// <summary>
		/// Maps a message type to the one-letter code stored in the MessageType column; for example
		/// Kith_2_2 becomes "K".
		/// </summary>
		private static string GetSupportedMessageType(MessageType msgType)
		{
			switch (msgType)
            {
                case MessageType.Einnsyn:
                    return "E";
                case MessageType.SendFravarsoppgave:
                    return "S";
                case MessageType.EdiDoc:
                    return "X";
                case MessageType.Kith_2_2:
                    return "K";
                case MessageType.EdiOrdersRsp_1_1:
                    return "Y";
                case MessageType.Medisinskmelding_1_0:
                    return "M";
                case MessageType.EdiOrdersRsp_1_2:
                    return "Z";
                // Every message type not listed above is stored as "U".
                default:
                    return "U";
			}
		}

		/// <summary>
		/// Same fallback pattern as SaveMessage: the sticky flag first, then version 5, then the
		/// older adapter only for APPRECSTATUS errors.
		/// </summary>
		public List<string> ListOutgoingMessages(ILog log)
		{
            if (_useOldAdapter)
            {
                log.Info("Previous attempt to HsPro 4 database succeeded, will try the hspro 4 adapter");
                return _oldAdapter.ListOutgoingMessages(log);
            }

            try
            {
                return ListOutgoingMessagesFromHspro5(log);
            }
            catch (Exception e)
            {
                if (e.Message.ToUpper().Contains("APPRECSTATUS"))
                {
                    log.Info("Could not save/read to HsPro 5 database, will try the hspro 4 adapter");
                    try
                    {
                        var outgoingMsgs = _oldAdapter.ListOutgoingMessages(log);
                        _useOldAdapter = true;
                        return outgoingMsgs;
                    }
                    catch (Exception x)
                    {
                        log.Error("Could not save/read to HsPro 4 database", x);
                    }
                }
                throw;
            }
		}

	    /// <summary>
	    /// Returns inbox-style message ids from the outbox followed by SMS ids, in that order, in
	    /// one list of strings; callers later tell the two kinds apart by id alone.
	    /// </summary>
	    private List<string> ListOutgoingMessagesFromHspro5(ILog log)
	    {
            var returnVal = new List<string>();
            using (var session = _sessionFactory.OpenSession())
            {
                try
                {
                    // Every message in the Utboks folder counts as outgoing, whatever its type.
                    IList msgs = session.CreateCriteria<Domain.Message>()
                        .Add(Restrictions.Eq("Folder", MessageFolder.Utboks))
                        .List();

                    returnVal.AddRange(msgs.Cast<Domain.Message>().Select(message => message.MessageId));

                    var now = DateTime.Now;

                    // An SMS qualifies once its Send time has been reached and while TheDate is
                    // still in the future; with now at 10:00, Send at 09:30 and TheDate at 12:00
                    // it is included, and TheDate at 10:00 is not.
                    IList<HsKomSmsView> smsMsgs = session.CreateCriteria<HsKomSmsView>()
                        .Add(Restrictions.Le("Send", now))
                        .Add(Restrictions.Gt("TheDate", now))
                        .List<HsKomSmsView>();

                    // Rows that fail SmsUtils.ValidateMessage are dropped even when inside the
                    // time window; each remaining SMS id is HostSmsId converted to a string.
                    returnVal.AddRange(smsMsgs.Where(msg => SmsUtils.ValidateMessage(msg)).Select(msg => msg.HostSmsId.ToString()));
                    //Add the messageIds of the valid messages in the list that is to be sent
                }
                finally
                {
                    session.Close();
                }
            }

            return returnVal;
	    }

	    /// <summary>
	    /// Wraps the version 5 fetch with the same flag and APPRECSTATUS fallback; because the
	    /// parameters are out, the version 5 call must assign them all before the fallback call
	    /// overwrites them.
	    /// </summary>
	    public void GetOutgoingMessage(string messageId, out MemoryStream xmlMessage, out MessageType messageType, out string conversationId, out string recipientId,
		 out string recipientIdType, out string recipientName, ILog log)
		{
            if (_useOldAdapter)
            {
                log.Info("Previous attempt to HsPro 4 database succeeded, will try the hspro 4 adapter");
                _oldAdapter.GetOutgoingMessage(messageId, out xmlMessage, out messageType, out conversationId, out recipientId, out recipientIdType, out recipientName, log);
                return;
            }

            try
            {
                GetOutgoingMessageForHspro5(messageId, out xmlMessage, out messageType, out conversationId, out recipientId, out recipientIdType, out recipientName, log);
            }
            catch (Exception e)
            {
                if (e.Message.ToUpper().Contains("APPRECSTATUS"))
                {
                    log.Info("Could not save/read HsPro 5 database, will try the hspro 4 adapter");
                    try
                    {
                        _oldAdapter.GetOutgoingMessage(messageId, out xmlMessage, out messageType, out conversationId, out recipientId, out recipientIdType, out recipientName, log);
                        _useOldAdapter = true;
                        return;
                    }
                    catch (Exception x)
                    {
                        log.Error("Could not save/read to HsPro 4 database", x);
                    }
                }
                throw;
            }
		}

        /// <summary>
        /// Produces the serialized payload and routing fields for one outgoing id. Stored messages
        /// of types B, K, L and M are re-serialized from their saved XML, while an SMS gets a fresh
        /// SMSLink document. Types X, Y, Z and unknown codes yield no payload.
        /// </summary>
        private void GetOutgoingMessageForHspro5(string messageId, out MemoryStream xmlMessage, out MessageType messageType, out string conversationId, out string recipientId,
         out string recipientIdType, out string recipientName, ILog log)
        {
            // These defaults stand when no stored message is found: a null stream,
            // MessageType.Unknown and empty recipient strings.
            conversationId = null;
            xmlMessage = null;
            messageType = MessageType.Unknown;
            recipientName = String.Empty;
            recipientIdType = String.Empty;
            recipientId = String.Empty;
            var utboksmessage = new Domain.Message();
            // Placeholders that the branches below replace; an unmatched id therefore leaves the
            // defaults assigned above.
            var kontaktmessage = new HsKomSmsView();

            using (var session = _sessionFactory.OpenSession())
            {
                try
                {
                    // Only the runtime type of the returned value is used, to decide whether the
                    // id belongs to an SMS view row or to a stored message.
                    var castValue = MessageByMessageIdQuery.CheckMessageType(messageId);
                    if (castValue.GetType() == typeof (HsKomSmsView)) //is an HsKom-message
                    {
                        // An SMS has no stored message row, so the placeholder is tagged "T" to
                        // route it into the SMS case of the switch below.
                        utboksmessage.MessageType = "T";
                        kontaktmessage = MessageByMessageIdQuery.GetMsgQuery(session, messageId).UniqueResult<HsKomSmsView>();
                    }
                    else
                    {
                        // A missing row makes utboksmessage null, which skips the switch and keeps
                        // the default outputs.
                        utboksmessage = MessageByMessageIdQuery.GetMsgQuery(session, messageId).UniqueResult<Domain.Message>();
                    }

                    if (utboksmessage != null)
                    {
                        // Switches on the one-letter code stored with the message, the same codes
                        // GetSupportedMessageType writes on save, plus "B", "L" and "T".
                        switch (utboksmessage.MessageType)
                        {
                            case "B":
                                messageType = MessageType.BusinessMessage_2_2;
                                conversationId = utboksmessage.MessageId;
                                // The stored XML is parsed and serialized again into a new
                                // MemoryStream; the message's own id doubles as the conversation
                                // id, and the recipient fields stay empty strings.
                                var document5 = new MsgHeadHandler(new MemoryStream(utboksmessage.MessageXml), true);
                                xmlMessage = document5.SerializeMessage();
                                break;
                                
                            case "T":
                                // An SMS always gets the same fixed recipient triple instead of
                                // values read from the database.
                                recipientId = "-1";
                                recipientIdType = "local";
                                recipientName = "SMSLinkd";
                                // A new Guid is made on every fetch, so fetching the same SMS
                                // twice yields two different SMSLink identifiers.
                                var newGuid = Guid.NewGuid();

                                // Remove-then-Add replaces an entry left by an earlier fetch; Add
                                // alone would throw on a duplicate key.
                                if (_localIds.ContainsKey(messageId))
                                {
                                    _localIds.Remove(messageId);
                                }
                                _localIds.Add(messageId, newGuid);

                                // The text content and TheDate of the SMS view row are combined by
                                // SmsUtils into the text that is sent.
                                var outgoingMessageText = SmsUtils.GetSmsText(kontaktmessage.TextContent, kontaktmessage.TheDate);

                                // The document carries the new Guid, the recipient's mobile number
                                // and the current time as its timestamp.
                                var message = new SMSLinkHandler(newGuid, "2077", kontaktmessage.MobileNumber, DateTime.Now, outgoingMessageText);

                                messageType = MessageType.SMSLink_1_2;
                                xmlMessage = message.SerializeMessage();
                                break;
                            case "K":
                                messageType = MessageType.Kith_2_2;
                                conversationId = utboksmessage.MessageId;
                                var document = new MsgHeadHandler(new MemoryStream(utboksmessage.MessageXml), true);
                                xmlMessage = document.SerializeMessage();
                                break;

                            case "L":
                                messageType = MessageType.Kith_1_5;
                                conversationId = utboksmessage.MessageId;
                                var document2 = new MsgHeadHandler(new MemoryStream(utboksmessage.MessageXml), true);
                                xmlMessage = document2.SerializeMessage();
                                break;

                            case "M":
                                messageType = MessageType.Medisinskmelding_1_0;
                                conversationId = utboksmessage.MessageId;
                                var document4 = new MsgHeadHandler(new MemoryStream(utboksmessage.MessageXml), true);
                                xmlMessage = document4.SerializeMessage();
                                break;

                            // For these types no payload is produced; unlike the not-found
                            // defaults, the recipient fields become null instead of empty strings.
                            case "X":
                                messageType = MessageType.EdiDoc;
                                conversationId = null;
                                xmlMessage = null;
                                recipientName = null;
                                recipientIdType = null;
                                recipientId = null;
                                break;

                            case "Y":
                                messageType = MessageType.EdiOrdersRsp_1_1;
                                conversationId = null;
                                xmlMessage = null;
                                recipientName = null;
                                recipientIdType = null;
                                recipientId = null;
                                break;

                            case "Z":
                                messageType = MessageType.EdiOrdersRsp_1_2;
                                conversationId = null;
                                xmlMessage = null;
                                recipientName = null;
                                recipientIdType = null;
                                recipientId = null;
                                break;

                            // Any unrecognized code, including "U", also returns no payload and
                            // MessageType.Unknown.
                            default:
                                messageType = MessageType.Unknown;
                                conversationId = null;
                                xmlMessage = null;
                                recipientName = null;
                                recipientIdType = null;
                                recipientId = null;
                                break;
                        }
                    };
                }
                finally
                {
                    session.Close();
                }
            }
        }

	    /// <summary>
	    /// Same flag and APPRECSTATUS fallback as the other operations, applied to marking one
	    /// outgoing message as sent.
	    /// </summary>
	    public void AcceptOutgoingMessage(string messageId, ILog log)
	    {
            if (_useOldAdapter)
            {
                log.Info("Previous attempt to HsPro 4 database succeeded, will try the hspro 4 adapter");
                _oldAdapter.AcceptOutgoingMessage(messageId, log);
                return;
            }

            try
            {
                AcceptOutgoingMessageForHspro5(messageId, log);
            }
            catch (Exception e)
            {
                if (e.Message.ToUpper().Contains("APPRECSTATUS"))
                {
                    log.Info("Could not save/read HsPro 5 database, will try the hspro 4 adapter");
                    try
                    {
                        _oldAdapter.AcceptOutgoingMessage(messageId, log);
                        _useOldAdapter = true;
                        return;
                    }
                    catch (Exception x)
                    {
                        log.Error("Could not save/read to HsPro 4 database", x);
                    }
                }
                throw;
            }
	    }

		/// <summary>
		/// Marks one outgoing id as sent in a single transaction: an SMS gets its Kontakt row
		/// stamped, while any other message moves to Sendt with a log entry and, for type B,
		/// stamped HELFO rows.
		/// </summary>
		private void AcceptOutgoingMessageForHspro5(string messageId, ILog log)
		{
            //Set sent-status
			using (
				var session = _sessionFactory.OpenSession())
			{
				using (var tx = session.BeginTransaction())
				{
					try
					{
					    // Classified the same way as in GetOutgoingMessageForHspro5, so an id is
					    // settled in the same table it was fetched from.
					    var castValue = MessageByMessageIdQuery.CheckMessageType(messageId);
                        if (castValue.GetType() == typeof(HsKomSmsView))
					    {
					        // The SMS id is parsed with Convert.ToInt32 to match the integer key
					        // of Kontakt, so a non-numeric id throws a FormatException and the
					        // transaction rolls back.
					        var msg = session.CreateCriteria<Kontakt>()
					            .Add(Restrictions.Eq("Id", Convert.ToInt32(messageId)))
					            .UniqueResult<Kontakt>();
                            msg.SmsSent = DateTime.Now;
                            session.Update(msg);
					    }
					    else
					    {
					        // Moving the message from Utboks to Sendt is what keeps it out of
					        // later ListOutgoingMessages results.
					        var msg = MessageByMessageIdQuery.GetMsgQuery(session, messageId).UniqueResult<Domain.Message>();

                            msg.Folder = Domain.MessageFolder.Sendt;
                            msg.SentDate = DateTime.Now;
                            var logg = new MessageLog
                            {
                                RelatedMessage = msg,
                                Dato = DateTime.Now,
                                Tekst = "Sendt i LINK"
                            };

                            msg.MessageLogList.Add(logg); //Hook log message
                            // Only business messages of type B have linked HELFO rows stamped with
                            // a sent date.
                            if (msg.MessageType == "B")
                            {
                                IList<HELFOMESSAGE> helfoMessageList = new HelfoMessageByMessage { Message = msg }
                                    .GetQuery(session).List<HELFOMESSAGE>();
                                if (helfoMessageList.Any())
                                {
                                    foreach (HELFOMESSAGE helfoMessage in helfoMessageList)
                                    {
                                        helfoMessage.SENTDATE = DateTime.Now;
                                        session.Update(helfoMessage);
                                    }
                                }
                            }

                            session.Update(msg);
					    }
					    // The folder change, log entry and HELFO stamps are committed together; on
					    // failure the rollback and rethrow let the caller's APPRECSTATUS check
					    // run.
					    tx.Commit();
					}
					catch (Exception)
					{
						tx.Rollback();
						throw;
					}
					finally
					{
						session.Close();
					}
				}
			}
		}

		/// <summary>
		/// Only forgets the Guid stored when the SMS was last fetched; the message itself stays in
		/// the database untouched, so it remains eligible for later outgoing lists.
		/// </summary>
		public void RejectOutgoingMessage(string messageId, string reason, ILog log)
		{
			if (_localIds.ContainsKey(messageId))
			{
				_localIds.Remove(messageId);
			}
		}

		public void SetLinkWebserviceInfo(string host, int port, string username, string password)
		{
			
		}

		/// <summary>
		/// An exception from OpenSession reaches the caller; the session opened here is not closed
		/// by this method.
		/// </summary>
		public void TestConnection()
		{
			_sessionFactory.OpenSession();
		}

		/// <summary>
		/// Each read opens a new session from the factory, and this class never closes the sessions
		/// it hands out here.
		/// </summary>
		public ISession Session
		{
			get { return _sessionFactory.OpenSession(); }
		}
    }
}
