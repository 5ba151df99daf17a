using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	public partial class DataLayerUL : DataLayerBase<linqUniqueLinkDataContext>
	{
		/// <summary>Serialises the clearing of message logs within this process.</summary>
		private static readonly object lockMonitor = new object();

		#region Routing
		public ULrouting getPostboxRouting(int postboxId)
		{
			postbox obj_postbox = DC.postboxes.Where(a => a.postbox_id == postboxId).FirstOrDefault();
			if (obj_postbox == null) throw new MissingPrimaryKeyException("postboxId");
			return obj_postbox.routing == null ? null : obj_postbox.routing.populateToUL();
		}

		/// <summary>Stores the routing as the postbox's routing, in place of the one it had.</summary>
		public void storePostboxRouting(int postboxId, ULrouting routing)
		{
			using (var tx = TX())
			{
				removePostboxRouting(postboxId);
				postbox obj_postbox = DC.postboxes.Where(a => a.postbox_id == postboxId).FirstOrDefault();
				if (obj_postbox == null) throw new MissingPrimaryKeyException("postboxId");
				obj_postbox.routing = newRouting(routing);
				DC.SubmitChanges();
				tx.Complete();
			}
		}

		public void removePostboxRouting(int postboxId)
		{
			using (var tx = TX())
			{
				postbox obj_postbox = DC.postboxes.Where(a => a.postbox_id == postboxId).FirstOrDefault();
				if (obj_postbox != null && obj_postbox.routing != null)
				{
					routing r = obj_postbox.routing;
					obj_postbox.routing = null;
					DC.SubmitChanges();
					removeRouting(r);
				}
				tx.Complete();
			}
		}

		public ULrouting getOrgRouting(int orgId)
		{
			org obj_org = DC.orgs.Where(a => a.org_id == orgId).FirstOrDefault();
			if (obj_org == null) throw new MissingPrimaryKeyException("orgId");
			return obj_org.routing == null ? null : obj_org.routing.populateToUL();
		}

		public void storeOrgRouting(int orgId, ULrouting routing)
		{
			using (var tx = TX())
			{
				removeOrgRouting(orgId);
				org obj_org = DC.orgs.Where(a => a.org_id == orgId).FirstOrDefault();
				if (obj_org == null) throw new MissingPrimaryKeyException("orgId");
				obj_org.routing = newRouting(routing);
				DC.SubmitChanges();
				tx.Complete();
			}
		}

		public void removeOrgRouting(int orgId)
		{
			using (var tx = TX())
			{
				org obj_org = DC.orgs.Where(a => a.org_id == orgId).FirstOrDefault();
				if (obj_org != null && obj_org.routing != null)
				{
					routing r = obj_org.routing;
					obj_org.routing = null;
					DC.SubmitChanges();
					removeRouting(r);
				}
				tx.Complete();
			}
		}

		public ULrouting getIntegrationRouting(int integrationId)
		{
			integration obj_integration = DC.integrations.Where(a => a.integration_id == integrationId).FirstOrDefault();
			if (obj_integration == null) throw new MissingPrimaryKeyException("integrationId");
			return obj_integration.routing == null ? null : obj_integration.routing.populateToUL();
		}

		public void storeIntegrationRouting(int integrationId, ULrouting routing)
		{
			using (var tx = TX())
			{
				removeIntegrationRouting(integrationId);
				integration obj_integration = DC.integrations.Where(a => a.integration_id == integrationId).FirstOrDefault();
				if (obj_integration == null) throw new MissingPrimaryKeyException("integrationId");
				obj_integration.routing = newRouting(routing);
				DC.SubmitChanges();
				tx.Complete();
			}
		}

		public void removeIntegrationRouting(int integrationId)
		{
			using (var tx = TX())
			{
				integration obj_integration = DC.integrations.Where(a => a.integration_id == integrationId).FirstOrDefault();
				if (obj_integration != null && obj_integration.routing != null)
				{
					routing r = obj_integration.routing;
					obj_integration.routing = null;
					DC.SubmitChanges();
					removeRouting(r);
				}
				tx.Complete();
			}
		}

		/// <summary>Removes a node of a routing tree, with its endpoints and its child routing.</summary>
		public void removeRoutingNode(int routingNodeId)
		{
			using (var tx = TX())
			{
				routing_node node = DC.routing_nodes.Where(a => a.routing_node_id == routingNodeId).FirstOrDefault();
				if (node != null)
				{
					routing child = node.routing1;
					DC.routing_nodes.DeleteOnSubmit(node);
					DC.SubmitChanges();
					if (child != null) removeRouting(child);
				}
				tx.Complete();
			}
		}

		public void removeRoutingEndpoint(int routingEndpointId)
		{
			using (var tx = TX())
			{
				DC.routing_endpoints.DeleteAllOnSubmit(DC.routing_endpoints.Where(a => a.routing_endpoint_id == routingEndpointId).ToList());
				DC.SubmitChanges();
				tx.Complete();
			}
		}

		/// <summary>True when a routing node sends to the postbox.</summary>
		public bool hasRoutingPostbox(int postboxId)
		{
			return DC.routing_node_postboxes.Any(a => a.postbox_id == postboxId);
		}

		/// <summary>True when a routing node names the partner or an endpoint sends to it.</summary>
		public bool hasRoutingPartner(int partnerId)
		{
			return DC.routing_node_partner_entries.Any(a => a.partner_id == partnerId)
				|| DC.routing_endpoint_partners.Any(a => a.partner_id == partnerId);
		}

		private static routing newRouting(ULrouting routing)
		{
			if (routing == null) return null;
			var r = new routing();
			r.populateFromUL(routing);
			return r;
		}

		/// <summary>
		/// Deletes a routing; the database deletes its nodes, their endpoints and conditions, and
		/// the child routings of its nodes are deleted after them.
		/// </summary>
		private void removeRouting(routing r)
		{
			List<routing> children = r.routing_nodes.Where(a => a.routing1 != null).Select(a => a.routing1).ToList();
			DC.routing_nodes.DeleteAllOnSubmit(r.routing_nodes.ToList());
			DC.routings.DeleteOnSubmit(r);
			DC.SubmitChanges();
			foreach (routing child in children)
				removeRouting(child);
		}
		#endregion

		#region Message queries
		/// <summary>Every message waiting for a process stage.</summary>
		public List<int> getProcessingMessages()
		{
			return GetProcessingMessageInternal(null, null, null).ToList();
		}

		/// <summary>
		/// Messages whose transport receipt has not come within the pause that sending them set
		/// (updateMessageInfoTransportDateIndex). The receipt and the error state clear the pause.
		/// </summary>
		public IList<int> getMessagesWithExpiredTransport()
		{
			DateTime now = DateTime.Now;
			return DC.message_info_transports
				.Where(a => !a.is_transport_done && !a.message_info.is_deleted && !a.message_info.message.is_deleted
					&& a.date_processing_paused_until != null && a.date_processing_paused_until < now)
				.Select(a => a.message_info.message_id).Distinct().ToList();
		}

		/// <summary>The newest incoming message of the ebXML conversation, or null.</summary>
		public ULMessageId getLatestReceivedEbxmlMessageByConversationId(string conversationId)
		{
			var ids = from e in DC.message_log_envelope_ebxmls
					  let m = e.message_log_envelope.message_info_envelope.message_info.message
					  where e.ebxml_conversation_id == conversationId && m.is_incoming_message && !m.is_deleted
					  orderby m.message_id descending
					  select (int?)m.message_id;
			int? id = ids.FirstOrDefault();
			return id == null ? null : (ULMessageId)(int)id;
		}

		/// <summary>
		/// The newest message from an integration that carries the ebXML message id: the message
		/// sent to the partner is a child, and has its source integration from its parent.
		/// </summary>
		public int? getLastMessageIdFromIntegrationByEbxmlMessageId(string ebxml_message_id)
		{
			byte sourceIntegration = EnumSerializer<enumMessageInfoSatelliteType>.convertEnum(enumMessageInfoSatelliteType.SourceIntegration);
			var ids = from e in DC.message_log_envelope_ebxmls
					  let m = e.message_log_envelope.message_info_envelope.message_info.message
					  where e.ebxml_message_id == ebxml_message_id
						&& (m.message_infos.Any(i => i.message_info_type == sourceIntegration && !i.is_deleted)
							|| m.message1.message_infos.Any(i => i.message_info_type == sourceIntegration && !i.is_deleted))
					  orderby m.message_id descending
					  select (int?)m.message_id;
			return ids.FirstOrDefault();
		}

		/// <summary>
		/// The message that waits for its main message and holds the attachment whose data has the
		/// key and value, or null. The main message's own references have the same data.
		/// </summary>
		public ULMessageId GetAttachmentIdFromAttachmentData(string data_key, string data_value)
		{
			byte waiting = EnumSerializer<enumProcessStage>.convertEnum(enumProcessStage.AttachmentWaitForMainMessage);
			int? id = DC.message_info_attachment_datas
				.Where(a => a.data_key == data_key && a.data_value == data_value && !a.message_info_attachment.message_info.is_deleted
					&& a.message_info_attachment.message_info.message.next_process_stage == waiting)
				.OrderByDescending(a => a.message_info_attachment_data_id)
				.Select(a => (int?)a.message_info_attachment.message_info.message_id).FirstOrDefault();
			return id == null ? null : (ULMessageId)(int)id;
		}

		public System.Collections.ObjectModel.ObservableCollection<ULMessageHeader> getMessageHeadersByDateOPTIMIZED(enumMessageBoxType messageBoxType, enumMessageStatusType messageStatusType, int position, int limit, string searchText, DateTime from, DateTime to)
		{
			return getMessageHeadersByDate(messageBoxType, messageStatusType, position, limit, searchText, from, to);
		}

		/// <summary>
		/// The masters of a box and status, newest first, created within from and to (a default
		/// date is no bound; "from:" and "to:" in the search text narrow them), whose sender,
		/// receiver or message type contain the rest of the search text.
		/// </summary>
		private IQueryable<message_master> getMessageHeadersByDateQuery(enumMessageBoxType messageBoxType, enumMessageStatusType messageStatusType, int position, int limit, string searchText, DateTime from, DateTime to)
		{
			IQueryable<message_master> query = DC.message_masters.Where(a => !a.is_hidden);
			if (messageBoxType != enumMessageBoxType.All)
			{
				byte box = EnumSerializer<enumMessageBoxType>.convertEnum(messageBoxType);
				query = query.Where(a => a.cache_box == box);
			}
			switch (messageStatusType)
			{
				case enumMessageStatusType.AllExceptDeleted:
					query = query.Where(a => !a.is_deleted);
					break;
				case enumMessageStatusType.Deleted:
					query = query.Where(a => a.is_deleted);
					break;
				case enumMessageStatusType.ProcessingDone:
				case enumMessageStatusType.Processing:
				case enumMessageStatusType.ErrorOccured:
					enumMessageStatus status = messageStatusType == enumMessageStatusType.ProcessingDone ? enumMessageStatus.MessageProcessingComplete
						: messageStatusType == enumMessageStatusType.Processing ? enumMessageStatus.InProcess : enumMessageStatus.ErrorOccured;
					byte cacheStatus = EnumSerializer<enumMessageStatus>.convertEnum(status);
					query = query.Where(a => !a.is_deleted && a.cache_status == cacheStatus);
					break;
			}
			if (!string.IsNullOrEmpty(searchText))
			{
				DateTime? textFrom, textTo;
				string text = ParseSearchText(searchText, out textFrom, out textTo).Trim();
				if (textFrom != null) from = (DateTime)textFrom;
				if (textTo != null) to = (DateTime)textTo;
				if (text.Length > 0)
					query = query.Where(a => a.cache_from.Contains(text) || a.cache_to.Contains(text) || a.cache_message_type.Contains(text));
			}
			if (from != default(DateTime))
				query = query.Where(a => a.created_time >= from);
			if (to != default(DateTime))
				query = query.Where(a => a.created_time <= to);
			query = query.OrderByDescending(a => a.message_master_id).Skip(Math.Max(position, 0));
			if (limit > 0)
				query = query.Take(limit);
			return query;
		}

		/// <summary>
		/// The message's store at the stage; a message without one has its parent's, as a split
		/// message shares the store of the message it came from.
		/// </summary>
		private message_has_message_store GetMessageStore(message msg, int messageStage)
		{
			for (message m = msg; m != null; m = m.message1)
			{
				message_has_message_store store = m.message_has_message_stores
					.Where(a => a.message_stage == messageStage && !a.is_deleted)
					.OrderByDescending(a => a.message_has_message_store_id).FirstOrDefault();
				if (store != null) return store;
			}
			return null;
		}

		/// <summary>A message linked to this message (an attachment message) by a link satellite.</summary>
		private class MessageLinkSource
		{
			public int? msg_link_id { get; set; }
		}

		private List<MessageLinkSource> msg_links_source(message msg, enumProcessStage processStage)
		{
			return msg.message_infos.Where(a => !a.is_deleted)
				.SelectMany(a => a.message_info_links)
				.OrderBy(a => a.message_info_link_id)
				.Select(a => new MessageLinkSource { msg_link_id = a.message_id }).ToList();
		}

		/// <summary>The message at the top of the tree the message belongs to.</summary>
		private int GetTopParentId(int messageId)
		{
			message msg = getMessage(messageId);
			while (msg.message1 != null)
				msg = msg.message1;
			return msg.message_id;
		}

		/// <summary>A process of the message at the stage and status, kept as its satellite.</summary>
		private static message_process createMessageProcess(System.Data.Linq.DataContext dc, message msg, enumProcessStage processStage, enumProcessStageStatus processStatus, bool locked)
		{
			var process = new message_process
				{
					process_stage = EnumSerializer<enumProcessStage>.convertEnum(processStage),
					process_status = EnumSerializer<enumProcessStageStatus>.convertEnum(processStatus)
				};
			msg.AddSatellite(process, enumMessageInfoSatelliteType.MessageInfoProcess, locked);
			return process;
		}
		#endregion

		#region Modules
		/// <summary>The module's setting; a module never set is not enabled.</summary>
		public ULModule getModule(enumModuleType moduleType)
		{
			byte type = EnumSerializer<enumModuleType>.convertEnum(moduleType);
			setting_module row = DC.setting_modules.Where(a => a.module_type == type).FirstOrDefault();
			return new ULModule { ModuleType = moduleType, IsEnabled = row != null && row.is_enabled };
		}
		#endregion

		#region Cleanup
		/// <summary>
		/// Deletes the messages the cleanup settings say are old enough: deleted ones after
		/// CleanupDaysDeleted days, duplicates after CleanupDaysDuplicate, those whose processing
		/// is done after CleanupDaysOk, and all after CleanupDaysAll. A setting that is not set
		/// deletes nothing.
		/// </summary>
		public void RunCleanupProcess()
		{
			setting s = DC.settings.FirstOrDefault();
			if (s == null) return;
			DateTime now = DateTime.Now;
			byte done = EnumSerializer<enumMessageStatus>.convertEnum(enumMessageStatus.MessageProcessingComplete);
			var masters = new List<int>();
			if (s.cleanup_days_deleted != null)
			{
				DateTime before = now.AddDays(-(int)s.cleanup_days_deleted);
				masters.AddRange(DC.message_masters.Where(a => a.is_deleted && a.created_time < before).Select(a => a.message_master_id));
			}
			if (s.cleanup_days_duplicate != null)
			{
				DateTime before = now.AddDays(-(int)s.cleanup_days_duplicate);
				masters.AddRange(DC.message_masters.Where(a => a.is_duplicate_of_message_id != null && a.created_time < before).Select(a => a.message_master_id));
			}
			if (s.cleanup_days_ok != null)
			{
				DateTime before = now.AddDays(-(int)s.cleanup_days_ok);
				masters.AddRange(DC.message_masters.Where(a => a.cache_status == done && a.created_time < before).Select(a => a.message_master_id));
			}
			if (s.cleanup_days_all != null)
			{
				DateTime before = now.AddDays(-(int)s.cleanup_days_all);
				masters.AddRange(DC.message_masters.Where(a => a.created_time < before).Select(a => a.message_master_id));
			}
			foreach (int masterId in masters.Distinct().ToList())
			{
				using (var tx = TX())
				{
					ReloadDataContext();
					message_master master = DC.message_masters.Where(a => a.message_master_id == masterId).FirstOrDefault();
					if (master != null)
					{
						// Children before parents: the parent key of a message does not cascade.
						foreach (message m in master.messages.OrderByDescending(a => a.message_id).ToList())
						{
							DC.messages.DeleteOnSubmit(m);
							DC.SubmitChanges();
						}
						DC.message_masters.DeleteOnSubmit(master);
						DC.SubmitChanges();
					}
					tx.Complete();
				}
			}
		}
		#endregion

		/// <summary>
		/// The built-in CPP templates: one for each enumDefinedCPP member, with the ebXML process of
		/// the same number.
		/// </summary>
		public static System.Collections.ObjectModel.ObservableCollection<ULPartnerAgreementEbxmlTemplate> GetDefinedCppTemplates()
		{
			var templates = new System.Collections.ObjectModel.ObservableCollection<ULPartnerAgreementEbxmlTemplate>();
			foreach (enumDefinedCPP cpp in Enum.GetValues(typeof(enumDefinedCPP)))
				templates.Add(new ULPartnerAgreementEbxmlTemplate { IsDefinedTemplate = true, CppTemplateId = (int)cpp, Name = cpp.ToString(), Process = (enumEbxmlProcess)(int)cpp });
			return templates;
		}
	}
}
