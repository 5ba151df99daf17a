/*
 * Reads and writes the application's stored settings, access log, users, notification history and
 * notification rules through the shared LINQ to SQL context DC, and authenticates data users.
 * Settings live in a single row: readers take the first row the query returns, and writers create
 * that row when the table is empty. Most writes run inside TX(), call SubmitChanges and then
 * Complete, so the changes commit only if every step before Complete succeeds. Login checks
 * adapter external clients first and falls back to integration credentials.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Linq;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	public partial class DataLayerUL : DataLayerBase<linqUniqueLinkDataContext>
	{
		#region UL settings

		/// <summary>
		/// Returns the newest entries first, capped at 1000 rows after the optional filter. With a
		/// null sinceDate this is simply the 1000 most recent entries.
		/// </summary>
		public ObservableCollection<ULAccessLogInfo> GetAccessLog(DateTime? sinceDate)
		{
			var q = DC.access_logs.Select(a => a);
			if (sinceDate.HasValue)
			{
				// The lower bound is inclusive.
				q = q.Where(a => a.date_accessed >= sinceDate);
			}
			return q.OrderByDescending(a => a.date_accessed).Take(1000).ConvertListObservable<access_log, ULAccessLogInfo>();
		}

		public void AddAccessLog(ULAccessLogInfo accessLogInfo)
		{
			var a = new access_log();
			// The timestamp comes from the local clock at insert time, and the other fields are
			// copied from the caller's info.
			a.date_accessed = DateTime.Now;
			a.message_master_id = accessLogInfo.MessageMasterId;
			a.windows_username = accessLogInfo.WindowsUsername;
			a.link_username = accessLogInfo.LinkUsername;
			a.given_reason = accessLogInfo.GivenReason;
			DC.access_logs.InsertOnSubmit(a);
			// A single insert submitted directly, without a TX() scope.
			DC.SubmitChanges();
		}

		public void SetHerRegistryUrl(string url)
		{
			using (var tx = TX())
			{
				// The first row the query returns is treated as the one settings row.
				var s = DC.settings.Select(a => a).FirstOrDefault();
				if (s == null)
				{
					s = new setting();
					// Creating the row here lets the setter work on an empty table.
					DC.settings.InsertOnSubmit(s);
				}
				s.her_registry_url = url;
				DC.SubmitChanges();
				tx.Complete();
			}
		}

		public string GetHerRegistryUrl()
		{
			var s = DC.settings.Select(a => a).FirstOrDefault();
			if (s == null)
			{
				// With no settings row this returns null, the same as a row whose URL is null.
				return null;
			}
			return s.her_registry_url;
		}

		public void GetHerRegistryLogin(out string username, out string password)
		{
			// Takes the first org whose username and password are both non-null and non-empty, so
			// both values always come from the same org.
			var o = DC.orgs.Where
				(
					a => 
						a.her_registry_username != null && 
						a.her_registry_password != null && 
						a.her_registry_username != "" && 
						a.her_registry_password != "").FirstOrDefault();
			if (o != null)
			{
				username = o.her_registry_username;
				password = o.her_registry_password;
			}
			else
			{
				// When no org qualifies, both out values are null together.
				username = null;
				password = null;
			}
		}

		public CleanupSettings GetCleanupSettings()
		{
			var s = DC.settings.Select(a => a).FirstOrDefault();
			if (s == null)
			{
				// Callers get null, not defaults, when no settings row exists.
				return null;
			}
			return new CleanupSettings
										{
											DaysDuplicate = s.cleanup_days_duplicate,
											DaysOk = s.cleanup_days_ok,
											DaysAll = s.cleanup_days_all,
											DaysDeleted = s.cleanup_days_deleted,
											BytesDiskStoreTreshhold = s.disk_store_treshold_bytes,
											DiskStoreDirectory = s.disk_store_directory
										};
		}

		public void SetCleanupSettings(CleanupSettings cleanupSettings)
		{
			using (var tx = TX())
			{
				var s = DC.settings.Select(a => a).FirstOrDefault();
				if (s == null)
				{
					s = new setting();
					DC.settings.InsertOnSubmit(s);
				}
				// All six fields are overwritten, so any field left unset in cleanupSettings
				// replaces the stored value too.
				s.cleanup_days_duplicate = cleanupSettings.DaysDuplicate;
				s.cleanup_days_ok = cleanupSettings.DaysOk;
				s.cleanup_days_all = cleanupSettings.DaysAll;
				s.cleanup_days_deleted = cleanupSettings.DaysDeleted;
				s.disk_store_treshold_bytes = cleanupSettings.BytesDiskStoreTreshhold;
				s.disk_store_directory = cleanupSettings.DiskStoreDirectory;

				DC.SubmitChanges();
				tx.Complete();
			}
		}

		public ObservableCollection<User> GetUsers()
		{
			return DC.users.ConvertListObservable<user, User>();
		}

		public Int32 StoreUser(User user)
		{
			using (var tx = TX())
			{
				user u;
				// A UserId above zero means update an existing row. Zero or a negative value means
				// insert a new one.
				if (user.UserId > 0)
				{
					u = DC.users.Where(a => a.user_id == user.UserId).FirstOrDefault();
					if (u == null)
					{
						// Thrown when the id is positive but no row has it.
						throw new MissingPrimaryKeyException();
					}
					u.populateFromUL(user);
					try
					{
						DC.SubmitChanges();
					}
					catch (ChangeConflictException)
					{
						foreach (var occ in DC.ChangeConflicts)
						{
							// KeepCurrentValues keeps the values just set and refreshes the
							// originals from the database, so the SubmitChanges after this block
							// writes them over the conflicting change.
							occ.Resolve(RefreshMode.KeepCurrentValues);
						}
					}
				}
				else
				{
					u = new user().fromUL(user);
					DC.users.InsertOnSubmit(u);
				}
				
				// On the update path this saves the values again after a conflict was resolved. On
				// the insert path it is the only submit, and it fills in u.user_id.
				DC.SubmitChanges();
				tx.Complete();
				// The stored id is written back into the caller's User and also returned.
				return user.UserId = u.user_id;
			}
		}

		public void RemoveUser(Int32 userId)
		{
			using (var tx = TX())
			{
				var u = DC.users.Where(a => a.user_id == userId).FirstOrDefault();
				if (u == null)
				{
					throw new MissingPrimaryKeyException();
				}
				DC.users.DeleteOnSubmit(u);
				DC.SubmitChanges();
				tx.Complete();
			}    
		}
		
		public void UpdateUserLoginDate(Int32 userId)
		{
		  using (var tx = TX())
		  {
		    var u = DC.users.Where(a => a.user_id == userId).FirstOrDefault();
		    if (u == null)
		    {
		      throw new MissingPrimaryKeyException();
		    }
		    // Stamped with local time.
		    u.last_login = DateTime.Now;
		    DC.SubmitChanges();
		    tx.Complete(); 
		  }   
		}

		#endregion

		#region Notification

		/// <summary>
		/// ruleId always filters the rows. The category and date filters apply only when non-null,
		/// and both date bounds are inclusive.
		/// </summary>
		public List<ULNotificationStore> getNotificationStore(int ruleId, string category, DateTime? fromDate, DateTime? toDate)
		{
			var notifications = new List<ULNotificationStore>();
			var query = DC.Notification_stores.Select(n => n);
			query = query.Where(n => n.Rule_Id == ruleId);
			if (category != null)
			{
				query = query.Where(n => n.Notification_category == category);
			}
			if (fromDate != null)
			{
				query = query.Where(n => n.Notified >= fromDate);
			}
			if (toDate != null)
			{
				query = query.Where(n => n.Notified <=toDate);
			}
			foreach(var e in query)
			{
				
				var ulntf = new ULNotificationStore();
				ulntf.Id = e.Notification_store_id;
				ulntf.Category = e.Notification_category;
				ulntf.Notified = e.Notified;
				ulntf.UnitId = e.Unit_Id;
				ulntf.RuleId = e.Rule_Id;
					
				// Parse & assign Provider string
				try
				{
					// Rows whose Provider text names no enumNotificationProvider member, including
					// a null Provider, raise an ArgumentException and are left out of the result
					// without notice.
					ulntf.Provider = (enumNotificationProvider)Enum.Parse(typeof(enumNotificationProvider), e.Provider);
					notifications.Add(ulntf);
				}
				catch (ArgumentException)
				{
				}
				
			}
			
			return notifications;
		}
		
		public void storeNotificationStore(IList<ULNotificationStore> notifications)
		{
			using (var tx = TX())
			{
				foreach (var ntf in notifications)
				{
					var n = new Notification_store();
					n.Notified = ntf.Notified;
					n.Notification_category = ntf.Category;
					n.Unit_Id = ntf.UnitId;
					// Stored as the member name so that Enum.Parse in getNotificationStore can
					// read it back. A value with no named member gives null here.
					n.Provider = Enum.GetName(typeof(enumNotificationProvider), ntf.Provider);
					n.Rule_Id = ntf.RuleId;
					DC.Notification_stores.InsertOnSubmit(n);
				}
			
				// One submit inside one transaction, so the whole list is saved or none of it. An
				// empty list inserts nothing.
				DC.SubmitChanges();
				tx.Complete();
			}
		}
		
		public List<ULNotificationRule> getNotificationRules()
		{
			// The projection runs against the database when ToList is called.
			var defs = DC.notification_rules.Select
			(
				n => new ULNotificationRule
				     {
				     	Id = n.rule_id,
						RuleType = n.rule_type,
						RuleSettingsXml = n.rule_settings_xml,
						RuleVersion = n.rule_version,
						RuleName = n.rule_name
				     }
			);
			return defs.ToList();
		}
		
		public void addNotificationRule(ULNotificationRule rule)
		{
			using(var tx = TX())
			{
				// rule.Id is not copied onto the new row.
				var n = new notification_rule();
				n.rule_type = rule.RuleType;
				n.rule_version = rule.RuleVersion;
				n.rule_name = rule.RuleName;
				n.rule_settings_xml = rule.RuleSettingsXml;
				
				DC.notification_rules.InsertOnSubmit(n);
				DC.SubmitChanges();
				tx.Complete();
			}
		}
		
		public void updateNotificationRule(ULNotificationRule rule)
		{
			using(var tx = TX())
			{
				// SingleOrDefault throws if more than one row has this id.
				var n = DC.notification_rules.SingleOrDefault(nr => nr.rule_id == rule.Id);
				if (n == null)
				{
					throw new MissingPrimaryKeyException();
				}
				
				n.rule_name = rule.RuleName;
				n.rule_type = rule.RuleType;
				n.rule_settings_xml = rule.RuleSettingsXml;
				n.rule_version = rule.RuleVersion;
				DC.SubmitChanges();
				tx.Complete();
			}
		}
		
		public void deleteNotificationRule(ULNotificationRule rule)
		{
			using(var tx = TX())
			{
				// Only rule.Id is used to find the row to delete.
				var n = DC.notification_rules.SingleOrDefault(nr => nr.rule_id == rule.Id);
				if (n == null)
				{
					throw new MissingPrimaryKeyException();
				}
				
				DC.notification_rules.DeleteOnSubmit(n);
				DC.SubmitChanges();
				tx.Complete();
			}
		}
		#endregion
		
		public DataUser getDatabaseUser (string username, string password)
		{

			// An adapter client matches by username only if its adapter appears in at least one
			// integration, through either integrations collection.
			var loginAdapter = DC.adapter_external_clients.Where(a => a.username ==username 
			            && (a.adapter.integrations.Count > 0 || a.adapter.integrations1.Count > 0)).FirstOrDefault();
			
			if (loginAdapter != null)
			{
				// If the username matches here but the password differs, this throws and the
				// integration lookup is never tried.
				if (loginAdapter.password != password)
				{
					throw  new Exception("Invalid password");
				}
				else
				{
					return new DataUser {Username = username, AdapterId = loginAdapter.adapter_id};
				}
			}
			else
			{
				// Integration credentials are checked only when no adapter client matched the
				// username.
				var loginIntegration = DC.integrations.Where(a => a.auto_username == username).FirstOrDefault();

				if (loginIntegration != null)
				{
					if (loginIntegration.auto_password != password)
					{
						throw new Exception("Invalid password");
					}
					else{
						var user = new DataUser();
						user.Username = username;
						if (loginIntegration.in_adapter == null)
						{
							// An integration without an input adapter throws even when the
							// password is correct.
							throw new Exception("Integration does not have an input adapter");
						}
						user.AdapterId = (int) loginIntegration.in_adapter;
						return user;
					}
				}
			}
			// Null means neither source knows the username.
			return null;
		}
		
		public static ObservableCollection<ULidType> GetIdTypes()
		{
			// A new collection of fixed id types is built on each call, so callers can change it
			// without affecting other callers.
			return new ObservableCollection<ULidType>
						{
							new ULidType{TypeId="ENH", Description="Organisasjonsnummeret i Enhetsregister"},
						    new ULidType{TypeId="RSH", Description="Nasjonalt register over enheter i spesialisthelsetjenesten (RESH-ID)"},
						    new ULidType{TypeId="HER", Description="Identifikator fra Helsetjenesteenhetsregisteret"},
						    new ULidType{TypeId="NPR", Description="NPR avdelingsnummer"},
						    new ULidType{TypeId="SYS", Description="SYSVAK institusjonsnummer"},
						    new ULidType{TypeId="APO", Description="Off. identifikator for avdelinger"},
						    new ULidType{TypeId="AKO", Description="Apotekenes identifikasjonsnummer"},
						    new ULidType{TypeId="LIN", Description="Lokal identifikator for institusjoner"},
						    new ULidType{TypeId="LAV", Description="Lokal identifikator for avdelinger"},
						    new ULidType{TypeId="LOK", Description="Lokal identifikator uten nærmere angivelse"},
						    new ULidType{TypeId="MAUSERID", Description="Fenrerel bruker id"}
						        		};
		}
		
		
	}
}
