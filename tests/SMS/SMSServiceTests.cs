extern alias SMS;

using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.ServiceCommon;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using SMS::Galbemex.Unique.Common.Modules.SMS_v1.SMSBL;
using SMS::Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;
using SMS::Galbemex.Unique.Common.Modules.SMS_v1.ServiceLayer.SMSService;
using SMSLinkGateway;
using Tests.UserDirectory;
using Xunit;

namespace Tests.SMS
{
    /// <summary>
    /// The SMS service's jobs: its WCF service called as a client does and its business layer, on
    /// the SQL Server stand-in, sending through the SMSLink gateway stand-in.
    /// </summary>
    public class SMSServiceTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the gateway and the business
        /// layer both exist when settings are stored there.
        /// </summary>
        private readonly Gateway _gateway = SMSLinkTests.StartGateway();
        private readonly SMSBL _bl = new SMSBL(ModuleDatabase.Create());
        private readonly ServiceHost _host;
        private readonly string _address;
        private readonly string _token;
        private readonly User _user;

        public SMSServiceTests()
        {
            // Hosts the service and returns the address that Call uses.
            _host = ModuleDatabase.Host<SMSService, ISMSService>(out _address);
            _token = ModuleDatabase.Login(out _user);
            // Every send in these tests reaches this fixture's own gateway, because the stored
            // settings carry its port.
            _bl.StoreSettings(new SMSSettings { Provider = "SMSLink", SMSLinkSettings = SMSLinkTests.Settings(_gateway) });
        }

        public void Dispose()
        {
            // Abort stops the host at once, without waiting for open calls to close.
            _host.Abort();
            _gateway.Dispose();
            _bl.Dispose();
        }

        private TResult Call<TResult>(Func<ISMSService, TResult> call)
        {
            return ModuleDatabase.Call(_address, _token, call);
        }

        private static SMSMessage Message(string recipient)
        {
            return new SMSMessage { Sender = "Legekontoret", Recipient = recipient, Message = "Time i morgen kl 10" };
        }

        /// <summary>Runs the SMS queue task in WindowsService_v1's scheduler until its first run is over.</summary>
        private static void RunQueueSchedule()
        {
            // A single schedule entry with id 1 and the SMS task type. Its ErrorOnLastRun starts
            // as null, which is the flag the loop below polls.
            var entries = new Dictionary<int, ScheduleEntry> { { 1, new ScheduleEntry { ScheduleId = 1, TaskType = (int)enumScheduleTaskType.SMS, TaskDesc = "SMS queue" } } };
            using (var scheduler = new Scheduler(1, new InMemoryBackend(entries), () => { }, null))
            {
                scheduler.Add(new SMSQueueSchedule(1, ModuleDatabase.ConnectionString));
                scheduler.Start();
                // The run is over when it sets its error flag. Its gateway calls end on the settings'
                // timeout, so this waits for that end, not for a bound that a cold, busy machine passes.
                while (entries[1].ErrorOnLastRun == null)
                    Thread.Sleep(100);
                scheduler.Stop();
            }
            // A run that ended with an error fails the test here.
            Assert.False(entries[1].ErrorOnLastRun);
        }

        /// <summary>
        /// Each backend the scheduler creates works on the test's own dictionary, so the run's
        /// result can be read from entries.
        /// </summary>
        private class InMemoryBackend : ISchedulerBackendFactory
        {
            private readonly Dictionary<int, ScheduleEntry> _entries;
            public InMemoryBackend(Dictionary<int, ScheduleEntry> entries) { _entries = entries; }
            public ISchedulerBackend CreateSchedulerBackend() { return new SchedulerBackendInMemory(_entries); }
        }

        [Fact]
        public void SettingsAreStoredAndRead()
        {
            var settings = Call(c => c.GetSettings());
            // The provider was stored as "SMSLink" but is read back lowercased.
            Assert.Equal("smslink", settings.Provider);
            Assert.Equal(_gateway.Port, settings.SMSLinkSettings.Port);

            settings.SMSLinkSettings.TimeoutSeconds = 20;
            // The lambda returns 0 only because Call needs a result type.
            Call(c => { c.StoreSettings(settings); return 0; });
            Assert.Equal(20, _bl.GetSettings().SMSLinkSettings.TimeoutSeconds);
        }

        [Fact]
        public void QueuedMessagesAreSentThroughTheGatewayLoggedAndTheirReceiptsUpdateTheLog()
        {
            var ids = Call(c => c.SendSMS(new List<SMSMessage> { Message("4790000001"), Message("4790000002") }));
            Assert.Equal(2, ids.Count);
            // The queue holds exactly the ids that SendSMS returned.
            Assert.Equal(ids.Select(i => i.QueueId), Call(c => c.GetSMSQueue()).Select(m => m.QueueId).OrderBy(i => i));

            RunQueueSchedule();

            Assert.Equal(new[] { "4790000001", "4790000002" }, _gateway.Sent.Select(s => s.Receiver).OrderBy(r => r));
            Assert.Empty(Call(c => c.GetSMSQueue()));
            var log = Call(c => c.GetSMSLog());
            Assert.Equal(2, log.Count);
            Assert.All(log, l => Assert.Equal("Ok", l.ProviderStatus));
            // ProviderRef holds the gateway's outgoing id as text.
            Assert.Equal(_gateway.Sent.Select(s => s.OutgoingId.ToString()).OrderBy(r => r), log.Select(l => l.ProviderRef).OrderBy(r => r));
            // Every message being Accepted shows that the same run also fetched and accepted the
            // receipts.
            Assert.All(_gateway.Sent, s => Assert.True(s.Accepted));
        }

        [Fact]
        public void ARefusedMessageIsLoggedAsFailedAndAnUnreachableGatewayKeepsTheQueue()
        {
            var settings = _bl.GetSettings();
            // With a wrong password the gateway refuses the credentials, which the client reports
            // as TryAgainException, so the message stays queued.
            settings.SMSLinkSettings.Password = "wrong";
            _bl.StoreSettings(settings);
            _bl.AddSMSQueue(_user.UserGuid, new List<SMSMessage> { Message("4790000003") });
            RunQueueSchedule();
            Assert.Single(_bl.GetSMSQueue(_user.UserGuid));

            settings.SMSLinkSettings.Password = "pw";
            _bl.StoreSettings(settings);
            // An empty recipient is a user fault. The run removes it from the queue and logs it as
            // FailedLocal without it reaching the gateway.
            _bl.AddSMSQueue(_user.UserGuid, new List<SMSMessage> { Message("") });
            RunQueueSchedule();

            Assert.Empty(_bl.GetSMSQueue(_user.UserGuid));
            // With the right password, the second run also sends the message left queued by the
            // first run.
            Assert.Equal("4790000003", _gateway.Sent.Single().Receiver);
            Assert.Equal(enumSMSStatus.FailedLocal.ToString(), _bl.GetSMSLog(_user.UserGuid).Single(l => l.Recipient == "").ProviderStatus);
        }

        [Fact]
        public void TemplatesAreStoredListedAndRemovedByTheirOwnerOnly()
        {
            int id = Call(c => c.StoreSmsTemplate(new SMSTemplate("Timepåminnelse", "Husk timen")));
            var template = Call(c => c.GetSmsTemplates()).Single();
            Assert.Equal("Husk timen", template.Text);

            template.Text = "Husk timen i morgen";
            Assert.Equal(id, Call(c => c.StoreSmsTemplate(template)));
            Assert.Equal("Husk timen i morgen", _bl.GetSMSTemplates(_user.UserGuid).Single().Text);
            // xUnit's Throws matches the exact type, so RemoveSMSTemplate must throw a plain
            // Exception when the guid does not own the template.
            Assert.Throws<Exception>(() => _bl.RemoveSMSTemplate(Guid.NewGuid().ToString(), id));

            Call(c => { c.RemoveSmsTemplates(new List<int> { id }); return 0; });
            Assert.Empty(Call(c => c.GetSmsTemplates()));
        }

        [Fact]
        public void ATestMessageIsSentAtOnce()
        {
            Call(c => { c.TestSMS(Message("4790000009")); return 0; });
            Assert.Equal("4790000009", _gateway.Sent.Single().Receiver);
            // A token without a session comes back as a FaultException whose ErrorType is
            // UnknownSessionException.
            var fault = Assert.Throws<FaultException<FaultDetail>>(() => ModuleDatabase.Call<ISMSService, int>(_address, "unknown", c => { c.TestSMS(Message("4790000009")); return 0; }));
            Assert.Equal("UnknownSessionException", fault.Detail.ErrorType);
        }

        [Fact]
        public void SmsContactsAndGroupsLiveInTheOwnersAddressBook()
        {
            string guid = _bl.CreateSMSContact(_user.UserGuid, new SMSContact("Kari", "Nordmann", "4790000010"));
            var contact = (SMSContact)_bl.GetSMSContacts(_user.UserGuid).Single();
            Assert.Equal("4790000010", contact.CellPhone);

            contact.CellPhone = "4790000011";
            _bl.UpdateSMSContact(_user.UserGuid, contact);
            // As with templates, updating a contact under a guid that does not own it throws a
            // plain Exception.
            Assert.Throws<Exception>(() => _bl.UpdateSMSContact(Guid.NewGuid().ToString(), contact));

            var group = new SMSGroup { Name = "Pasienter" };
            group.Members.Add(contact);
            int groupId = _bl.StoreSMSGroup(_user.UserGuid, group);
            var stored = _bl.GetSMSGroups(_user.UserGuid).Single();
            // The group member carries the updated phone number, not the one the contact was
            // created with.
            Assert.Equal("4790000011", stored.Members.Single().CellPhone);

            _bl.RemoveSMSGroup(_user.UserGuid, groupId);
            _bl.RemoveSMSContact(_user.UserGuid, guid);
            Assert.Empty(_bl.GetSMSGroups(_user.UserGuid));
            Assert.Empty(_bl.GetSMSContacts(_user.UserGuid));
        }
    }
}
