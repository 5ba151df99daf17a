/*
 * Lets an external client, identified by the adapter of the current data user, exchange messages
 * with the system: it inserts messages the client sends, lists and returns outbox messages waiting
 * for that client, and marks them accepted or rejected. Most client-facing calls first run
 * verifyDbUser, then resolve the client's integration from the adapter id, and verifyAccess limits
 * message lookups to that integration's outbox rows that are neither deleted nor in error. Accept
 * and reject change process state inside a transaction, then recompute the cached status of the
 * message master, which rolls up each message's status as derived from its receipts and download
 * state. It also selects ids of messages that are ready for processing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using System.Data.Linq;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using CommonTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.Data;
using System.Collections.ObjectModel;
using System.Transactions;
using System.ServiceModel;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using System.IO;
using Galbemex.Samhandling.Link.LinkBusiness.DataAccess;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	public partial class DataLayerUL : DataLayerBase<linqUniqueLinkDataContext>
	{
				/// <summary>
				/// Marks a message the client could not take as failed. It writes the reason as an
				/// error log entry under the ExternalClientFetchMessage stage, sets the error flag
				/// and stage status, and recalculates the master status, all in one transaction
				/// scope so that any exception rolls back every step.
				/// </summary>
				public void RejectMessage(int messageId, string reason)	{
					using (TransactionScope cScope = TX())
					{
							verifyDbUser();
						
							// Throws if the message is not in this client's outbox or is deleted
							// or in error, so once the error state is saved a second reject of the
							// same id fails here.
							message_info_outbox oMessageInfo_OUTBOX = verifyAccess(messageId);
						
						ULMessageLog log = new ULMessageLog();
						log.IsErrorEntry = true;
						log.LogText = reason;

						this.setMessageErrorState(oMessageInfo_OUTBOX.message_info.message_id, true);
						this.addMessageLog(oMessageInfo_OUTBOX.message_info.message_id, enumProcessStage.ExternalClientFetchMessage, log);
						this.setMessageProcessState(oMessageInfo_OUTBOX.message_info.message_id, enumProcessStage.ExternalClientFetchMessage, enumProcessStageStatus.ErrorOccured);

						// Ordered after the error state change so the recalculation can see it;
						// the static overload also calls SubmitChanges on the same context.
						updateMessageMasterStatus(oMessageInfo_OUTBOX.message_info.message.message_master_id);

						DC.SubmitChanges();


						// Without Complete, disposing the scope rolls back the log, the flags and
						// the status changes.
						cScope.Complete();
					}
				}


				/// <summary>
				/// Inserts a message from the client as if it arrived at the client's integration
				/// input endpoint. The adapter comes from the current user's AdapterId, the
				/// endpoint id from getExternalClientIntegrationId, and each recipient becomes an
				/// ident in the adapter metadata. The base64 payload is decoded into a new message
				/// stream, and the new message id is returned.
				/// </summary>
				public int SendMessage(List<ExternalClientIdent> recipientIds, ExternalClientMessage message)
				{
						verifyDbUser();

						adapter oAdapter = DC.adapters.Where(a=> a.adapter_id == currentDataUser.AdapterId).FirstOrDefault();
						// A missing adapter row ends the call here, before any insert begins.
						if (oAdapter == null)
							throw new Exception("Error loading adapter");


						int intExternalClientId = getExternalClientIntegrationId();

						ULadapter ulAdapter = IPopulateHelper.toUL<adapter, ULadapter>(oAdapter);

						ULMessageInfoAdapterMetadata adapterMetadata = new ULMessageInfoAdapterMetadata();
						adapterMetadata.SenderName = message.SenderName;
						adapterMetadata.ReceiverName = message.ReceiverName;
						adapterMetadata.MessageType = message.MessageType;
						adapterMetadata.ConversationId = message.ConversationId;
						// One ident is added per recipient in list order with no duplicate check;
						// an empty list gives an empty ident collection.
						adapterMetadata.Idents = new ObservableCollection<ULident>();
						foreach (ExternalClientIdent xx in recipientIds)
						{
							adapterMetadata.Idents.Add(new ULident { TypeId = xx.TypeId, Ident = xx.Ident });
						}


						InputEndpoint ep = new InputEndpoint();
						ep.Adapter = ulAdapter;
						ep.InputEndpointId = intExternalClientId;
						ULintegration oExternalClientIntegration = getIntegration(intExternalClientId);
						ep.InputEndpointName = oExternalClientIntegration.Name;
						ep.InputEndpointType = enumInputEndpointType.Integration;
						ep.ScheduleEntry = null;

						using (DataLayerMessageInserter cInserter = new DataLayerMessageInserter(Connectionstring))
						{
								// The scope from Begin covers the whole insert; an exception
								// before Complete leaves nothing stored.
								using (TransactionScope scope = cInserter.Begin(ep, null, adapterMetadata))
								{
									// Convert.FromBase64String throws FormatException on malformed
									// text and ArgumentNullException on null, both inside the
									// scope, so no partial message is kept.
									byte[] messageBytes = Convert.FromBase64String(message.MessageBase64);
									ByteArrayStream messageInputStream = new ByteArrayStream(messageBytes);
									int messageId;

									// The target stream is disposed before the satellite insert
									// and Complete, so the payload is fully copied first.
									using (System.IO.Stream stream = cInserter.GetNewMessageStream(out messageId))
									{
											StreamHelper.CopyTo(messageInputStream, stream);
									}

									// A message-type detail satellite is stored only when the
									// client gave a type; null or empty skips it.
									if (!string.IsNullOrEmpty(message.MessageType))
									{
										ULMessageInfoMessageDetail msgSatellite = new ULMessageInfoMessageDetail();
										msgSatellite.MessageType = message.MessageType;
										msgSatellite.MessageInfoSatelliteType = enumMessageInfoSatelliteType.SourceMessageDetail;
										cInserter.InsertSatellite(messageId, msgSatellite);
									}

									scope.Complete();
									return messageId;
								}
						}

				}

				/// <summary>
				/// Uses the same insert path as SendMessage, but the adapter and endpoint come from
				/// the given integration and there is no verifyDbUser check. The sender name comes
				/// from the organisation, and the only ident is the receiver's organisation number
				/// under type "ENH". No message-type satellite is written.
				/// </summary>
				public int SendMessageNoark(ULintegration integration, ULorg orgSender, string receiverName, PutMessageRequestType request)
				{
						
						using (DataLayerMessageInserter cInserter = new DataLayerMessageInserter(Connectionstring))
						{

								ULadapter adapter = integration.InSetting;

								ULMessageInfoAdapterMetadata adapterMetadata = new ULMessageInfoAdapterMetadata();
								adapterMetadata.SenderName = orgSender.Name;
								adapterMetadata.ReceiverName = receiverName;
								adapterMetadata.ConversationId = request.envelope.conversationId;
								adapterMetadata.Idents = new ObservableCollection<ULident>();
								adapterMetadata.Idents.Add(new ULident { TypeId = "ENH",
										Ident = request.envelope.receiver.orgnr
								});

								InputEndpoint ep = new InputEndpoint();
								ep.Adapter = adapter;
								ep.InputEndpointId = integration.IntegrationId;
								ep.InputEndpointName = integration.Name;
								ep.InputEndpointType = enumInputEndpointType.Integration;
								ep.ScheduleEntry = null;

								using (TransactionScope scope = cInserter.Begin(ep, null, adapterMetadata))
								{



									// The payload string is turned into bytes with the encoding
									// StreamHelper.GetXmlEncoding picks for that payload, so the
									// stored bytes use that encoding rather than a fixed one.
									using (MemoryStream incomingXml = new MemoryStream(StreamHelper.GetXmlEncoding(request.payload).GetBytes(request.payload)))
									{

											int messageId;



											using (System.IO.Stream stream = cInserter.GetNewMessageStream(out messageId))
											{
													StreamHelper.CopyTo(incomingXml, stream);
											}

											scope.Complete();
											return messageId;
									}
								}
						}
				}

		

				/// <summary>
				/// Finds an integration whose in or out adapter is the current user's adapter. If
				/// several match, FirstOrDefault has no ordering, so the choice among them is up to
				/// the database. It needs currentDataUser to be set, which is why callers run
				/// verifyDbUser first.
				/// </summary>
				public int getExternalClientIntegrationId()
				{
						var intClientId = (from t in DC.integrations
															 where t.in_adapter == currentDataUser.AdapterId || t.out_adapter == currentDataUser.AdapterId
															 select t).FirstOrDefault();

						if (intClientId == null)
							throw new Exception("Could not find integration id for this external client in getExternalClientIntegrationId()");

						return intClientId.integration_id;

				}

				/// <summary>
				/// poll for a list of messages which is available to download, hence not deleted (message.is_deleted) and not yet downloaded (message_info_outbox.is_downloaded)
				/// </summary>
				public List<int> ListMessages() {
						verifyDbUser();

						// Same lookup as getExternalClientIntegrationId, but a miss throws
						// MissingPrimaryKeyException instead.
						integration oIntegration = DC.integrations.Where(a => a.in_adapter == currentDataUser.AdapterId || a.out_adapter == currentDataUser.AdapterId).FirstOrDefault();
						if (oIntegration == null)
						{
								string strError = "No integration found for this external client";
								throw new System.Data.MissingPrimaryKeyException(strError);
						}

						// Keeps this integration's outbox rows that are not yet downloaded, whose
						// message info and message are not deleted, and whose message has no
						// error. The query runs when the foreach enumerates it, and one id is
						// added per matching row.
						IQueryable<message_info_outbox> qry = DC.message_info_outboxes.Where(a => a.integration_id == oIntegration.integration_id && a.is_downloaded == false && a.message_info.is_deleted == false && a.message_info.message.is_error_occured == false && a.message_info.message.is_deleted == false);

						List<int> resultmessages = new List<int>();
						foreach (message_info_outbox a in qry)
						{
								resultmessages.Add(a.message_info.message_id);
						}

						return resultmessages;
				}

				/// <summary>
				/// Returns the payload as base64 together with sender details. verifyAccess does
				/// not check is_downloaded, so a message already accepted can still be fetched.
				/// MessageType and ReceiverName are always null; the sender name comes from the
				/// master's cache_from, and the conversation id comes from the ebXML envelope
				/// satellite when one is present.
				/// </summary>
				public ExternalClientMessage GetMessage(int messageId)
				{
						verifyDbUser();

						message_info_outbox oMessageInfoOutbox = verifyAccess(messageId); // checks if this integration has access to this message


						ExternalClientMessage result = new ExternalClientMessage();


						// Loads the full message; only the latest message parts are returned.
						ULMessage ulMessage = this.getMessageById((ULMessageId)messageId);

						System.IO.Stream stream = ulMessage.LatestMessagePartsCollection.Message;




						// Large messages are refused rather than sent as base64, which would grow
						// the payload by about a third.
						if (DAConstants.IsLarge(stream))
						{
								string strError = string.Format("Message is too large to get via webservices. Message size ({0}), large message limit ({1}).", stream.Length, DAConstants.LargeMessageLimit);
								throw new Exception(strError);
						}

						// ReadAll reads the whole stream into memory. Base64 turns every 3 bytes
						// into 4 characters, so a 3000-byte message becomes 4000 characters.
						result.MessageBase64 = Convert.ToBase64String(StreamHelper.ReadAll(stream));
						result.MessageType = null;
						result.ReceiverName = null;
						result.SenderName = oMessageInfoOutbox.message_info.message.message_master.cache_from;

						// Sender idents are taken first from the source partner satellite and then
						// from the source integration. Both sources can add idents, and duplicates
						// are not removed.
						result.SenderIdents = new List<ExternalClientIdent>();

						ULMessageInfoEnvelopeEbxml oEbxml = ulMessage.SatSourceEnvelopeEbXml;
						if (oEbxml != null && oEbxml.EnvelopeEbxml != null)
						{
								result.ConversationId = oEbxml.EnvelopeEbxml.EbXmlConversationId;
						}



						ULMessageInfoPartner oSat_Source_Partner = ulMessage.SatSourcePartner;
						if (oSat_Source_Partner != null && oSat_Source_Partner.Partner != null && oSat_Source_Partner.Partner.PartnerIdents != null)
						{
								foreach (ULident y in oSat_Source_Partner.Partner.PartnerIdents)
								{
										ExternalClientIdent ident = new ExternalClientIdent();
										ident.Ident = y.Ident;
										ident.TypeId = y.TypeId;
										result.SenderIdents.Add(ident);
								}
						}
							
						ULMessageInfoIntegration sat_integration = ulMessage.SatSourceIntegration;
						if (sat_integration != null && sat_integration.Integration != null)
						{
								// The integration is read again from the database for its idents;
								// if no row matches, that source adds nothing.
								integration oIntegration = DC.integrations.Where(a => a.integration_id == sat_integration.Integration.IntegrationId).FirstOrDefault();
								if (oIntegration != null)
								{
										foreach (integration_ident x in oIntegration.integration_idents)
										{
												ExternalClientIdent ident = new ExternalClientIdent();
												ident.Ident = x.ident;
												ident.TypeId = x.type_id;
												result.SenderIdents.Add(ident);
										}
								}
						}

						return result;

				}



				/// <summary>
				/// Marks the outbox row as downloaded with the local time and sets the next stage
				/// to NoProcess, which GetProcessingMessageInternal always excludes. The stage
				/// status is set to complete, the changes are submitted, and the master status is
				/// recomputed. ListMessages then drops the message, but GetMessage and a repeated
				/// accept still succeed, the latter refreshing the download time.
				/// </summary>
				public void AcceptMessage(int messageId)
				{

					using (TransactionScope cScope = TX())
					{
							verifyDbUser();

							message_info_outbox oMessageInfo_OUTBOX = verifyAccess(messageId);


							// it is not deleted until we get ack from external client, so download is still possible
							oMessageInfo_OUTBOX.is_downloaded = true;
							oMessageInfo_OUTBOX.is_downloaded_time = DateTime.Now;


						// Setting NoProcess removes the message from the processing queue, and
						// with no other status source updateMessageStatus then reports it
						// complete.
						oMessageInfo_OUTBOX.message_info.message.next_process_stage = CommonTools_v1.EnumSerializer<enumProcessStage>.convertEnum(enumProcessStage.NoProcess);
						oMessageInfo_OUTBOX.message_info.message.date_next_process_stage_changed = DateTime.Now;
						this.setMessageProcessState(oMessageInfo_OUTBOX.message_info.message_id, enumProcessStage.ExternalClientFetchMessage, enumProcessStageStatus.ProcessComplete);
						

						// The accept is submitted before the master recalculation, which submits
						// again for the cache fields.
						DC.SubmitChanges();

						updateMessageMasterStatus(oMessageInfo_OUTBOX.message_info.message.message_master_id);




						cScope.Complete();

					}
				}

				/// <summary>
				///  Throw exceptions on errors. 
				/// </summary>
				/// <param name="messageId"></param>
				/// <exception cref="Exception">Throw new Exception for all sql errors and errors combining objects. Do not throw a new exception in case of exception inheriting from this! </exception>
				protected message_info_outbox verifyAccess(int messageId)
				{
						// A client without an integration fails here before any message lookup.
						// The lookup ignores is_downloaded, so downloaded but undeleted messages
						// still pass.
						int intExternalClientId = getExternalClientIntegrationId();

						message_info_outbox oMessageInfo_OUTBOX = (from t in DC.message_info_outboxes
																											 where 
																											 t.message_info.message_id == messageId &&
																											 t.integration_id == intExternalClientId &&
																											 t.message_info.is_deleted == false &&
																											 t.message_info.message.is_deleted == false &&
																											 t.message_info.message.is_error_occured == false
																											 select t).FirstOrDefault();

						if (oMessageInfo_OUTBOX == null)
						{
								// Either access denied or the message is not available. Communicate this generally for all users - do not allow to check random messages.
								string strError = string.Format("Access denied or message already downloaded for message_id: {0}", messageId);
								throw new Exception(strError);

						}

						return oMessageInfo_OUTBOX;
				}



				protected void verifyDbUser()
				{
						// The exception carries the WCF caller's name when ServiceSecurityContext
						// provides one, and an empty name otherwise.
						if (currentDataUser == null)
						{
								string strUsername = "";
								if (ServiceSecurityContext.Current != null && ServiceSecurityContext.Current.PrimaryIdentity != null && ServiceSecurityContext.Current.PrimaryIdentity.Name != null)
								{
										strUsername = ServiceSecurityContext.Current.PrimaryIdentity.Name;
								}

								throw new Exception(string.Format("Access denied for this method, need to be integration user, username: {0}", strUsername));
						}
				}


				public List<int> GetProcessingMessages(List<int> excludeMessageIds, List<enumProcessStage> excludeProcessStages, List<enumProcessStage> onlyProcessStages)
				{
						IQueryable<int> qry = GetProcessingMessageInternal(excludeMessageIds, excludeProcessStages, onlyProcessStages);
						
						// Returns at most 100 ids in no specified order.
						return qry.Take(100).ToList();
				}

				public ULMessageId GetProcessingMessage(List<int> excludeMessageIds, List<enumProcessStage> excludeProcessStages, List<enumProcessStage> onlyProcessStages)
				{

						IQueryable<int> qry = GetProcessingMessageInternal(excludeMessageIds, excludeProcessStages, onlyProcessStages);

						// FirstOrDefault yields 0 when no message qualifies, and that 0 is what
						// becomes the returned ULMessageId.
						return qry.FirstOrDefault();

				}

				/// <summary>
				/// Builds the query of ids ready for processing. Null lists count as empty, and
				/// NoProcess is always excluded. The only-stages filter is applied only when that
				/// list is non-empty. For example, excluding {A} while allowing only {A, B} yields
				/// messages whose next stage is B.
				/// </summary>
				private IQueryable<int> GetProcessingMessageInternal(List<int> excludeMessageIds, List<enumProcessStage> excludeProcessStages, List<enumProcessStage> onlyProcessStages)
				{
						if (excludeMessageIds == null)
								excludeMessageIds = new List<int>();

						if (excludeProcessStages == null)
								excludeProcessStages = new List<enumProcessStage>();

						if (onlyProcessStages == null)
								onlyProcessStages = new List<enumProcessStage>();


						// Convert to byte before using in lambda expression
						List<byte> excludeProcessStagesConverted = new List<byte>();
						foreach (enumProcessStage x in excludeProcessStages)
						{
								excludeProcessStagesConverted.Add(CommonTools_v1.EnumSerializer<enumProcessStage>.convertEnum(x));
						}
						if (excludeProcessStagesConverted.Contains(CommonTools_v1.EnumSerializer<enumProcessStage>.convertEnum(enumProcessStage.NoProcess)) == false)
						{
								excludeProcessStagesConverted.Add(CommonTools_v1.EnumSerializer<enumProcessStage>.convertEnum(enumProcessStage.NoProcess));
						}

						
						// Convert to byte before using in lambda expression
						List<byte> onlyProcessStagesConverted = new List<byte>();
						foreach (enumProcessStage x in onlyProcessStages)
						{
								onlyProcessStagesConverted.Add(CommonTools_v1.EnumSerializer<enumProcessStage>.convertEnum(x));
						}


						// Messages that are unpaused, or whose pause time has passed in local
						// time, qualify unless they are in error, deleted or excluded by id or
						// stage.
						IQueryable<message> qry = DC.messages.AsQueryable()
								.Where(a => a.date_processing_paused_until == null || a.date_processing_paused_until < DateTime.Now)
								.Where(a => a.is_error_occured == false)
								.Where(a => a.is_deleted == false)
								.Where(a => excludeMessageIds.Contains(a.message_id) == false)
								.Where(a => excludeProcessStagesConverted.Contains(a.next_process_stage) == false);

						if (onlyProcessStages.Count() > 0)
						{
								qry = qry.Where(a => onlyProcessStagesConverted.Contains(a.next_process_stage)==true);
						}
						
						return qry.Select(a=> a.message_id);
				}


				/// <summary>
				/// Derives a message's cached status. The error flag gives ErrorOccured. Otherwise
				/// only sent-message receipts count, and only the first one enumerated for each
				/// receipt type. A negative receipt gives ErrorOccured and stops the scan, while a
				/// required receipt that is not positive gives InProcess. For example, type 1
				/// required and positive with type 2 required and pending gives InProcess.
				/// </summary>
				protected static void updateMessageStatus(linqUniqueLinkDataContext dc, message msg)
				{
						enumMessageStatus status = enumMessageStatus.Unknown;

						if (msg.is_error_occured)
						{
								status = enumMessageStatus.ErrorOccured;
						}
						else
						{
								List<byte> list_byteTypesRecived = new List<byte>();
								foreach (var oMi_R in msg.MessageInfoReceipt())
								{
										if (!list_byteTypesRecived.Contains(oMi_R.receipt_type)
												&& oMi_R.receipt_context == CommonTools_v1.EnumSerializer<enumMessageReceiptContext>.convertEnum(enumMessageReceiptContext.SentMessage))
										{
												if (oMi_R.receipt_status == CommonTools_v1.EnumSerializer<enumMessageReceiptStatus>.convertEnum(enumMessageReceiptStatus.ReceivedNegative))
												{
														status = enumMessageStatus.ErrorOccured;
														break;
												}
												if (oMi_R.is_receipt_required.HasValue)
												{
														if (oMi_R.is_receipt_required.Value == true && oMi_R.receipt_status != CommonTools_v1.EnumSerializer<enumMessageReceiptStatus>.convertEnum(enumMessageReceiptStatus.ReceivedPositive))
																status = enumMessageStatus.InProcess;
												}

												list_byteTypesRecived.Add(oMi_R.receipt_type);
										}
								}
								// An outbox row that has not been downloaded keeps the message in
								// process, even when all receipts are fine.
								if (status != enumMessageStatus.ErrorOccured)
								{
										message_info_outbox oMsgInfo_OB = msg.MessageInfoOutbox();
										if (oMsgInfo_OB != null && oMsgInfo_OB.is_downloaded == false)
										{
												status = enumMessageStatus.InProcess;
										}
								}
						}

						// With no receipt or outbox verdict, the status follows the pipeline:
						// NoProcess means complete, and any other stage means in process.
						if (status == enumMessageStatus.Unknown)
						{
								status = msg.next_process_stage == (byte)enumProcessStage.NoProcess ? enumMessageStatus.MessageProcessingComplete : enumMessageStatus.InProcess;
						}

						byte cache_status = CommonTools_v1.EnumSerializer<enumMessageStatus>.convertEnum(status);

						// Writes only on change, so last_modified moves only when the status
						// really differs.
						if (msg.cache_status != cache_status)
						{
								msg.cache_status = cache_status;
								msg.last_modified = DateTime.Now;
						}
				}

				protected void updateMessageMasterStatus(ULMessageMasterId messageMasterId)
				{
						updateMessageMasterStatus(DC, messageMasterId);
				}

				/// <summary>
				/// Recomputes each non-deleted message's status, then rolls them up: any error
				/// gives ErrorOccured, otherwise any in-process message gives InProcess, otherwise
				/// MessageProcessingComplete. For example, three messages that are complete, in
				/// process and deleted give InProcess, and a master with only deleted messages is
				/// complete. SubmitChanges runs every time and saves any other pending changes on
				/// dc as well.
				/// </summary>
				public static void updateMessageMasterStatus(linqUniqueLinkDataContext dc, ULMessageMasterId messageMasterId)
				{
						message_master mm = getMessageMaster(dc, (int)messageMasterId);
						bool hasAErrorMessage = false;
						bool hasInProcessMessage = false;

						foreach (var x in mm.messages)
						{
								if (x.is_deleted == false)
								{
										updateMessageStatus(dc, x);

										if (x.cache_status == CommonTools_v1.EnumSerializer<enumMessageStatus>.convertEnum(enumMessageStatus.ErrorOccured))
										{
												hasAErrorMessage = true;
										}
										else if (x.cache_status == CommonTools_v1.EnumSerializer<enumMessageStatus>.convertEnum(enumMessageStatus.InProcess))
										{
												hasInProcessMessage = true;
										}
								}
						}

						enumMessageStatus status;

						if (hasAErrorMessage)
								status = enumMessageStatus.ErrorOccured;
						else if (hasInProcessMessage)
								status = enumMessageStatus.InProcess;
						else
								status = enumMessageStatus.MessageProcessingComplete;


						byte cache_status = CommonTools_v1.EnumSerializer<enumMessageStatus>.convertEnum(status);

						if (mm.cache_status != cache_status)
						{
								mm.cache_status = cache_status;
								mm.last_modified = DateTime.Now;
						}
						dc.SubmitChanges();

				}


				public IMessageLeaf getMessageLeafById(ULMessageId messageId)
				{
						// An explicit cast: a result that does not implement IMessageLeaf throws
						// InvalidCastException, and null passes through as null.
						return (IMessageLeaf)getMessageById(messageId);
				}
	}
}
