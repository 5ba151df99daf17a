/*
 * Reads and writes service rows, startup log rows and schedule rows through the base class's data
 * context DC, converting between table rows and business objects with the static ToBL and ToDAL
 * methods on the row types. Every public method except GetServerReloadCounter calls
 * ReloadDataContext, opens a ReadCommitted TransactionScope, hands off to a private Impl method
 * and completes the scope only when that method returns. If it throws, the scope is disposed
 * uncompleted and its work is rolled back. Schedule methods take the owning service id and throw
 * when a row belongs to another service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Transactions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using IsolationLevel = System.Transactions.IsolationLevel;

namespace Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceDA
{
	public class WindowsServiceDataLayer : DataLayerBase<WindowsServiceDataContext>
	{
	    public override string RequiredModuleVersion
	    {
            get { return "0.0.4"; }
	    }

	    public override string ModuleName
	    {
	        get { return "WindowsService"; }
	    }

	    public override string ModulePrefix
	    {
	        // Matches the prefix of every table this class touches (xWS_services,
	        // xWS_log_startups, xWS_schedules).
	        get { return "xWS_"; }
	    }

        public override Assembly DbScriptAssembly
        {
            get { return null; }
        }

        public WindowsServiceDataLayer(string connectionString)
			: base(connectionString)
		{
		}

        public Service GetService(int serviceId)
        {
             ReloadDataContext();
             // TransactionScopeOption.Required joins an ambient transaction if one exists, so a
             // call from inside another scope becomes part of it instead of committing on its own.
             using (var ts = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = IsolationLevel.ReadCommitted }))
             {
                 Service s = GetServiceImpl(serviceId);
                 ts.Complete();
                 
                 return s;
             }
        }

        private Service GetServiceImpl(int serviceId)
        {
            // Returns null when no row has this id, so callers must handle a missing service.
            var se = DC.xWS_services.Where(a => a.service_id == serviceId).FirstOrDefault();
            if (se == null)
                return null;

            var s = new Service();
            xWS_service.ToBL(se, s);
            return s;
        }

        public void StoreService(Service s)
        {
            ReloadDataContext();
            using (var ts = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = IsolationLevel.ReadCommitted }))
            {
                StoreServiceImpl(s);
                ts.Complete();
            }
        }

        private void StoreServiceImpl(Service s)
        {
            // Goes through the public GetService, which calls ReloadDataContext again; its
            // Required scope joins the one opened by StoreService. The result only decides between
            // insert and update.
            var s2 = GetService(s.ServiceId);
            xWS_service se;

            if (s2 == null)
            {
                se = new xWS_service();
                xWS_service.ToDAL(s, se);
                DC.xWS_services.InsertOnSubmit(se);
            }
            else
            {
                // The row is fetched again from DC so that ToDAL changes an object the context
                // tracks; a detached Service copy would not be written by SubmitChanges.
                se = DC.xWS_services.Where(a => a.service_id == s.ServiceId).FirstOrDefault();
                if (se == null)
                    throw new MissingPrimaryKeyException(String.Format("Missing service_id key ({0}).", s.ServiceId));
                xWS_service.ToDAL(s, se);
            }

            // Pushes either the pending insert or the changed fields of the tracked row; nothing
            // reaches the database before this call.
            DC.SubmitChanges();
        }
        
        public void AddStartupLog(int serviceId, enumStartupActionType actionType, string description)
        {
            ReloadDataContext();
            using (var ts = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = IsolationLevel.ReadCommitted }))
            {
                AddStartupLogImpl(serviceId, actionType, description);
                ts.Complete();
            }
        }

        private void AddStartupLogImpl(int serviceId, enumStartupActionType actionType, string description)
        {
            var log = new xWS_log_startup();
            log.date_created = DateTime.Now;
            log.action_type = EnumSerializer<enumStartupActionType>.convertEnum(actionType);
            // A null description is stored as an empty string, so the column never receives null
            // from here.
            log.action_description = description == null ? "" : description;
            // The service id is written without checking that a matching service row exists.
            log.service_id = serviceId;

            DC.xWS_log_startups.InsertOnSubmit(log);
            DC.SubmitChanges();
        }

        public void IncrementServerReloadCounter(int serviceId)
        {
            ReloadDataContext();
            using (var ts = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = IsolationLevel.ReadCommitted }))
            {
                IncrementServerReloadCounterImpl(serviceId);
                ts.Complete();
            }
        }

        private void IncrementServerReloadCounterImpl(int serviceId)
        {
            var service = DC.xWS_services.Where(a => a.service_id == serviceId).FirstOrDefault();
            // Unlike the read methods, a missing service throws here instead of returning quietly.
            if (service == null)
                throw new MissingPrimaryKeyException(String.Format("Missing service_id key ({0}).", serviceId));
                   
            // A null counter starts at 1 instead of staying null (null + 1 would give null).
            // Example: 4 becomes 5, null becomes 1.
            if (service.service_config_reload_counter.HasValue)
            {
                service.service_config_reload_counter = service.service_config_reload_counter + 1;
            }
            else
            {
                service.service_config_reload_counter = 1;
            }

            DC.SubmitChanges();
        }

        public int GetServerReloadCounter(int serviceId)
        {
            // GetService returns null for an unknown id, so reading ServerConfigReloadCounter then
            // throws.
            Service s = GetService(serviceId);
            return s.ServerConfigReloadCounter;
        }

        public ScheduleEntry GetScheduleEntry(int serviceId, int scheduleEntryId)
        {
            ReloadDataContext();
            using (var ts = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = IsolationLevel.ReadCommitted }))
            {
                ScheduleEntry e = GetScheduleEntryImpl(serviceId, scheduleEntryId);
                ts.Complete();
                
                return e;
            }
        }
        
        private ScheduleEntry GetScheduleEntryImpl(int serviceId, int scheduleEntryId)
        {
            // The lookup is by schedule id alone; ownership is checked afterwards so that another
            // service's row raises an error instead of reading as absent.
            var se = DC.xWS_schedules.Where(a => a.schedule_id == scheduleEntryId).FirstOrDefault();
            if (se == null)
                return null;
            
            if (se.service_id != serviceId)
                throw new Exception(String.Format("Tried to a get schedule entry belonging to a different service id. This service id ({0}), service id on schedule entry in database ({1}).", serviceId, se.service_id));

            var s = new ScheduleEntry();
            xWS_schedule.ToBL(se, s);
            return s;
        }

	    public void UpdateScheduleEntry(int serviceId, ScheduleEntry scheduleEntry)
	    {
            ReloadDataContext();
            using (var ts = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = IsolationLevel.ReadCommitted }))
            {
                UpdateScheduleEntryImpl(serviceId, scheduleEntry);
                ts.Complete();
            }
	    }
        
        private void UpdateScheduleEntryImpl(int serviceId, ScheduleEntry scheduleEntry)
        {
            if (scheduleEntry == null)
                throw new Exception("scheduleEntry is null in updateScheduleEntry");
            
            var se = DC.xWS_schedules.Where(a => a.schedule_id == scheduleEntry.ScheduleId).FirstOrDefault();
            // A schedule id with no row is ignored: nothing is inserted and no error is raised.
            // StoreScheduleEntry is the method that creates rows.
            if (se == null)
                return;

            if (se.service_id != serviceId)
                throw new Exception(String.Format("Tried to a update schedule entry belonging to a different service id. This service id ({0}), service id on schedule entry in database ({1}).", serviceId, se.service_id));

            // ToDAL receives the service id, so the stored row keeps this service as owner.
            xWS_schedule.ToDAL(scheduleEntry, se, serviceId);
            DC.SubmitChanges();
        }

        public int StoreScheduleEntry(int serviceId, ScheduleEntry scheduleEntry)
        {
            ReloadDataContext();
            using (var ts = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = IsolationLevel.ReadCommitted }))
            {
                int r = StoreScheduleEntryImpl(serviceId, scheduleEntry);
                ts.Complete();
                
                return r;
            }
        }
        
        private int StoreScheduleEntryImpl(int serviceId, ScheduleEntry scheduleEntry)
        {
            if (scheduleEntry == null)
                throw new Exception("scheduleEntry is null in updateScheduleEntry");
            
            xWS_schedule se;

            // Chooses update or insert by the id. Example: ScheduleId 12 updates row 12, and
            // throws MissingPrimaryKeyException if that row is gone. ScheduleId 0, or any negative
            // id, inserts a new row.
            if (scheduleEntry.ScheduleId > 0)
            {
                se = DC.xWS_schedules.Where(a => a.schedule_id == scheduleEntry.ScheduleId).FirstOrDefault();
                if (se == null)
                    throw new MissingPrimaryKeyException();

                if (se.service_id != serviceId)
                    throw new Exception(String.Format("Tried to a update schedule entry belonging to a different service id. This service id ({0}), service id on schedule entry in database ({1}).", serviceId, se.service_id));

                xWS_schedule.ToDAL(scheduleEntry, se, serviceId);
            }
            else
            {
                // A new row is built from the entry and queued with InsertOnSubmit. It is only
                // written by the SubmitChanges below.
                se = new xWS_schedule();
                xWS_schedule.ToDAL(scheduleEntry, se, serviceId);
                DC.xWS_schedules.InsertOnSubmit(se);
            }

            DC.SubmitChanges();
            // schedule_id is read only after SubmitChanges, so an inserted row reports the id it
            // has once written.
            return se.schedule_id;
        }
        
        public List<ScheduleEntry> GetScheduleEntries(int serviceId)
        {
             ReloadDataContext();
             using (var ts = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = IsolationLevel.ReadCommitted }))
             {
                 List<ScheduleEntry> r = GetScheduleEntriesImpl(serviceId);
                 ts.Complete();
                 
                 return r;
             }
        }

        private List<ScheduleEntry> GetScheduleEntriesImpl(int serviceId)
        {
            // The query is deferred. It runs when the foreach below enumerates it, which is still
            // inside the caller's transaction scope.
            var ses = from a in DC.xWS_schedules
                      where a.service_id == serviceId
                      select a;
            
            // An empty list, not null, is returned when the service has no schedule rows.
            var es = new List<ScheduleEntry>();
            foreach (var se in ses)
            {
                var e = new ScheduleEntry();
                xWS_schedule.ToBL(se, e);
                es.Add(e);
            }

            return es;
        }
    }
}
