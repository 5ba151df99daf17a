/*
 * Drives BusinessLayer against the shared Link database the way the admin GUI and the server call
 * it. Each test opens its own BusinessLayer, stores objects, reads them back through the list and
 * lookup calls, edits them and stores them again, then removes them. The class is in the same
 * xUnit collection as LinkDataLayerTests, so its tests run one at a time on one database that the
 * LinkDataLayerDatabase fixture builds once. For that reason most tests remove what they add and
 * set changed settings back to their defaults. Small helpers build an org with a failing default
 * route and HDD adapters that carry no id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkBusiness.Serial;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using Xunit;

namespace Tests.LinkBusiness.Data
{
    /// <summary>
    /// The admin jobs of the GUI and the server through BusinessLayer, as they call it, on the
    /// Link database that FactoryDatabaseManager makes.
    /// </summary>
    [Collection(LinkDataLayerDatabase.Name)]
    public class BusinessLayerAdminTests
    {
        /// <summary>
        /// A new BusinessLayer on the fixture's database; each test disposes its own through a
        /// using block.
        /// </summary>
        private static BusinessLayer NewBL()
        {
            return new BusinessLayer(LinkDataLayerDatabase.ConnectionString);
        }

        /// <summary>
        /// Builds an org that routes by sender address and whose default node fails the message,
        /// which the second test checks survives storage, plus one HER ident.
        /// </summary>
        private static ULorg NewOrg(string name)
        {
            var org = new ULorg { Name = name, Routing = new ULroutingSenderAddress { DefaultNode = new ULroutingNodeDefault { Fail = true } } };
            // The ident is "9" followed by the name's length, so "org-p", "org-i" and "org-e" all
            // get "95".
            org.OrgIdents.Add(new ULident { TypeId = ULident.HerIdTypeId, Ident = "9" + name.Length });
            return org;
        }

        /// <summary>
        /// The adapter is built without an AdapterId, so storing it goes down the path for a newly
        /// set adapter.
        /// </summary>
        private static ULadapter Hdd(string directory)
        {
            return new ULadapter { ProtocolType = enumProtocolType.Hdd, AdapterHdd = new ULadapterHdd { Directory = directory } };
        }

        [Fact]
        public void PartnersAndTheirAgreementsAreStoredReadChangedAndRemoved()
        {
            using (var bl = NewBL())
            {
                // The partner agreements below point at this org's id, so the org is stored first.
                int orgId = bl.storeOrg(NewOrg("org-p"));
                var partner = new ULpartner { Name = "Legekontoret", EmailAddress = "lege@galbemex.test" };
                partner.PartnerIdents.Add(new ULident { TypeId = ULident.HerIdTypeId, Ident = "80001" });
                partner.PartnerAgreements.Add(new ULPartnerAgreementPlain { OrgId = orgId, IsDefaultOutgoing = true });
                partner.PartnerAgreements.Add(new ULPartnerAgreementEbxml { OrgId = orgId, CpaId = "cpa-1", PartyNameOrg = "org-p", PartyNamePartner = "Legekontoret",
                    Cppa = new ULCppa { Process = enumEbxmlProcess.Noark, CppTemplate = bl.getCppTemplates().First(a => a.Name == enumDefinedCPP.Noark.ToString()) } });
                // One storePartner call writes the partner, its ident and both agreements, and
                // returns the new partner id.
                int partnerId = bl.storePartner(partner);

                var stored = bl.getPartners().Single(a => a.PartnerId == partnerId);
                Assert.Equal("Legekontoret", stored.Name);
                // The lookup by ident type and value returns the partner with its idents loaded.
                Assert.Equal("80001", bl.GetPartnersByIdent(ULident.HerIdTypeId, "80001").Single().PartnerIdents.Single().Ident);
                Assert.Equal(2, bl.getPartnerAgreements().Count(a => a.PartnerId == partnerId));
                // Only getPartnersWithCPA is used to reach the ebXML agreement's CPA data here.
                var ebxml = bl.getPartnersWithCPA().Single(a => a.PartnerId == partnerId).PartnerAgreements.OfType<ULPartnerAgreementEbxml>().Single();
                Assert.Equal("cpa-1", ebxml.CpaId);
                // The server takes the Noark directive from the CPA made of the agreement's template.
                var directive = ULCppa.CreateCPAHelper(ebxml.Cppa).GetDirective(null, "sNoarkExchange", "http://www.arkivverket.no/Noark4-1-WS-WD/types", "NoarkExchangeSender", true);
                // The expected retry count is the value the template gives the directive.
                Assert.Equal(5, directive.Retries);

                stored.Name = "Legevakten";
                // The loaded partner is edited in place: one agreement is dropped from its list
                // before it is stored again.
                stored.PartnerAgreements.Remove(stored.PartnerAgreements.OfType<ULPartnerAgreementPlain>().Single());
                bl.storePartner(stored);
                Assert.Equal("Legevakten", bl.getPartners().Single(a => a.PartnerId == partnerId).Name);
                // Storing again leaves the partner with just the agreements in its list, so the
                // count falls from 2 to 1.
                Assert.Single(bl.getPartnerAgreements(), a => a.PartnerId == partnerId);
                // No integration or postbox routing names this partner, so it is not a routing
                // target.
                Assert.False(bl.hasRoutingPartner(partnerId));

                bl.removePartner(partnerId);
                Assert.DoesNotContain(bl.getPartners(), a => a.PartnerId == partnerId);
                // Removing the partner also removes its agreements.
                Assert.Empty(bl.getPartnerAgreements().Where(a => a.PartnerId == partnerId));
                // The org is removed last, after the partner whose agreements referred to it.
                bl.removeOrg(orgId);
            }
        }

        [Fact]
        public void OrgsAndIntegrationsKeepTheirRoutingAndTheIntegrationLoginIsTheExternalClientLogin()
        {
            using (var bl = NewBL())
            {
                var newOrg = NewOrg("org-i");
                newOrg.HerRegistryUsername = "her-user";
                newOrg.HerRegistryPassword = "her-pw";
                int orgId = bl.storeOrg(newOrg);
                string herUser, herPassword;
                // GetHerRegistryLogin takes no org id and hands back the username and password
                // stored on the org above.
                bl.GetHerRegistryLogin(out herUser, out herPassword);
                Assert.Equal("her-user her-pw", herUser + " " + herPassword);
                // This partner exists only to be a routing target for the integration.
                int partnerId = bl.storePartner(new ULpartner { Name = "routed to" });
                Assert.IsType<ULroutingSenderAddress>(bl.getOrg(orgId).Routing);
                // The org's sender-address routing and its failing default node come back as
                // NewOrg built them.
                Assert.True(bl.getOrg(orgId).Routing.DefaultNode.Fail);

                var routing = new ULroutingPartner { DefaultNode = new ULroutingNodeDefault() };
                // A routing node that sends to the partner; this is what makes hasRoutingPartner
                // true at 105.
                routing.RoutingNodes.Add(new ULroutingNodePartner { PartnerIds = new List<int> { partnerId } });
                var integration = new ULintegration
                {
                    Name = "fagsystem", OrgId = orgId, Routing = routing, ScheduleEntry = new ScheduleEntry(),
                    InSetting = new ULadapter { ProtocolType = enumProtocolType.Hdd, AdapterHdd = new ULadapterHdd { Directory = "/tmp/in" } },
                    OutSetting = new ULadapter { ProtocolType = enumProtocolType.Hdd, AdapterHdd = new ULadapterHdd { Directory = "/tmp/out" } },
                };
                integration.IntegrationIdents.Add(new ULident { TypeId = ULident.HerIdTypeId, Ident = "80002" });
                // The integration is stored with both adapters, its ident, its routing and a new
                // schedule entry.
                int integrationId = bl.storeIntegration(integration);

                var stored = bl.getIntegrationsAtOrg(orgId).Single();
                // The expected auto-login is "fagsys" followed by the stored id, so an id of 7
                // gives "fagsys7".
                Assert.Equal("fagsys" + integrationId, stored.AutoUsername);
                Assert.Equal(partnerId, ((ULroutingNodePartner)stored.Routing.RoutingNodes.Single()).PartnerIds.Single());
                Assert.True(bl.hasRoutingPartner(partnerId));
                // The generated login works as a database user, and that user is tied to the
                // integration's in-adapter.
                var user = bl.getDatabaseUser(stored.AutoUsername, stored.AutoPassword);
                Assert.Equal(stored.InSetting.AdapterId, user.AdapterId);
                // The test expects a known username with a wrong password to throw, but an unknown
                // username to give null.
                Assert.Throws<Exception>(() => bl.getDatabaseUser(stored.AutoUsername, "wrong"));
                Assert.Null(bl.getDatabaseUser("nobody", "x"));

                // The scheduler is not given the fetch schedule of an integration that receives by SMS.
                Assert.Contains(bl.GetScheduleEntries(), a => a.ScheduleId == stored.ScheduleId);
                // Only the in-adapter's protocol changes; the schedule entry keeps its id.
                stored.InSetting.ProtocolType = enumProtocolType.SMS;
                bl.storeIntegration(stored);
                Assert.DoesNotContain(bl.GetScheduleEntries(), a => a.ScheduleId == stored.ScheduleId);

                bl.removeIntegration(integrationId);
                Assert.Empty(bl.getIntegrationsAtOrg(orgId));
                // With the integration gone, nothing routes to the partner any more.
                Assert.False(bl.hasRoutingPartner(partnerId));
                // The cleanup order is partner, then org, after the integration that referred to
                // both.
                bl.removePartner(partnerId);
                bl.removeOrg(orgId);
                Assert.DoesNotContain(bl.getOrgs(), a => a.OrgId == orgId);
            }
        }

        [Fact]
        public void AnEditedIntegrationPostboxOrOutserverIsStoredAgainWithItsAdapter()
        {
            using (var bl = NewBL())
            {
                // The org gives the integration below an OrgId to be stored under.
                int orgId = bl.storeOrg(NewOrg("org-e"));
                int integrationId = bl.storeIntegration(new ULintegration { Name = "edited", OrgId = orgId, ScheduleEntry = new ScheduleEntry(),
                    Routing = new ULroutingPartner { DefaultNode = new ULroutingNodeDefault() }, InSetting = Hdd("/tmp/in"), OutSetting = Hdd("/tmp/out") });
                // Edited as the GUI's dialogs edit: on a copy.
                var integration = Cloner.Clone(bl.getIntegrations().Single(a => a.IntegrationId == integrationId));
                // An existing adapter is edited in place, so it keeps its AdapterId.
                integration.InSetting.AdapterHdd.Directory = "/tmp/in2";
                // An adapter set anew carries no AdapterId.
                integration.OutSetting = Hdd("/tmp/out2");
                bl.storeIntegration(integration);
                integration = bl.getIntegrations().Single(a => a.IntegrationId == integrationId);
                // Both edits must be read back: the in-adapter changed in place and the
                // out-adapter replaced.
                Assert.Equal("/tmp/in2 /tmp/out2", integration.InSetting.AdapterHdd.Directory + " " + integration.OutSetting.AdapterHdd.Directory);

                // The postbox case: its whole adapter is replaced on a copy, as with the
                // integration's out-adapter.
                int postboxId = bl.storePostbox(new ULpostbox { Name = "edited", Adapter = Hdd("/tmp/pb"), ScheduleEntry = new ScheduleEntry() });
                var postbox = Cloner.Clone(bl.getPostboxes().Single(a => a.PostboxId == postboxId));
                postbox.Adapter = Hdd("/tmp/pb2");
                bl.storePostbox(postbox);
                Assert.Equal("/tmp/pb2", bl.getPostboxes().Single(a => a.PostboxId == postboxId).Adapter.AdapterHdd.Directory);

                // The outserver case uses an SMTP adapter, replaced the same way.
                int outserverId = bl.storeOutserver(new ULoutserver { Name = "edited", Adapter = new ULadapter { ProtocolType = enumProtocolType.SMTP, AdapterSmtp = new ULadapterSmtp { Server = "localhost" } } });
                var outserver = Cloner.Clone(bl.getOutservers().Single(a => a.OutserverId == outserverId));
                outserver.Adapter = new ULadapter { ProtocolType = enumProtocolType.SMTP, AdapterSmtp = new ULadapterSmtp { Server = "127.0.0.1" } };
                bl.storeOutserver(outserver);
                Assert.Equal("127.0.0.1", bl.getOutservers().Single(a => a.OutserverId == outserverId).Adapter.AdapterSmtp.Server);

                // Removed in the reverse order of creation, with the org last.
                bl.removeOutserver(outserverId);
                bl.removePostbox(postboxId);
                bl.removeIntegration(integrationId);
                bl.removeOrg(orgId);
            }
        }

        [Fact]
        public void OutserversAreStoredReadAndRemoved()
        {
            using (var bl = NewBL())
            {
                // An SMTP outserver marked as the default outserver.
                int id = bl.storeOutserver(new ULoutserver { Name = "smtp", IsDefaultOutserver = true,
                    Adapter = new ULadapter { ProtocolType = enumProtocolType.SMTP, AdapterSmtp = new ULadapterSmtp { Server = "localhost" } } });
                var stored = bl.getOutservers().Single(a => a.OutserverId == id);
                Assert.Equal("localhost", stored.Adapter.AdapterSmtp.Server);
                // The default flag survives the round trip through storage.
                Assert.True(stored.IsDefaultOutserver);
                bl.removeOutserver(id);
                Assert.DoesNotContain(bl.getOutservers(), a => a.OutserverId == id);
            }
        }

        [Fact]
        public void UsersAreStoredAndLogInAndRemoved()
        {
            using (var bl = NewBL())
            {
                // A new user has no LastLogin until UpdateUserLoginDate is called for it.
                int id = bl.StoreUser(new User { Username = "admin", Password = "pw", Firstname = "Ada", Lastname = "Admin", IsAdministrator = true });
                Assert.Null(bl.GetUsers().Single(a => a.UserId == id).LastLogin);
                bl.UpdateUserLoginDate(id);
                Assert.NotNull(bl.GetUsers().Single(a => a.UserId == id).LastLogin);
                bl.RemoveUser(id);
                Assert.DoesNotContain(bl.GetUsers(), a => a.UserId == id);
            }
        }

        [Fact]
        public void StoredCAsFollowTheDefinedOnesAndCertificateChangesAreScheduled()
        {
            using (var bl = NewBL())
            {
                // The number of CAs that DataLayerUL defines itself; getCAs returns these first,
                // ahead of any stored ones.
                int defined = DataLayerULDefinedCAs();
                int caId = bl.storeCA(new ULRootCertificate { Cn = "Test CA", Cert = "-----BEGIN CERTIFICATE-----" });
                var cas = bl.getCAs();
                // Skipping the defined CAs leaves the stored ones, and the new one is found among
                // them by its id.
                Assert.Equal("Test CA", cas.Skip(defined).Single(a => a.RootCertificateId == caId).Cn);
                bl.removeCA(caId);
                // After the removal only the defined CAs remain.
                Assert.Equal(defined, bl.getCAs().Count);

                // Today's date three days ahead, at midnight.
                var when = DateTime.Today.AddDays(3);
                bl.storeChange(new ULCertificateChangeSetting { OrgId = 3, OrgType = ULCertificateChangeSetting.OrgTypeOrg, CertificateTo = "new", ScheduledChange = when });
                // The scheduled replacement is found again by the org id it was stored with.
                var change = bl.getScheduledCertificateReplacements().Single(a => a.OrgId == 3);
                Assert.Equal(when, change.ScheduledChange);
                // The change object read back is the one handed to deleteChange.
                bl.deleteChange(change);
                Assert.DoesNotContain(bl.getScheduledCertificateReplacements(), a => a.OrgId == 3);
            }
        }

        private static int DataLayerULDefinedCAs()
        {
            // Reads the defined CA list straight from DataLayerUL, not through BusinessLayer.
            return Galbemex.Samhandling.Link.LinkBusiness.DataAccess.DataLayerUL.GetDefinedCAs().Count;
        }

        [Fact]
        public void NotificationRulesAndTheNotificationStore()
        {
            using (var bl = NewBL())
            {
                // addNotificationRule returns no id, so the rule is found again by its name.
                bl.addNotificationRule(new ULNotificationRule { RuleName = "failed", RuleType = "FailedMessage", RuleVersion = 1, RuleSettingsXml = "<x/>" });
                var rule = bl.getNotificationRules().Single(a => a.RuleName == "failed");
                rule.RuleSettingsXml = "<y/>";
                // Only the settings XML changes; the rule is updated under the same Id.
                bl.updateNotificationRule(rule);
                Assert.Equal("<y/>", bl.getNotificationRules().Single(a => a.Id == rule.Id).RuleSettingsXml);

                // Two entries for the same rule, in different categories and with different
                // providers.
                bl.storeNotificationStore(new List<ULNotificationStore>
                {
                    new ULNotificationStore { Category = "msg", UnitId = 5, RuleId = rule.Id, Notified = DateTime.Now, Provider = enumNotificationProvider.EMAIL },
                    new ULNotificationStore { Category = "cert", UnitId = 6, RuleId = rule.Id, Notified = DateTime.Now, Provider = enumNotificationProvider.SMS },
                });
                // From one hour back, the "msg" category gives only the entry with UnitId 5; the
                // "cert" entry is left out by its category.
                Assert.Equal(5, bl.getNotificationStore(rule.Id, "msg", DateTime.Now.AddHours(-1), null).Single().UnitId);
                // From one hour ahead, no entry is found, so the test expects the time argument to
                // be a lower bound on Notified.
                Assert.Empty(bl.getNotificationStore(rule.Id, "msg", DateTime.Now.AddHours(1), null));

                bl.deleteNotificationRule(rule);
                Assert.DoesNotContain(bl.getNotificationRules(), a => a.Id == rule.Id);
            }
        }

        [Fact]
        public void SettingsServiceInfoScheduleAndReloadCounter()
        {
            using (var bl = NewBL())
            {
                // On a new database the cleanup settings have no DaysAll.
                Assert.Null(bl.GetCleanupSettings().DaysAll);
                bl.SetCleanupSettings(new CleanupSettings { DaysAll = 365, DiskStoreDirectory = "/tmp" });
                Assert.Equal(365, bl.GetCleanupSettings().DaysAll);
                // Default settings are stored again so that the other tests in the collection see
                // no cleanup limits.
                bl.SetCleanupSettings(new CleanupSettings());
                bl.setDisableAccessLogPopup(true);
                Assert.True(bl.getDisableAccessLogPopup());
                // Set back to false so that the shared database keeps its default.
                bl.setDisableAccessLogPopup(false);
                bl.SetHerRegistryUrl("http://localhost:8732/nhn/");
                Assert.Equal("http://localhost:8732/nhn/", bl.GetHerRegistryUrl());
                // On a new database the PermanentDelete module is not enabled.
                Assert.False(bl.getModule(enumModuleType.PermanentDelete).IsEnabled);

                // Any service row for this machine is cleared first, so the counters count only
                // the two calls below.
                bl.RemoveServiceInfo(Environment.MachineName);
                bl.UpdateServiceInfo(1, 2, 3);
                // The expected "2 2 3" matches the two calls added together: 1+1, 2+0 and 3+0.
                bl.UpdateServiceInfo(1, 0, 0);
                bl.UpdateServiceInfoThreads(4);
                // Makes this machine the master, which IsMaster and GetMasterComputerName report
                // back.
                bl.SetMasterComputerName(Environment.MachineName);
                var info = bl.GetServiceInfos().Single(a => a.ComputerName == Environment.MachineName);
                Assert.Equal("2 2 3 4", string.Join(" ", info.CounterMessageOut, info.CounterProcessesCompleted, info.CounterMessageIn, info.MaxThreads));
                Assert.True(info.IsMaster);
                Assert.Equal(Environment.MachineName, bl.GetMasterComputerName());

                // A cleanup-type entry that no adapter or integration owns.
                int id = bl.storeScheduleEntry(new ScheduleEntry { TaskType = (int)Galbemex.Samhandling.Link.LinkBusiness.Classes.enumScheduleTaskType.Cleanup, TaskDesc = "cleanup" });
                var entry = bl.GetScheduleEntry(id);
                entry.TaskDesc = "cleanup nightly";
                bl.UpdateScheduleEntry(entry);
                Assert.Equal("cleanup nightly", bl.GetScheduleEntries().Single(a => a.ScheduleId == id).TaskDesc);
                bl.removeScheduleEntry(id);
                // After removal the lookup by id gives null rather than throwing.
                Assert.Null(bl.GetScheduleEntry(id));

                int reload = bl.GetServerReload();
                bl.setServerReload();
                // The test expects setServerReload to raise the counter, not to set it to a fixed
                // value.
                Assert.True(bl.GetServerReload() > reload);
                // A startup log line is written; nothing is read back.
                bl.addStartupLog(Galbemex.Samhandling.Link.LinkBusiness.Classes.enumStartupActionType.Start, "started");
            }
        }

        [Fact]
        public void TheSerialKeyIsStoredButAKeyThatCannotBeVerifiedIsRefused()
        {
            using (var bl = NewBL())
            {
                // The key text is stored as it is given, with no check at storage time.
                bl.setSerialKey("not a signed serial");
                Assert.Equal("not a signed serial", bl.getSerialKey());
                // The same text read back fails SerialWrapper's verification.
                Assert.False(SerialWrapper.IsValidSerial(bl.getSerialKey()));
            }
        }
    }
}
