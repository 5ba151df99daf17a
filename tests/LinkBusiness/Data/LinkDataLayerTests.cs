using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.DataAccess;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using Xunit;

namespace Tests.LinkBusiness.Data
{
    /// <summary>The Link database as ULService makes it: FactoryDatabaseManager on the SQL Server stand-in.</summary>
    public class LinkDataLayerDatabase
    {
        public const string ConnectionString = "Data Source=.;Integrated Security=True;Initial Catalog=LinkData_Layer";

        public LinkDataLayerDatabase()
        {
            var dm = FactoryDatabaseManager.CreateDatabaseManager(ConnectionString, DatabaseType.MSSQL);
            dm.DropDatabase();
            dm.UpdateAll(true);
        }
    }

    /// <summary>
    /// The data jobs of DataLayerUL, the message inserter and the lock table, in one database
    /// made once for the class.
    /// </summary>
    public class LinkDataLayerTests : IClassFixture<LinkDataLayerDatabase>
    {
        private const string Cs = LinkDataLayerDatabase.ConnectionString;

        private static ULpostbox NewPostbox(string name)
        {
            return new ULpostbox
            {
                Name = name,
                Adapter = new ULadapter { ProtocolType = enumProtocolType.Hdd, AdapterHdd = new ULadapterHdd { Directory = "/tmp/" + name } },
                ScheduleEntry = new ScheduleEntry()
            };
        }

        private static int InsertMessage(string content, params byte[][] attachments)
        {
            var endpoint = new InputEndpoint { InputEndpointId = 1, InputEndpointName = "in", InputEndpointType = enumInputEndpointType.Postbox, Adapter = NewPostbox("in").Adapter };
            using (var inserter = new MessageInserter(Cs))
            using (var tx = inserter.Begin(endpoint))
            {
                int messageId;
                using (var stream = inserter.GetNewMessageStream(out messageId))
                {
                    var bytes = Encoding.UTF8.GetBytes(content);
                    stream.Write(bytes, 0, bytes.Length);
                }
                foreach (var attachment in attachments)
                    using (var stream = inserter.GetNewAttachmentStream(messageId))
                        stream.Write(attachment, 0, attachment.Length);
                inserter.InsertLogEntry(messageId, new ULMessageLog { LogText = "received " + content });
                tx.Complete();
                return messageId;
            }
        }

        [Fact]
        public void TheFactoryMakesTheDatabaseAtItsVersionWithEveryTableTheContextMaps()
        {
            var dm = FactoryDatabaseManager.CreateDatabaseManager(Cs, DatabaseType.MSSQL);
            Assert.Equal("1.0.68", dm.QueryVersionString(""));
            Assert.Empty(dm.GetModulesNeedingUpdate());
            var connection = DbProviderFactories.GetFactory(DbProviderInvariantNames.MSSQL).CreateConnection();
            connection.ConnectionString = Cs;
            using (var dc = new linqUniqueLinkDataContext(connection))
            {
                var tables = typeof(linqUniqueLinkDataContext).GetProperties()
                    .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(Table<>)).ToList();
                Assert.Equal(110, tables.Count);
                foreach (var table in tables)
                    ((IQueryable<object>)table.GetValue(dc, null)).FirstOrDefault();
            }
        }

        [Fact]
        public void AStoredPostboxGetsItsScheduleAndDefaultRoutingAndItsRoutingIsReplacedAndRemoved()
        {
            using (var dl = new DataLayerUL(Cs))
            {
                int target = dl.storePostbox(NewPostbox("target"));
                int postboxId = dl.storePostbox(NewPostbox("routed"));
                Assert.Contains(dl.GetScheduleEntries(), a => a.TaskType == (int)Galbemex.Samhandling.Link.LinkBusiness.Classes.enumScheduleTaskType.Postbox && a.TaskDesc == "Download messages from routed");
                var routing = dl.getPostboxRouting(postboxId);
                Assert.IsType<ULroutingSenderAddress>(routing);
                Assert.IsType<ULroutingPayloadImplicit>(routing.DefaultNode.ChildRouting);
                Assert.False(dl.hasRoutingPostbox(target));

                var toTarget = new ULroutingPostbox { DefaultNode = new ULroutingNodeDefault() };
                toTarget.RoutingNodes.Add(new ULroutingNodePostbox { Postbox = new ULpostbox { PostboxId = target } });
                dl.storePostboxRouting(postboxId, toTarget);
                Assert.IsType<ULroutingPostbox>(dl.getPostboxRouting(postboxId));
                Assert.True(dl.hasRoutingPostbox(target));

                dl.removePostboxRouting(postboxId);
                Assert.Null(dl.getPostboxRouting(postboxId));
                Assert.False(dl.hasRoutingPostbox(target));
                dl.removePostbox(postboxId);
                Assert.DoesNotContain(dl.getPostboxes(), a => a.PostboxId == postboxId);
            }
        }

        [Fact]
        public void ASecondTakerSeesTheHeldLockUntilItIsRemovedOrExpires()
        {
            int held;
            using (var first = new DataLayerUL(Cs).GetDbLock())
            {
                first.LockBegin();
                held = first.LockAdd(new LockInfo { ResourceType = enumLockResourceType.LGMessageId, ResourceId = 41, TimeoutSeconds = 300 });
                first.LockAdd(new LockInfo { ResourceType = enumLockResourceType.LGMessageId, ResourceId = 42, TimeoutSeconds = -1 });
            }
            using (var second = new DataLayerUL(Cs).GetDbLock())
            {
                Assert.Equal(new[] { 41 }, second.LockBegin().Where(a => a.ResourceId > 40).Select(a => a.ResourceId));
                second.LockRemove(held);
            }
            using (var third = new DataLayerUL(Cs).GetDbLock())
            {
                Assert.DoesNotContain(third.LockBegin(), a => a.ResourceId > 40);
            }
        }

        [Fact]
        public void AnInsertedMessageIsProcessedReadListedRestartedAndDeleted()
        {
            int messageId = InsertMessage("<hello/>", new byte[] { 1, 2, 3 });
            using (var dl = new DataLayerUL(Cs))
            {
                Assert.Contains(messageId, dl.getProcessingMessages());
                var contents = dl.getMessageMultiContents(messageId, enumMessageContentType.EnvelopedContent, 0);
                Assert.Equal("<hello/>", Encoding.UTF8.GetString(contents.MessageContents));
                var parts = dl.getMessageById(messageId).MessagePartsCollection.Single();
                Assert.Equal(new byte[] { 1, 2, 3 }, new BinaryReader(parts.Attachments.Single().Attachment).ReadBytes(10));

                dl.updateNextProcessStage(messageId, enumProcessStage.FindSender);
                dl.setMessageProcessState(messageId, enumProcessStage.FindSender, enumProcessStageStatus.ErrorOccured);
                Assert.Contains(dl.getMessageHeadersByDate(enumMessageBoxType.Inbox, enumMessageStatusType.All, 0, 0, "from:2000-01-01", default(DateTime), default(DateTime)),
                    a => a.MessageCount == 1);
                Assert.True(dl.getMessageHeaderCount(enumMessageBoxType.Inbox, enumMessageStatusType.AllExceptDeleted, 0, default(DateTime), default(DateTime)) > 0);

                dl.restartMessageProcessing(new List<int> { messageId });
                Assert.Contains(messageId, dl.getProcessingMessages());
                int masterId = dl.GetMasterMessageId(messageId);
                dl.deleteMessage(new List<int> { masterId });
                Assert.DoesNotContain(dl.getMessageHeadersByDate(enumMessageBoxType.All, enumMessageStatusType.AllExceptDeleted, 0, 0, null, default(DateTime), default(DateTime)),
                    a => a.MessageMasterId == masterId);
            }
        }

        [Fact]
        public void TheCleanupRemovesWhatItsSettingsSayAndNothingElse()
        {
            int kept = InsertMessage("kept");
            int removed = InsertMessage("removed");
            using (var dl = new DataLayerUL(Cs))
            {
                dl.deleteMessage(new List<int> { dl.GetMasterMessageId(removed) });
                dl.SetCleanupSettings(new CleanupSettings { DaysDeleted = -1 });
                dl.RunCleanupProcess();
                dl.SetCleanupSettings(new CleanupSettings());
            }
            using (var dl = new DataLayerUL(Cs))
            {
                Assert.Contains(kept, dl.getProcessingMessages());
                Assert.DoesNotContain(removed, dl.getProcessingMessages());
                Assert.Throws<Exception>(() => dl.getMessageById(removed));
            }
        }
    }
}
