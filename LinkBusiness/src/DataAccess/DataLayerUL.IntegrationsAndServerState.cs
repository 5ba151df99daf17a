/*
 * Reads and writes integrations, partner agreements, organisation lookups and per-server state
 * through the shared data context DC, in the partial DataLayerUL class. Methods that change
 * several rows open a scope from TX() and call Complete only after every SubmitChanges has run, so
 * a thrown exception leaves the scope uncompleted. The settings, services and service_config
 * tables are each used as one row: the first row is read, and a setter inserts it when none
 * exists. The service_info counters are instead changed with raw SQL in suppressed scopes, keyed
 * by the local machine name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Modules.WindowsService_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using System.Collections.ObjectModel;
using System.Transactions;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    public partial class DataLayerUL : DataLayerBase<linqUniqueLinkDataContext>
    {
        /// <summary>
        /// An orgId of zero or less skips the filter and returns every integration; for example, 5
        /// returns only rows with org_id 5. Routing is then loaded with one getIntegrationRouting
        /// call per converted item.
        /// </summary>
        public ObservableCollection<ULintegration> getIntegrationsAtOrg(int orgId)
        {
            var l = from a in DC.integrations select a;

            if (orgId > 0)
            {
                l = l.Where(a => a.org_id == orgId);
            }

            var conList = Serializer.ConvertListObservable<integration, ULintegration>(l);

            foreach (var i in conList)
            {
                i.Routing = getIntegrationRouting(i.IntegrationId);
            }

            return conList;
        }

        /// <summary>
        /// Each row is converted with its own populateToUL call, in query order.
        /// </summary>
        public ObservableCollection<ULPartnerAgreement> getPartnerAgreements()
        {
            var l = from a in DC.partner_agreements select a;

            var conList = new ObservableCollection<ULPartnerAgreement>();
            foreach (var i in l) { conList.Add(i.populateToUL()); }
            return conList;
        }

        /// <summary>
        /// Removes the integration and its linked rows in a fixed order: routing endpoints, then
        /// the routing, then adapters, idents, schedule and the integration row. An unknown id
        /// completes the scope and returns without error.
        /// </summary>
        public void removeIntegration(int integrationId)
        {
            using (TransactionScope tx = TX())
            {
                var integr = DC.integrations.Where(a => a.integration_id == integrationId).FirstOrDefault();
                if (integr == null)
                {
                    tx.Complete();
                    return;
                }

                foreach (var i in integr.routing_endpoint_integrations)
                {
                    // The endpoints are removed and submitted before the routing, which is only
                    // touched when routing_id is set and positive.
                    removeRoutingEndpoint(i.routing_endpoint_id);
                }
                DC.SubmitChanges();

                if (integr.routing_id != null && integr.routing_id > 0)
                {
                    removeIntegrationRouting(integr.integration_id);
                }

                // adapter and adapter1 are two separate adapter rows held by the integration, and
                // both are deleted.
                DC.adapters.DeleteOnSubmit(integr.adapter);
                DC.adapters.DeleteOnSubmit(integr.adapter1);
                DC.integration_idents.DeleteAllOnSubmit(integr.integration_idents);
                DC.schedules.DeleteOnSubmit(integr.schedule);
                DC.integrations.DeleteOnSubmit(integr);

                DC.SubmitChanges();

                tx.Complete();
            }
        }

        /// <summary>
        /// Saves a new or existing integration and returns its id. The schedule task type and
        /// description are set before the branch, so inserts and updates both store them.
        /// </summary>
        public int storeIntegration(ULintegration ul_integration)
        {
            using (TransactionScope tx = TX())
            {
                integration it;

                ul_integration.ScheduleEntry.TaskType = (int)Classes.enumScheduleTaskType.Integration;
                ul_integration.ScheduleEntry.TaskDesc = "Download messages from " + ul_integration.Name;

                // Existing?
                if (ul_integration.IntegrationId > 0)
                {
                    it = DC.integrations.Where(a => a.integration_id == ul_integration.IntegrationId).FirstOrDefault();
                    if (it == null)
                    {
                        // A positive id with no matching row is treated as an error, not as a new
                        // insert.
                        throw new System.Data.MissingPrimaryKeyException();
                    }
                    it.populateFromUL(ul_integration);

                    try
                    {
                        DC.SubmitChanges();
                    }
                    catch (System.Data.Linq.ChangeConflictException)
                    {
                        // Conflicts are resolved keeping the caller's values; those values are
                        // written by the SubmitChanges after the if/else.
                        foreach (var i in DC.ChangeConflicts) { i.Resolve(System.Data.Linq.RefreshMode.KeepCurrentValues); }
                    }

                    // The old routing is always removed on update, so an update with a null
                    // Routing leaves the integration with no routing.
                    removeIntegrationRouting(ul_integration.IntegrationId);
                }
                else
                {
                    // New one
                    it = new integration().fromUL(ul_integration);
                    DC.integrations.InsertOnSubmit(it);
                }

                // For a new row, integration_id is only known after this submit, which is why
                // storeIntegrationRouting runs after it.
                DC.SubmitChanges();

                if (ul_integration.Routing != null)
                {
                    storeIntegrationRouting(it.integration_id, ul_integration.Routing);
                }

                tx.Complete();

                return it.integration_id;

            }
        }

        public ObservableCollection<ULPartnerAgreementEbxmlTemplate> getCppTemplates()
        {
            var l = from a in DC.template_ebxml_cpps select a;
            return Serializer.ConvertListObservable<template_ebxml_cpp, ULPartnerAgreementEbxmlTemplate>(l);
        }

        /// <summary>
        /// Matches on both TypeId and Ident and returns the org of the first matching ident, or
        /// null when none matches.
        /// </summary>
        public ULorg getOrg(ULident ident)
        {
            org o = DC.org_idents.Where(a => a.type_id == ident.TypeId && a.ident == ident.Ident).Select(a => a.org).FirstOrDefault();
            if (o != null)
                return o.toUL<org, ULorg>();
            return null;
        }

        /// <summary>
        /// Same lookup as getOrg, but over integration idents; null when no ident matches.
        /// </summary>
        public ULintegration getIntegration(ULident ident)
        {
            integration o = DC.integration_idents.Where(a => a.type_id == ident.TypeId && a.ident == ident.Ident).Select(a => a.integration).FirstOrDefault();
            if (o != null)
                return o.toUL<integration, ULintegration>();
            return null;
        }

        /// <summary>
        /// Reads the counter from the first services row; returns 0 when the table is empty.
        /// </summary>
        public int getServerReload()
        {
            var s = DC.services.FirstOrDefault();
            if (s == null)
                return 0;
            return s.counter_restart_service;
        }

        /// <summary>
        /// When no services row exists one is inserted with the counter at 1, and the increment
        /// below still runs before the submit.
        /// </summary>
        public void setServerReload()
        {
            using (TransactionScope tx = TX())
            {
                var s = DC.services.Select(a => a).FirstOrDefault();
                if (s == null)
                {
                    s = new service();
                    s.counter_restart_service = 1;
                    DC.services.InsertOnSubmit(s);
                }
                s.counter_restart_service++;
                DC.SubmitChanges();
                tx.Complete();
            }
        }

        /// <summary>
        /// Writes the key to the first settings row, creating that row when the table is empty.
        /// </summary>
        public void setSerialKey(string value)
        {
            using (TransactionScope tx = TX())
            {
                var s = DC.settings.Select(a => a).FirstOrDefault();
                if (s == null)
                {
                    s = new setting();
                    DC.settings.InsertOnSubmit(s);
                }
                s.serialkey = value;
                DC.SubmitChanges();
                tx.Complete();
            }
        }

        public string getSerialKey()
        {
            var s = DC.settings.Select(a => a).FirstOrDefault();
            if (s == null)
            {
                return null;
            }
            return s.serialkey;

        }

        public void setDisableAccessLogPopup(bool value)
        {
            using (TransactionScope tx = TX())
            {
                var s = DC.settings.Select(a => a).FirstOrDefault();
                if (s == null)
                {
                    s = new setting();
                    DC.settings.InsertOnSubmit(s);
                }
                s.disable_accesslog_popup = value;
                DC.SubmitChanges();
                tx.Complete();
            }
        }

        /// <summary>
        /// Both a missing settings row and a null column value read as false.
        /// </summary>
        public bool getDisableAccessLogPopup()
        {
            var s = DC.settings.Select(a => a).FirstOrDefault();
            if (s == null || s.disable_accesslog_popup == null) return false;
            return s.disable_accesslog_popup.Value;
        }

        public ScheduleEntry getScheduleEntry(int scheduleEntryId)
        {
            var s = DC.schedules.Where(a => a.schedule_id == scheduleEntryId).FirstOrDefault();
            if (s == null) return null;
            return s.toUL<schedule, ScheduleEntry>();
        }

        /// <summary>
        /// A null entry throws inside the scope, so the scope is not completed; an id with no row
        /// completes the scope and returns silently.
        /// </summary>
        public void updateScheduleEntry(ScheduleEntry scheduleEntry)
        {
            using (TransactionScope tx = TX())
            {
                if (scheduleEntry == null) throw new Exception("scheduleEntry is null in updateScheduleEntryImpl");
                var scheduleEntryRow = DC.schedules.Where(a => a.schedule_id == scheduleEntry.ScheduleId).FirstOrDefault();
                if (scheduleEntryRow == null)
                {
                    tx.Complete();
                    return;
                }

                scheduleEntryRow.populateFromUL(scheduleEntry);

                try
                {
                    DC.SubmitChanges();
                }
                catch (System.Data.Linq.ChangeConflictException)
                {
                    // Conflicts are resolved keeping the caller's values, and a second
                    // SubmitChanges writes them.
                    foreach (var i in DC.ChangeConflicts) { i.Resolve(System.Data.Linq.RefreshMode.KeepCurrentValues); }
                    DC.SubmitChanges();
                }

                tx.Complete();
            }
        }

        /// <summary>
        /// A row must match file name, directory and creation time exactly; the message id is
        /// reached through the adapter log, adapter info and message info rows. With no match the
        /// cast turns 0 into the result.
        /// </summary>
        public ULMessageId getMessageByHddAdapterFileInfo(string fileName, string directory, DateTime fileCreateTime)
        {
            var ma = DC.message_log_adapter_hdds.Where(a => a.file_fname == fileName && a.directory == directory && a.file_created_time == fileCreateTime).FirstOrDefault();
            return (ULMessageId)(ma != null ? ma.message_log_adapter.message_info_adapter.message_info.message_id : 0);
        }

        /// <summary>
        /// Each call returns a new DbLock built on this data layer.
        /// </summary>
        public IDbLock GetDbLock()
        {
            return new DbLock(this);
        }

        /// <summary>
        /// Inserts the config row when none exists and submits directly, without opening a scope
        /// from TX().
        /// </summary>
        public void SetMasterComputerName(string masterComputerName)
        {
            var x = DC.service_configs.Select(a => a).FirstOrDefault();
            if (x == null)
            {
                x = new service_config();
                DC.service_configs.InsertOnSubmit(x);
            }
            x.master_computer_name = masterComputerName;
            DC.SubmitChanges();
        }

        public string GetMasterComputerName()
        {
            var x = DC.service_configs.Select(a => a).FirstOrDefault();
            if (x == null)
            {
                return null;
            }
            return x.master_computer_name;
        }

        public ObservableCollection<ULServiceInfo> GetServiceInfos()
        {
            var l = from a in DC.service_infos select a;
            return Serializer.ConvertListObservable<service_info, ULServiceInfo>(l);
        }

        /// <summary>
        /// An unknown computer name changes nothing, and the scope is still completed.
        /// </summary>
        public void RemoveServiceInfo(string computerName)
        {
            using (TransactionScope tx = TX())
            {
                var x = DC.service_infos.Where(a => a.computer_name == computerName).FirstOrDefault();
                if (x != null)
                {
                    DC.service_infos.DeleteOnSubmit(x);
                    DC.SubmitChanges();
                }
                tx.Complete();
            }
        }

        /// <summary>
        /// Inserts a zeroed service_info row for this machine only when none exists, so the later
        /// UPDATEs have a row to change. The machine name is passed twice because each placeholder
        /// takes its own argument.
        /// </summary>
        private void AssertServiceInfo()
        {
            DC.ExecuteCommand("IF NOT EXISTS(SELECT service_info_id FROM service_info WHERE computer_name = {0}) INSERT INTO service_info(date_updated, computer_name, max_threads, counter_msg_out, counter_msg_process_complete, counter_msg_in) VALUES(GETDATE(), {1}, 0, 0, 0, 0)", Environment.MachineName, Environment.MachineName);
        }

        /// <summary>
        /// The Suppress scope runs these commands outside any ambient transaction, so the counters
        /// are kept even if a caller's transaction rolls back. Only positive amounts are applied;
        /// for example (3, 0, 2) adds 3 to counter_msg_out and 2 to counter_msg_in, runs two
        /// UPDATEs and skips counter_msg_process_complete.
        /// </summary>
        public void UpdateServiceInfo(int addedMsgProcessDone, int addedMsgProcess, int addedMsgFetched)
        {
            using (TransactionScope tx = new System.Transactions.TransactionScope(TransactionScopeOption.Suppress))
            {
                AssertServiceInfo();

                if (addedMsgProcessDone > 0)
                {
                    // addedMsgProcessDone goes to counter_msg_out and addedMsgProcess goes to
                    // counter_msg_process_complete.
                    DC.ExecuteCommand("UPDATE service_info SET counter_msg_out = counter_msg_out + {0}, date_updated = GETDATE() WHERE computer_name = {1}", addedMsgProcessDone, Environment.MachineName);
                }
                if (addedMsgProcess > 0)
                {
                    DC.ExecuteCommand("UPDATE service_info SET counter_msg_process_complete = counter_msg_process_complete + {0}, date_updated = GETDATE() WHERE computer_name = {1}", addedMsgProcess, Environment.MachineName);
                }
                if (addedMsgFetched > 0)
                {
                    DC.ExecuteCommand("UPDATE service_info SET counter_msg_in = counter_msg_in + {0}, date_updated = GETDATE() WHERE computer_name = {1}", addedMsgFetched, Environment.MachineName);
                }
            }
        }

        /// <summary>
        /// Runs like UpdateServiceInfo: ensures the row exists, then sets max_threads and the
        /// update time in two separate commands outside the ambient transaction.
        /// </summary>
        public void UpdateServiceInfoThreads(int maxThreads)
        {
            using (TransactionScope tx = new TransactionScope(TransactionScopeOption.Suppress))
            {
                AssertServiceInfo();
                DC.ExecuteCommand("UPDATE service_info SET max_threads = {0} WHERE computer_name = {1}", maxThreads, Environment.MachineName);
                DC.ExecuteCommand("UPDATE service_info SET date_updated = GETDATE() WHERE computer_name = {0}", Environment.MachineName);
            }
        }

        /// <summary>
        /// Loads the access log through the overload, then fills type, sender and receiver for each
        /// entry from the cached columns of its message master. Entries whose master id has no
        /// message_masters row keep their existing values.
        /// </summary>
        public ObservableCollection<ULAccessLogInfo> GetAccessLog()
        {
            var l = GetAccessLog(null);
            var master_ids = l.Select(a => a.MessageMasterId);
            // One query fetches all masters whose id appears among the log entries.
            var messageMasters = DC.message_masters.Where(a => master_ids.ToList().Contains(a.message_master_id));
            // Every entry of a master id is enriched, also when several entries share it.
            var rowsByMasterId = l.ToLookup(a => a.MessageMasterId);
            foreach (var i in messageMasters)
            {
                foreach (var row in rowsByMasterId[i.message_master_id])
                {
                    row.MessageType = i.cache_message_type;
                    row.MessageSender = i.cache_from;
                    row.MessageReceiver = i.cache_to;
                }
            }
            return l;
        }
    }
}
