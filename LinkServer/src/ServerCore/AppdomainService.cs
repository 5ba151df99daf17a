/*
 * Hosts the link server's scheduler in its own application domain, reached by reference from the
 * server master. The public StartService stores its arguments and routes logging to the master. It
 * then keeps trying to build and start a scheduler, logging each failure. A build reads the
 * schedule entries through the business layer and stores defaults for missing task types. It turns
 * those entries, the loaded postboxes and the integrations into schedulables. The instance is also
 * passed as the backend factory to the scheduler, the message processor factory and the input
 * handlers, and it forwards reload and tick callbacks to the server master.
 */
using System;
using System.Collections.Generic;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using Galbemex.Samhandling.Link.LinkBusiness.Serial;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Samhandling.Link.LinkServer.ServerCore;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBL;
using enumScheduleTaskType = Galbemex.Samhandling.Link.LinkBusiness.Classes.enumScheduleTaskType;
using enumStartupActionType = Galbemex.Samhandling.Link.LinkBusiness.Classes.enumStartupActionType;


namespace Galbemex.Samhandling.Link.LinkServer.ServerCore
{
    /// <summary>
    /// Derives from MarshalByRefObject, so calls from another application domain reach this
    /// instance by reference. The factory methods use _connectionString, which only StartService
    /// sets.
    /// </summary>
    public class AppdomainService : MarshalByRefObject, Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses.ISchedulerBackendFactory, Galbemex.Samhandling.Link.LinkBusiness.Classes.IBusinessFactory, IDisposable
    {
        /// <summary>
        /// The running scheduler. It is set to null after every disposal, so Dispose,
        /// ReloadConfiguration and a rebuild can each run in any order without disposing it twice.
        /// </summary>
        private IScheduler _scheduler = null;
        private string _connectionString;
        private ServerMaster _serverMaster;
        private ULServerConfig _config;
        private SerialWrapper _serialWrapper;
        /// <summary>
        /// Schedule entries grouped by task type. GetSchedulables rebuilds it, and the entry
        /// helpers read it; they use the first entry of a type and add the defaults they create to
        /// it.
        /// </summary>
        private Dictionary<enumScheduleTaskType, List<ScheduleEntry>> entries;
        /// <summary>
        /// Business layer of the current build. It is disposed when that build ends, and
        /// ScheduleNotifyByMail and ScheduleNotifyBySms use it only while the build runs.
        /// </summary>
        private IBusinessLayer backend;
        private bool _loggerConfigured = false;
        /// <summary>
        /// Entry point called across the domain boundary. It publishes the container as the loaded
        /// configuration that GetSchedulables reads, then loops until one scheduler build succeeds.
        /// </summary>
        public void StartService(string connectionString, ServerMaster serverMaster, ULServerConfig config, SerialWrapper serialWrapper, ServerCommon.LoadedConfiguration.Container container)
        {
            _connectionString = connectionString;
            _serverMaster = serverMaster;
            _config = config;
            _serialWrapper = serialWrapper;
            ServerCommon.LoadedConfiguration.LoadedContainer = container;
            SetupLogger();
            try
            {
                while (true)
                {
                    try
                    {
                        StartService();
                        break; // just go on
                    }
                    catch (System.Threading.ThreadAbortException)
                    {
                        // A thread abort leaves the retry loop and is caught by the outer handler,
                        // which ends the call without logging.
                        throw; // this needs to be thrown
                    }
                    catch (Exception ex)
                    {
                        Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Log.Error("Exception in SchedulerTick.", ex);
                    }

                    // After a failed build, the server master's tick callback still runs once
                    // before the next attempt, so the master keeps getting ticks while no
                    // scheduler is running.
                    bool abortTick;
                    _serverMaster.SchedulerTickCallback(out abortTick);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags=System.Security.Permissions.SecurityPermissionFlag.Infrastructure)]
        public override object InitializeLifetimeService()
        {
            //remoting object will never expire
            return null;
        }

        /// <summary>
        /// Builds and starts one scheduler. Any exception here, such as an unknown SMS provider
        /// type, goes to the retry loop in the public StartService.
        /// </summary>
        private void StartService()
        {
            backend = CreateBusinessLayer();
            // This disposes this.backend when the block ends. GetSchedulables runs inside the
            // block because two of its entry helpers use that field.
            using (IBusinessLayer backend = this.backend)
            {
                // A scheduler left from an earlier attempt is disposed first, so only one is ever
                // running.
                if (_scheduler != null)
                {
                    _scheduler.Dispose();
                    _scheduler = null;
                }
                bool isMasterMachine = IsMasterMachine(backend);

                // Threads are twice the processor count; for example, 4 processors give 8. The
                // count is recorded through UpdateServiceInfoThreads and passed to the
                // multi-threaded scheduler together with the master flag.
                if (_serialWrapper.IsMultiThread)
                {
                    int maxMultiThreads = Environment.ProcessorCount * 2;
                    backend.UpdateServiceInfoThreads(maxMultiThreads);

                    _scheduler = new MultiThreadedScheduler(_config.SchedulerConfig.PollTimeSeconds, maxMultiThreads, isMasterMachine,
                        this, new SchedulerBase.ReloadSchedulerDelegate(ReloadConfiguration),
                        new SchedulerBase.TickCallbackDelegate(SchedulerTickCallback));
                }
                else
                {
                    // The single-threaded scheduler records one thread and gets no master flag.
                    backend.UpdateServiceInfoThreads(1);
                    _scheduler = new Scheduler(_config.SchedulerConfig.PollTimeSeconds, this,
                        new SchedulerBase.ReloadSchedulerDelegate(ReloadConfiguration),
                        new SchedulerBase.TickCallbackDelegate(SchedulerTickCallback));
                }
                IEnumerable<ISchedulable> schedulables = GetSchedulables();
                foreach (ISchedulable e in schedulables)
                    _scheduler.Add(e);

                // The baseline of the reload check is the counter the loaded configuration was made
                // with, so a reload asked for before the first tick is taken up.
                ((SchedulerBase)_scheduler).CounterSchedulerCreate = LoadedConfiguration.CounterCreateTime;
                _scheduler.Start();
            }
        }

        /// <summary>
        /// Releases only the scheduler; business layers are disposed where they are created.
        /// </summary>
        public void Dispose()
        {
            if (_scheduler != null)
            {
                _scheduler.Dispose();
                _scheduler = null;
            }
        }

        /// <summary>
        /// Given to the scheduler as its reload delegate. It disposes the current scheduler before
        /// asking the server master to reload.
        /// </summary>
        private void ReloadConfiguration()
        {
            if (_scheduler != null)
            {
                _scheduler.Dispose();
                _scheduler = null;
            }

            _serverMaster.ReloadConfiguration();
        }

        public ISchedulerBackend CreateSchedulerBackend()
        {
            return new Galbemex.Samhandling.Link.LinkBusiness.Webservice.BusinessLayer(_connectionString);
        }

        /// <summary>
        /// Compares the master computer name with this machine's name, ignoring case, so "node1"
        /// and "NODE1" match. A null name compares unequal to Environment.MachineName, so it gives
        /// false.
        /// </summary>
        static private bool IsMasterMachine(IBusinessLayer backend)
        {
            string masterComputerName = backend.GetMasterComputerName();
            if (string.Compare(masterComputerName, Environment.MachineName, true) == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The scheduler's backend argument is not used; the abort flag comes from the server
        /// master.
        /// </summary>
        private void SchedulerTickCallback(ISchedulerBackend schedulerBackend, out bool abortTick)
        {
            _serverMaster.SchedulerTickCallback(out abortTick);
        }

        private void SetupLogger()
        {
            // Repeated StartService calls on one instance add the log output only once; a second
            // output would write each entry twice.
            if (_loggerConfigured)
                return;
            _loggerConfigured = true;

            // This domain's Console is not the program's (logs/console.log, the log window): its
            // entries are written by the outputs of the server master's domain.
            Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.LogManager.AddDefaultOutput(new ServerMaster.LogOutputServerMaster(_serverMaster));
        }

        /// <summary>
        /// Builds the list of tasks for the scheduler. The entries must be grouped before any entry
        /// helper runs. The helpers store a default entry for each task type the database lacks, so
        /// every task has a schedule id.
        /// </summary>
        private IEnumerable<ISchedulable> GetSchedulables()
        {
            List<ISchedulable> schedulables = new List<ISchedulable>();
            using (IBusinessLayer backend = CreateBusinessLayer())
            {
                // A startup request is logged before the schedule is read.
                backend.addStartupLog(enumStartupActionType.STARTUP_REQUEST, null);

                IEnumerable<ScheduleEntry> entries = backend.GetScheduleEntries();
                this.entries = new Dictionary<enumScheduleTaskType, List<ScheduleEntry>>();
                foreach (ScheduleEntry b in entries)
                {
                    // TaskType is stored as an integer and converted to the enum. Several entries
                    // of one type share a list, and only the first is used.
                    enumScheduleTaskType type = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.EnumSerializer<enumScheduleTaskType>.convertEnum(b.TaskType);
                    if (!this.entries.ContainsKey(type))
                        this.entries[type] = new List<ScheduleEntry>();
                    this.entries[type].Add(b);
                }

                //Notify by mail
                ScheduleEntry notifyByMail = ScheduleNotifyByMail();
                // A task that has never run gets a last run one interval back. For example, an
                // interval of 240 s gives the current time minus 4 minutes.
                DateTime lastRun = notifyByMail.LastRun ?? DateTime.Now.AddSeconds(-notifyByMail.Interval);
                schedulables.Add(new MailNotificationSchedule(notifyByMail.ScheduleId, _connectionString, lastRun));

                //Notify by SMS
                ScheduleEntry notifyBySms = ScheduleNotifyBySms();
                DateTime lastRunSms = notifyBySms.LastRun ?? DateTime.Now.AddSeconds(-notifyBySms.Interval);
                schedulables.Add(new SmsNotificationSchedule(notifyBySms.ScheduleId, _connectionString, lastRunSms));

                //Message Processor
                ScheduleEntry messageProcessor = MessageProcessScheduleEntry(backend);
                // The message processor gets this instance as its business factory and runs in
                // multi-thread mode when the serial wrapper does.
                ServerMessageProcessObjectFactory factory = new ServerMessageProcessObjectFactory(new ProcessFactory(), this);
                ServerMessageProcessor serverMessageProcessor = new ServerMessageProcessor(factory, _serialWrapper.IsMultiThread);
                schedulables.Add(new MessageProcessSched(serverMessageProcessor, messageProcessor.ScheduleId));

                // input handlers
                foreach (ULpostbox postBox in LoadedConfiguration.Postboxes)
                {
                    // A postbox without an input handler gets no task.
                    IInputHandler inputHandler = ComHandlers.ComHandler.GetInputHandler(postBox, this);
                    if (inputHandler != null)
                    {
                        InputAdapterSched inputAdapterSched = new InputAdapterSched(postBox, _connectionString, inputHandler);
                        schedulables.Add(inputAdapterSched);
                    }
                }
                foreach (ULintegration integration in LoadedConfiguration.Integrations)
                {
                    // A Noark server integration receives on a web service host of its own port, opened on a
                    // thread of its own: Mono's ServiceHost.Open leaves a completed transaction scope current.
                    if (integration.InSetting.ProtocolType == enumProtocolType.NoarkServer)
                        System.Threading.Tasks.Task.Factory.StartNew(() => LinkBusiness.Webservice.FactoryBusinessWebservice.CreateNoarkServer(LinkBusiness.Webservice.FactoryBusinessWebservice.GetLocalUri(integration.InSetting.AdapterNoarkExchangeServer.Port, null), _config.ULDBConnection)?.Open(), System.Threading.Tasks.TaskCreationOptions.LongRunning).Wait();
                    // Apart from its web service host, the integration gets an input handler just
                    // as a postbox does.
                    IInputHandler inputHandler = ComHandlers.ComHandler.GetInputHandler(integration, this);
                    if (inputHandler != null)
                    {
                        InputAdapterSched inputAdapterSched = new InputAdapterSched(integration, _connectionString, inputHandler);
                        schedulables.Add(inputAdapterSched);
                    }
                }

                //EbXML resender
                ScheduleEntry ebXmlReliableMessagingSchedule = EbXmlScheduleEntry(backend);
                // The resend and receipt tasks get a connection string built from the database
                // configuration rather than the stored one.
                schedulables.Add((ISchedulable)new EbXmlReliableMessagingSched(ebXmlReliableMessagingSchedule.ScheduleId, _config.ULDBConnection.CreateConnectionString()));

                // get SMSLink receipts
                ScheduleEntry smsLinkSchedule = SmsLinkScheduleEntry(backend);
                schedulables.Add((ISchedulable)new SMSLinkSched(smsLinkSchedule.ScheduleId, _config.ULDBConnection.CreateConnectionString()));

                // Provider handlers and receipt listeners are static. Clearing them first means a
                // rebuild registers only the current integrations instead of adding to earlier
                // ones.
                ComHandlers.PSWinComHandler.ClearHandlers();
                ComHandlers.SMSLinkHandler.ClearHandlers();
                ComHandlers.AirtouchHandler.ClearHandlers();
                ComHandlers.PSWinComReceiptListener.ReleaseListeners();
                ComHandlers.AirtouchReceiptListener.ReleaseListeners();
                foreach (ULintegration integration in LoadedConfiguration.Integrations)
                {
                    if (integration.UseSMSProvider)
                    {
                        switch (integration.SMSProviderSettings.ProviderType)
                        {
                            case Unique.Common.Modules.SMS_v1.SMSBLClasses.enumSMSProviderType.PSWinCom:
                                ComHandlers.PSWinComHandler.AddHandler((ULSMSProviderSettingsPsWinCom)integration.SMSProviderSettings, integration.IntegrationId);
                                // Delivery reports come back on the receipt port.
                                ULSMSProviderSettingsPsWinCom psWinComSettings = (ULSMSProviderSettingsPsWinCom)integration.SMSProviderSettings;
                                // A receipt listener is opened only when the settings ask for
                                // receipts.
                                if (psWinComSettings.RequestReceipt)
                                    ComHandlers.PSWinComReceiptListener.AddListener(_connectionString, psWinComSettings.ReceiptPort);
                                break;
                            case Unique.Common.Modules.SMS_v1.SMSBLClasses.enumSMSProviderType.SMSLink:
                                ComHandlers.SMSLinkHandler.AddHandler((Unique.Common.Modules.SMS_v1.SMSBLClasses.SMSLinkSettings)integration.SMSProviderSettings, integration.IntegrationId);
                                break;
                            case Unique.Common.Modules.SMS_v1.SMSBLClasses.enumSMSProviderType.Airtouch:
                                ComHandlers.AirtouchHandler.AddHandler((ULSMSProviderSettingsAirtouch)integration.SMSProviderSettings, integration.IntegrationId);
                                ULSMSProviderSettingsAirtouch airtouchSettings = (ULSMSProviderSettingsAirtouch)integration.SMSProviderSettings;
                                if (airtouchSettings.RequestReceipt)
                                    ComHandlers.AirtouchReceiptListener.AddListener(_connectionString, airtouchSettings.ReceiptPort);
                                break;
                            default:
                                // An unknown provider type stops the whole build; StartService
                                // logs the exception and tries again.
                                throw new Exception(string.Format("Unknown sms provider type ({0}).", integration.SMSProviderSettings.ProviderType));
                        }
                    }
                }

                ScheduleEntry addRegSchedule = AddRegScheduleEntry(backend);
                schedulables.Add(new Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBL.AddRegSched(addRegSchedule.ScheduleId, _config.ULDBConnection.CreateConnectionString()));
                string username;
                string password;
                backend.GetHerRegistryLogin(out username, out password);
                // The HER registry URL and login are set statically for the address registry code
                // before its task is added.
                AddressRegistryBL.SetAdressRegistryLoginStatic(backend.GetHerRegistryUrl(), username, password);

                ScheduleEntry cleanupSchedule = CleanupScheduleEntry(backend);
                schedulables.Add(new CleanupSched(cleanupSchedule.ScheduleId, _config.ULDBConnection.CreateConnectionString()));

                ScheduleEntry certificateSwitchSchedule = CertificateSwitchSchedEntry(backend);
                schedulables.Add(new CertificateSwitchSched(certificateSwitchSchedule.ScheduleId, _config.ULDBConnection.CreateConnectionString()));

                ScheduleEntry partnerUpdateSchedule = PartnerUpdateSchedEntry(backend);
                schedulables.Add(new PartnerUpdateSchedule(partnerUpdateSchedule.ScheduleId, _config.ULDBConnection.CreateConnectionString()));
            }

            return schedulables;
        }

        /// <summary>
        /// Returns the first stored mail notification entry. If there is none, it creates an active
        /// entry with a 240 s interval, stores it through this.backend to get its id, and caches
        /// it. It works only while StartService holds this.backend open.
        /// </summary>
        private ScheduleEntry ScheduleNotifyByMail()
        {
            ScheduleEntry entry;

            if (!this.entries.ContainsKey(enumScheduleTaskType.NotifyByEmail))
            {
                entry = new ScheduleEntry();
                entry.Active = true;
                entry.TaskType = (int)enumScheduleTaskType.NotifyByEmail;
                entry.Interval = 240;// 4 mins
                entry.TaskDesc = "Notify by Email";
                entry.ScheduleId = this.backend.storeScheduleEntry(entry);

                this.entries[enumScheduleTaskType.NotifyByEmail] = new List<ScheduleEntry>();
                this.entries[enumScheduleTaskType.NotifyByEmail].Add(entry);
            }
            else
            {
                entry = this.entries[enumScheduleTaskType.NotifyByEmail][0];
            }

            return entry;
        }

        /// <summary>
        /// Works like the mail helper with a 3600 s interval, and it also needs this.backend to be
        /// open.
        /// </summary>
        private ScheduleEntry ScheduleNotifyBySms()
        {
            ScheduleEntry entry;

            if (!this.entries.ContainsKey(enumScheduleTaskType.NotifyBySms))
            {
                entry = new ScheduleEntry();
                entry.Active = true;
                entry.TaskType = (int)enumScheduleTaskType.NotifyBySms;
                entry.Interval = 60 * 60;// 60 mins
                entry.TaskDesc = "Notify by SMS";
                entry.ScheduleId = this.backend.storeScheduleEntry(entry);

                this.entries[enumScheduleTaskType.NotifyBySms] = new List<ScheduleEntry>();
                this.entries[enumScheduleTaskType.NotifyBySms].Add(entry);
            }
            else
            {
                entry = this.entries[enumScheduleTaskType.NotifyBySms][0];
            }

            return entry;
        }

        /// <summary>
        /// Uses the backend passed in. If no entry is stored, it creates, stores and caches a 30 s
        /// message processing entry.
        /// </summary>
        private ScheduleEntry MessageProcessScheduleEntry(IBusinessLayer backend)
        {
            ScheduleEntry entry;

            if (!entries.ContainsKey(enumScheduleTaskType.MessageProcess))
            {
                entry = new ScheduleEntry();
                entry.Active = true;
                entry.Interval = 30;// pollperiod in s.
                entry.TaskType = (int)Galbemex.Samhandling.Link.LinkBusiness.Classes.enumScheduleTaskType.MessageProcess;
                entry.TaskDesc = "Server Message Processor";
                entry.ScheduleId = backend.storeScheduleEntry(entry);

                entries[enumScheduleTaskType.MessageProcess] = new List<ScheduleEntry>();
                entries[enumScheduleTaskType.MessageProcess].Add(entry);
            }
            else
            {
                entry = entries[enumScheduleTaskType.MessageProcess][0];
            }
            return entry;
        }

        /// <summary>
        /// Same pattern, with a 30 s resend interval.
        /// </summary>
        private ScheduleEntry EbXmlScheduleEntry(IBusinessLayer backend)
        {
            ScheduleEntry entry;

            if (!entries.ContainsKey(enumScheduleTaskType.EbXmlResendMessages))
            {
                entry = new ScheduleEntry();
                entry.Active = true;
                entry.Interval = 30;// pollperiod in s.
                entry.TaskType = (int)Galbemex.Samhandling.Link.LinkBusiness.Classes.enumScheduleTaskType.EbXmlResendMessages;
                entry.TaskDesc = "Resend ebXml messages";
                entry.ScheduleId = backend.storeScheduleEntry(entry);

                entries[enumScheduleTaskType.EbXmlResendMessages] = new List<ScheduleEntry>();
                entries[enumScheduleTaskType.EbXmlResendMessages].Add(entry);
            }
            else
            {
                entry = entries[enumScheduleTaskType.EbXmlResendMessages][0];
            }
            return entry;
        }

        /// <summary>
        /// Same pattern, with a 30 s receipt polling interval.
        /// </summary>
        private ScheduleEntry SmsLinkScheduleEntry(IBusinessLayer backend)
        {
            ScheduleEntry entry;

            if (!entries.ContainsKey(enumScheduleTaskType.SmsLinkReceipts))
            {
                entry = new ScheduleEntry();
                entry.Active = true;
                entry.Interval = 30;// pollperiod in s.
                entry.TaskType = (int)Galbemex.Samhandling.Link.LinkBusiness.Classes.enumScheduleTaskType.SmsLinkReceipts;
                entry.TaskDesc = "Get SMSLink receipts";
                entry.ScheduleId = backend.storeScheduleEntry(entry);

                entries[enumScheduleTaskType.SmsLinkReceipts] = new List<ScheduleEntry>();
                entries[enumScheduleTaskType.SmsLinkReceipts].Add(entry);
            }
            else
            {
                entry = entries[enumScheduleTaskType.SmsLinkReceipts][0];
            }
            return entry;
        }

        /// <summary>
        /// Same pattern; 86400 s is one day.
        /// </summary>
        private ScheduleEntry AddRegScheduleEntry(IBusinessLayer backend)
        {
            ScheduleEntry entry;

            if (!entries.ContainsKey(enumScheduleTaskType.AddressRegistryForCompaniesWantingToUse))
            {
                entry = new ScheduleEntry();
                entry.Active = true;
                entry.Interval = 86400;// pollperiod in s.
                entry.TaskType = (int)Galbemex.Samhandling.Link.LinkBusiness.Classes.enumScheduleTaskType.AddressRegistryForCompaniesWantingToUse;
                entry.TaskDesc = "Synchronize address registry";
                entry.ScheduleId = backend.storeScheduleEntry(entry);

                entries[enumScheduleTaskType.AddressRegistryForCompaniesWantingToUse] = new List<ScheduleEntry>();
                entries[enumScheduleTaskType.AddressRegistryForCompaniesWantingToUse].Add(entry);
            }
            else
            {
                entry = entries[enumScheduleTaskType.AddressRegistryForCompaniesWantingToUse][0];
            }
            return entry;
        }

        /// <summary>
        /// Same pattern; 3600 s is one hour.
        /// </summary>
        private ScheduleEntry CleanupScheduleEntry(IBusinessLayer backend)
        {
            ScheduleEntry entry;

            if (!entries.ContainsKey(enumScheduleTaskType.Cleanup))
            {
                entry = new ScheduleEntry();
                entry.Active = true;
                entry.Interval = 3600;
                entry.TaskType = (int)Galbemex.Samhandling.Link.LinkBusiness.Classes.enumScheduleTaskType.Cleanup;
                entry.TaskDesc = "Delete old messages and notifications according to configuration";
                entry.ScheduleId = backend.storeScheduleEntry(entry);

                entries[enumScheduleTaskType.Cleanup] = new List<ScheduleEntry>();
                entries[enumScheduleTaskType.Cleanup].Add(entry);
            }
            else
            {
                entry = entries[enumScheduleTaskType.Cleanup][0];
            }
            return entry;
        }

        /// <summary>
        /// Creates and stores an hourly entry when the type has none; otherwise it takes the first
        /// stored entry.
        /// </summary>
        private ScheduleEntry CertificateSwitchSchedEntry(IBusinessLayer backend)
        {
            ScheduleEntry entry;

            if (!entries.ContainsKey(enumScheduleTaskType.SwitchCertificate))
            {
                entry = new ScheduleEntry();
                entry.Active = true;
                entry.Interval = 3600;
                entry.TaskType = (int)Galbemex.Samhandling.Link.LinkBusiness.Classes.enumScheduleTaskType.SwitchCertificate;
                entry.TaskDesc = "Switch outdated certificates to new";
                entry.ScheduleId = backend.storeScheduleEntry(entry);
            }
            else
            {
                entry = entries[enumScheduleTaskType.SwitchCertificate][0];
            }

            return entry;
        }

        /// <summary>
        /// Creates and stores a daily entry when the type has none; otherwise it takes the first
        /// stored entry.
        /// </summary>
        private ScheduleEntry PartnerUpdateSchedEntry(IBusinessLayer backend)
        {
            ScheduleEntry entry;

            if (!entries.ContainsKey(enumScheduleTaskType.UpdatePartners))
            {
                entry = new ScheduleEntry();
                entry.Active = true;
                entry.Interval = 86400;
                entry.TaskType = (int)Galbemex.Samhandling.Link.LinkBusiness.Classes.enumScheduleTaskType.UpdatePartners;
                entry.TaskDesc = "Update partners";
                entry.ScheduleId = backend.storeScheduleEntry(entry);
            }
            else
            {
                entry = entries[enumScheduleTaskType.UpdatePartners][0];
            }

            return entry;
        }

        /// <summary>
        /// Returns a new business layer on the stored connection string for each call. Callers in
        /// this class dispose it with using.
        /// </summary>
        public IBusinessLayer CreateBusinessLayer()
        {
            return new Galbemex.Samhandling.Link.LinkBusiness.Webservice.BusinessLayer(_connectionString);
        }

        /// <summary>
        /// Returns a new message inserter on the stored connection string for each call.
        /// </summary>
        public IMessageInserter CreateMessageInserter()
        {
            return new Galbemex.Samhandling.Link.LinkBusiness.Webservice.MessageInserter(_connectionString);
        }
    }
}
