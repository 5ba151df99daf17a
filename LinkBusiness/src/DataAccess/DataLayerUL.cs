/*
 * Reads and writes partners, postboxes, outservers, orgs, scheduled certificate changes, schedule
 * entries, CAs and integrations through a LINQ to SQL data context, converting between database
 * rows and the UL transfer objects with fromUL, populateFromUL, toUL and Serializer. Most store
 * methods share one pattern: an id above zero loads and updates the existing row, throwing
 * MissingPrimaryKeyException if it is absent, and otherwise a new row is built and inserted;
 * SubmitChanges then runs and the row's key is returned. Most writes run inside a TX() block whose
 * Complete call is reached only when nothing before it threw. Helpers such as removeRoutingNode,
 * removeIntegration and the routing methods work on the same DC, so changes they leave pending are
 * sent by the caller's next SubmitChanges. One query serves the Windows service by dropping
 * integration schedules according to their inbound adapter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using System.Data.Linq;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	public partial class DataLayerUL : DataLayerBase<linqUniqueLinkDataContext>
	{
		public DataUser currentDataUser;

		public override string RequiredModuleVersion { get { return "1.0.68"; } }
		public override string ModuleName { get { return "GalbemexLink"; } }
		public override string ModulePrefix { get { return ""; } }
		public override Assembly DbScriptAssembly { get { return null; } }

		public DataLayerUL(string connection_string)
			: base(connection_string)
		{ }

		internal linqUniqueLinkDataContext iDC { get { return DC; } }
		/// <summary>
		/// Passes straight through to the data context's Log, where LINQ to SQL writes the SQL it
		/// generates; setting null stops the logging.
		/// </summary>
		public TextWriter DCLog
		{
			get { return DC.Log; }
			set { DC.Log = value; }
		}
		private linqUniqueLinkDataContext DelegateGetNewDC()
		{
			// ReloadDataContext runs first, so the context returned is the one in place after the
			// reload.
			ReloadDataContext();
			return DC;
		}

		public bool isExternalTransactionInProgress = false;

		#region Part
		/// <summary>
		/// On update, every existing agreement's child rows are cleared before the partner is
		/// repopulated. On insert, a new row is built from the UL object.
		/// </summary>
		public int storePartner(ULpartner obj_partner)
		{
			// The null check sits inside the using block, so a null argument throws before
			// Complete is reached.
			using (var id = TX())
			{
				if (obj_partner == null) throw new ArgumentNullException("obj_partner");
				partner part;
				if (obj_partner.PartnerId > 0)
				{
					// Update
					part = (from a in DC.partners where a.partner_id == obj_partner.PartnerId select a).FirstOrDefault();
					if (part == null) throw new MissingPrimaryKeyException();
						// For each agreement this queues deletion of its symcrypt, ebXML,
						// message-override and double-signing rows. The override and
						// double-signing queries are turned into arrays with ToArray before
						// DeleteAllOnSubmit.
						foreach (partner_agreement pa in part.partner_agreements)
						{
							partner_agreement pa1 = pa;
							DC.partner_agreement_symcrypts.DeleteAllOnSubmit(pa1.partner_agreement_symcrypts);
							DC.partner_agreement_ebxmls.DeleteAllOnSubmit(pa1.partner_agreement_ebxmls);
							var ma = from o in DC.partner_agreement_msg_overrides where o.partner_agreement_id == pa1.partner_agreement_id select o;
							DC.partner_agreement_msg_overrides.DeleteAllOnSubmit(ma.ToArray());
							var da = from ds in DC.partner_agreement_double_signings where ds.partner_agreement_id == pa1.partner_agreement_id select ds;
							DC.partner_agreement_double_signings.DeleteAllOnSubmit(da.ToArray());
						}
					// First delete existing agreements etc
					DC.SubmitChanges();
					part.populateFromUL(obj_partner);
				}
				else
				{
					part = new partner().fromUL<partner,ULpartner>(obj_partner);
					DC.partners.InsertOnSubmit(part);
				}
				DC.SubmitChanges();
				id.Complete();
				return part.partner_id;
			}
		}

		public ULPartnerAgreement getPartnerAgreement(int partner_agreement_id)
		{
			partner_agreement part = DC.partner_agreements.Where((a) => a.partner_agreement_id == partner_agreement_id).FirstOrDefault();
			if (part == null) throw new MissingPrimaryKeyException("partner_agreement_id");
			return part.populateToUL();
		}

		public ObservableCollection<ULpartner> getPartners()
		{
			var o = from a in DC.partners select a;
			return Serializer.ConvertListObservable<partner, ULpartner>(o);
		}

		public void removePartner(int partnerId)
		{
			partner obj_partner = DC.partners.Where((a) => a.partner_id == partnerId).FirstOrDefault();
			// Unlike the other lookups, a missing partner raises a plain Exception naming the id.
			// This runs with no TX() block.
			if (obj_partner == null) throw new Exception(string.Format("Could not delete partner with partnerId: {0}", partnerId));
			DC.partners.DeleteOnSubmit(obj_partner);
			DC.SubmitChanges();
		}
		#endregion
		#region Outserver
		public ObservableCollection<ULoutserver> getOutservers()
		{
			var o = from a in DC.outservers select a;
			return Serializer.ConvertListObservable<outserver, ULoutserver>(o);
		}
		#endregion
		#region Postbox
		public ObservableCollection<ULpostbox> getPostboxes()
		{
			return Serializer.ConvertListObservable<postbox,ULpostbox>(DC.postboxes);
		}
		/// <summary>
		/// ScheduleEntry must be non-null, because its TaskType and TaskDesc are set before the
		/// entry is mapped. For example, a postbox named Inbox gets the description "Download
		/// messages from Inbox".
		/// </summary>
		public int storePostbox(ULpostbox postboxToStore) 
		{
			using (var id = TX())
			{
				if (postboxToStore == null) throw new ArgumentNullException("postboxToStore");
				postboxToStore.ScheduleEntry.TaskType = (int)Classes.enumScheduleTaskType.Postbox;
				postboxToStore.ScheduleEntry.TaskDesc = "Download messages from " + postboxToStore.Name;
				postbox obj_postbox;
				if (postboxToStore.PostboxId > 0)
				{
					obj_postbox = DC.postboxes.Where((a) => a.postbox_id == postboxToStore.PostboxId).FirstOrDefault();
					if (obj_postbox == null) throw new MissingPrimaryKeyException();
					obj_postbox.populateFromUL(postboxToStore);
				}
				else
				{
					obj_postbox = new postbox().fromUL<postbox, ULpostbox>(postboxToStore);
					DC.postboxes.InsertOnSubmit(obj_postbox);
				}
				// The submit comes before the routing is created, so obj_postbox.postbox_id can be
				// read and passed to storePostboxRouting.
				DC.SubmitChanges();
				// The check uses the incoming object's PostboxId, not the stored row, so only a
				// postbox given with id zero gets the default routing. That routing is a sender
				// address whose default node has an implicit payload child.
				if (postboxToStore.PostboxId == 0)
				{
					// Insert defaultnodes
					var sa = new ULroutingSenderAddress();
					sa.DefaultNode = new ULroutingNodeDefault();
					sa.DefaultNode.ChildRouting = new ULroutingPayloadImplicit();
					storePostboxRouting(obj_postbox.postbox_id, sa);
				}
				id.Complete();
				return obj_postbox.postbox_id;
			}
		}

		public void removePostbox(int postboxId) 
		{
			using (var id = TX())
			{
				postbox obj_postbox = DC.postboxes.Where((a) => a.postbox_id == postboxId).FirstOrDefault();
				// A postbox that does not exist counts as already removed: the scope is completed
				// and the method returns without error.
				if (obj_postbox == null)
				{
					id.Complete();
					return;
				}
				// Routing nodes are removed first, and those changes are submitted before the
				// adapter, schedule and postbox rows are queued for deletion.
				foreach (routing_node_postbox node in obj_postbox.routing_node_postboxes)
				{
					removeRoutingNode(node.routing_node_id);
				}
				DC.SubmitChanges();
				DC.adapters.DeleteOnSubmit(obj_postbox.adapter);
				DC.schedules.DeleteOnSubmit(obj_postbox.schedule);
				DC.postboxes.DeleteOnSubmit(obj_postbox);
				// The postbox's own routing is removed only when routing_id holds a positive
				// value. Its deletion shares the final SubmitChanges with the postbox.
				if (obj_postbox.routing_id > 0 && obj_postbox.routing_id != null)
				{
					removePostboxRouting(obj_postbox.postbox_id);
				}
				DC.SubmitChanges();
				id.Complete();
			}
		}
		#endregion
		#region Outserver
		public int storeOutserver(ULoutserver in_outserver)
		{
			using (var tr = TX())
			{
				if (in_outserver == null) throw new ArgumentNullException("in_outserver");
				outserver db_obj;
				if (in_outserver.OutserverId > 0)
				{
					db_obj = DC.outservers.Where((a) => a.outserver_id == in_outserver.OutserverId).FirstOrDefault();
					if (db_obj == null) throw new MissingPrimaryKeyException();
					db_obj.populateFromUL(in_outserver);
				}
				else
				{
					db_obj = new outserver().fromUL<outserver, ULoutserver>(in_outserver);
					DC.outservers.InsertOnSubmit(db_obj);
				}
				// The first submit makes db_obj.outserver_id available, so the loop below can
				// exclude this outserver when clearing the default flag on every other outserver.
				// As a result, at most this one keeps is_default_outserver set by this call.
				DC.SubmitChanges();
				if (in_outserver.IsDefaultOutserver)
				{
					var q_other = DC.outservers.Where((a) => a.outserver_id != db_obj.outserver_id);
					foreach (outserver item in q_other)
					{
						item.is_default_outserver = false;
					}
					DC.SubmitChanges();
				}
				tr.Complete();
				return db_obj.outserver_id;
			}
		}
		public void removeOutserver(int outserverId)
		{
			using (var tr = TX())
			{
				outserver db_os = DC.outservers.Where((a) => a.outserver_id == outserverId).FirstOrDefault();
				if (db_os == null)
				{
					tr.Complete();		// No object, so nothing to delete
					return;
				}
				// The outserver's adapter row is deleted along with it, in the same submit.
				DC.adapters.DeleteOnSubmit(db_os.adapter);
				DC.outservers.DeleteOnSubmit(db_os);
				DC.SubmitChanges();
				tr.Complete();
			}
		}
		#endregion
		#region Org
		public ULorg getOrg(int orgId)
		{
			org obj_org = DC.orgs.Where((a) => a.org_id == orgId).FirstOrDefault();
			if (obj_org == null) throw new MissingPrimaryKeyException();
			var retval = obj_org.toUL<org, ULorg>();
			// Routing is not part of the mapped entity, so it is fetched separately with
			// getOrgRouting.
			retval.Routing = getOrgRouting(orgId);
			return retval;
		}
		public ObservableCollection<ULorg> getOrgs()
		{
			var retval = Serializer.ConvertListObservable<org, ULorg>(DC.orgs);
			// getOrgRouting is called once for each org in the list.
			foreach (var o in retval)
			{
				o.Routing = getOrgRouting(o.OrgId);
			}
			return retval;
		}
		public void removeOrg(int orgId)
		{
			using (var tr = TX())
			{
				org obj_org = DC.orgs.Where((a) => a.org_id == orgId).FirstOrDefault();
				if (obj_org == null) throw new MissingPrimaryKeyException();
				// The integration ids are copied out first, so the loop does not enumerate
				// obj_org.integrations while removeIntegration works on the same context.
				Collection<int> integrationIds = new Collection<int>();
				foreach (var item in obj_org.integrations)
				{
					integrationIds.Add(item.integration_id);
				}
				foreach (int id in integrationIds)
				{
					removeIntegration(id);
				}
				DC.orgs.DeleteOnSubmit(obj_org);
				DC.SubmitChanges();
				if (obj_org.routing_id > 0 && obj_org.routing_id != null)
				{
					removeOrgRouting(obj_org.org_id);
				}
				DC.SubmitChanges();
				tr.Complete();
			}
		}
		public int storeOrg(ULorg objOrg)
		{
			using (var tr = TX())
			{
				if (objOrg == null) throw new ArgumentNullException("objOrg");
				org obj_org;
				if (objOrg.OrgId > 0)
				{
					// Update existing
					obj_org = DC.orgs.Where((a) => a.org_id == objOrg.OrgId).FirstOrDefault();
					if (obj_org == null) throw new MissingPrimaryKeyException();
					obj_org.populateFromUL(objOrg);
					// On update, removeOrgRouting is called, and routing is stored again below
					// only when objOrg.Routing is non-null.
					removeOrgRouting(objOrg.OrgId);
				}
				else
				{
					obj_org = new org().fromUL<org, ULorg>(objOrg);
					DC.orgs.InsertOnSubmit(obj_org);
				}
				DC.SubmitChanges();
				// storeOrgRouting runs after SubmitChanges, so a new org already has its org_id.
				if(objOrg.Routing != null) storeOrgRouting(obj_org.org_id, objOrg.Routing);
				tr.Complete();
				return obj_org.org_id;
			}
		}
		#endregion
		#region Certificate_change
		public ObservableCollection<ULCertificateChangeSetting> getCertificateChanges()
		{
			return Serializer.ConvertListObservable<scheduled_certificate_change, ULCertificateChangeSetting>(DC.scheduled_certificate_changes);
		}
		public int storeCertificateChange(ULCertificateChangeSetting certificateChange)
		{
			if (certificateChange == null) throw new ArgumentNullException("certificateChange");
			using (var tr = TX())
			{
				scheduled_certificate_change obj_sert;
				if (certificateChange.Id > 0)
				{
					// Lookup, insert and submit go through the virtual DC_ methods below rather
					// than through DC directly. A subclass that overrides them changes only this
					// method's data access, not the rest of the class.
					var query = DC_scheduled_certificate_changes();
					obj_sert = query.FirstOrDefault((rec) => rec.scheduled_certificate_change_id == certificateChange.Id);
					if (obj_sert == null) throw new MissingPrimaryKeyException();
					obj_sert.populateFromUL(certificateChange);
				}
				else
				{
					obj_sert = new scheduled_certificate_change().fromUL<scheduled_certificate_change, ULCertificateChangeSetting>(certificateChange);
					DC_scheduled_certificate_changes_InsertOnSubmit(obj_sert);
				}
				DC_SubmitChanges();
				tr.Complete();
				return obj_sert.scheduled_certificate_change_id;
			}
		}
		/// <summary>
		/// Overridable seams used only by storeCertificateChange. The base versions go to
		/// DC.scheduled_certificate_changes and DC.SubmitChanges.
		/// </summary>
		public virtual IQueryable<scheduled_certificate_change> DC_scheduled_certificate_changes()
		{
			return DC.scheduled_certificate_changes;
		}
		public virtual void DC_scheduled_certificate_changes_InsertOnSubmit(scheduled_certificate_change entity)
		{
			DC.scheduled_certificate_changes.InsertOnSubmit(entity);
		}
		public virtual void DC_SubmitChanges()
		{
			DC.SubmitChanges();
		}

		public void removeCertificateChange(int changeId)
		{
			using (var tr = TX())
			{
				scheduled_certificate_change obj_db = DC.scheduled_certificate_changes.FirstOrDefault((a) => a.scheduled_certificate_change_id == changeId);
				if (obj_db == null) throw new MissingPrimaryKeyException();
				DC.scheduled_certificate_changes.DeleteOnSubmit(obj_db);
				DC.SubmitChanges();
				tr.Complete();
			}
		}
		#endregion
		#region Schedule_entry
		public List<ScheduleEntry> GetScheduleEntries()
		{
			return Serializer.ConvertList<schedule, ScheduleEntry>(DC.schedules);
		}
		public int storeScheduleEntry(ScheduleEntry entry)
		{
			using (var tr = TX())
			{
				if (entry == null) throw new ArgumentNullException("entry");
				schedule obj_schedule;
				if (entry.ScheduleId > 0)
				{
					obj_schedule = DC.schedules.Where((a) => a.schedule_id == entry.ScheduleId).FirstOrDefault();
					if (obj_schedule == null) throw new MissingPrimaryKeyException();
					obj_schedule.populateFromUL(entry);
				}
				else
				{
					obj_schedule = new schedule().fromUL<schedule, ScheduleEntry>(entry);
					DC.schedules.InsertOnSubmit(obj_schedule);
				}
				DC.SubmitChanges();
				tr.Complete();
				return obj_schedule.schedule_id;
			}
		}

		public void removeScheduleEntry(int scheduleEntryId)
		{
			using (var tr = TX())
			{
				schedule obj_sch = DC.schedules.Where((a) => a.schedule_id == scheduleEntryId).FirstOrDefault();
				if (obj_sch == null) throw new MissingPrimaryKeyException();
				DC.schedules.DeleteOnSubmit(obj_sch);
				DC.SubmitChanges();
				tr.Complete();
			}
		}
		#endregion
		#region CA
		public ObservableCollection<ULRootCertificate> getCAs()
		{
			var o = from a in DC.cas select a;
			return Serializer.ConvertListObservable<ca, ULRootCertificate>(o);
		}
		public int storeCA(ULRootCertificate ulRootCertificate)
		{
			if (ulRootCertificate == null) throw new ArgumentNullException("ulRootCertificate");
			ca dbCA;
			// Any nonzero id, including a negative one, takes the update branch. This method runs
			// with no TX() block.
			if (ulRootCertificate.RootCertificateId != 0)
			{
				dbCA = DC.cas.Where((a) => a.ca_id == ulRootCertificate.RootCertificateId).FirstOrDefault();
				if (dbCA == null) throw new MissingPrimaryKeyException("ulRootCertificate.RootCertificateId");
				dbCA.populateFromUL(ulRootCertificate);
			}
			else
			{
				dbCA = new ca().fromUL<ca, ULRootCertificate>(ulRootCertificate);
				DC.cas.InsertOnSubmit(dbCA);
			}
			DC.SubmitChanges();
			return dbCA.ca_id;
		}
		public void removeCA(int caId)
		{
			// When no CA has the id, DeleteAllOnSubmit gets an empty sequence and the call ends
			// without error.
			var q = DC.cas.Where((a) => a.ca_id == caId);
			DC.cas.DeleteAllOnSubmit(q);
			DC.SubmitChanges();

		}
		#endregion
		#region Integration
		public ULintegration getIntegration(int integration_id)
		{
			integration obj = DC.integrations.Where((a) => a.integration_id == integration_id).FirstOrDefault();
			// A missing integration raises a plain Exception that names the id.
			if (obj == null) throw new Exception(string.Format("Could not find integration with integrationId {0} in getIntegration",integration_id));
			return obj.toUL<integration, ULintegration>();
		}
		public ULintegration getIntegrationAtScheduleId(int schedule_id)
		{
			// When several integrations share the schedule, FirstOrDefault returns the first one
			// the query yields.
			integration obj = DC.integrations.Where((a) => a.schedule_id == schedule_id).FirstOrDefault();
			if (obj == null) throw new Exception(string.Format("Could not find integration with scheduleId {0} in getIntegration", schedule_id));
			return obj.toUL<integration, ULintegration>();
		}
		#endregion
		#region WindowsService

		/// <summary>
		/// Loads the adapter, integration and schedule tables into memory and filters them there.
		/// Only schedules whose task type is Integration and that have a matching integration can
		/// be dropped; every other schedule is returned.
		/// </summary>
		public List<ScheduleEntry> GetScheduleEntriesExceptIntegrationsWithInSettingProtocolTypeInParam(List<int> protocolTypes)
		{
			List<adapter> adapters = DC.adapters.ToList();
			List<integration> integrations = DC.integrations.ToList();
			List<schedule> schedules = DC.schedules.ToList();
			Dictionary<int, adapter> adaptedIds = new Dictionary<int, adapter>();
			foreach (var adapter in adapters)
				adaptedIds.Add(adapter.adapter_id, adapter);

			// Integrations are keyed by schedule_id. Ids of zero or below are skipped, and when
			// two integrations share a schedule the first one read is kept.
			Dictionary<int, integration> integrationsWFK = new Dictionary<int, integration>();
			foreach (var integration in integrations)
				if (integration.schedule_id > 0 && !integrationsWFK.ContainsKey(integration.schedule_id)) integrationsWFK.Add(integration.schedule_id, integration);

			// The loop walks backwards, so RemoveAt does not shift schedules that have not yet
			// been visited.
			for (int i = schedules.Count - 1; i >= 0; i--)
			{
				if (schedules[i].task_type == (int)Classes.enumScheduleTaskType.Integration
					&& integrationsWFK.ContainsKey(schedules[i].schedule_id))
				{
					integration integration = integrationsWFK[schedules[i].schedule_id];
					// A schedule is dropped when its integration has no inbound adapter, or when
					// that adapter's type is in protocolTypes. For example, with protocolTypes
					// [3], an integration whose in_adapter row has adapter_type 3 loses its
					// schedule, while type 4 keeps it. An in_adapter id not found among the
					// adapters also keeps the schedule.
					if (integration.in_adapter == null)
						schedules.RemoveAt(i);
					else if (adaptedIds.ContainsKey((int)integration.in_adapter))
					{
						int adapter_type = adaptedIds[(int)integration.in_adapter].adapter_type;
						if (protocolTypes.Contains(adapter_type))
							schedules.RemoveAt(i);
					}
				}
			}
			return Serializer.ConvertList<schedule, ScheduleEntry>(schedules);
		}

		#endregion
		#region OtherMethods

		public ObservableCollection<ULintegration> getIntegrations()
		{
			// Delegates to getIntegrationsAtOrg with 0 as the org id.
			return getIntegrationsAtOrg(0);
		}
		#endregion
	}
}
