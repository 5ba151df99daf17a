/*
 * Builds the shared Link database once for the xUnit collection and drives the message side of
 * BusinessLayer against it. The LinkDataLayerDatabase fixture drops the database and runs
 * FactoryDatabaseManager's full update; LinkDataLayerCollection ties that fixture to every class
 * tagged with the collection name, so those classes share it and run one after another.
 * InsertMessage writes a message, its attachments and a log entry through MessageInserter in one
 * transaction, the way an input endpoint would. The tests check the schema, postbox routing, the
 * lock table, a message's path from arrival to permanent deletion, and cleanup.
 */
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
        public const string Name = "Link database";
        /// <summary>
        /// The catalog name gets the base directory's hash masked to its low 16 bits, a number from
        /// 0 to 65535.
        /// </summary>
        public static readonly string ConnectionString = "Data Source=.;Integrated Security=True;Initial Catalog=LinkData_Layer" + (AppDomain.CurrentDomain.BaseDirectory.GetHashCode() & 0xffff);

        /// <summary>
        /// xUnit builds this fixture once, before the first test of the collection, so each test
        /// class in it starts from the same new database.
        /// </summary>
        public LinkDataLayerDatabase()
        {
            var dm = FactoryDatabaseManager.CreateDatabaseManager(ConnectionString, DatabaseType.MSSQL);
            // The database is dropped first so the update builds every table from nothing rather
            // than over old data.
            dm.DropDatabase();
            dm.UpdateAll(true);
        }
    }

    [CollectionDefinition(LinkDataLayerDatabase.Name)]
    public class LinkDataLayerCollection : ICollectionFixture<LinkDataLayerDatabase> { }

    /// <summary>
    /// The message jobs through BusinessLayer, the message inserter and the lock table, in one
    /// database made once for the collection.
    /// </summary>
    [Collection(LinkDataLayerDatabase.Name)]
    public class LinkDataLayerTests
    {
        /// <summary>
        /// Every test here uses the fixture's database.
        /// </summary>
        private static readonly string Cs = LinkDataLayerDatabase.ConnectionString;

        /// <summary>
        /// A postbox with an HDD adapter named after the postbox and a new schedule entry.
        /// </summary>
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
            // A postbox-type input endpoint with a fixed id of 1, carrying the adapter the
            // inserter records the message against.
            var endpoint = new InputEndpoint { InputEndpointId = 1, InputEndpointName = "in", InputEndpointType = enumInputEndpointType.Postbox, Adapter = NewPostbox("in").Adapter };
            using (var inserter = new MessageInserter(Cs))
            using (var tx = inserter.Begin(endpoint))
            {
                int messageId;
                // The inserter hands out the new message's id along with the stream for its
                // content.
                using (var stream = inserter.GetNewMessageStream(out messageId))
                {
                    var bytes = Encoding.UTF8.GetBytes(content);
                    stream.Write(bytes, 0, bytes.Length);
                }
                // Each byte array becomes its own attachment of the message; with none given, the
                // loop does nothing.
                foreach (var attachment in attachments)
                    using (var stream = inserter.GetNewAttachmentStream(messageId))
                        stream.Write(attachment, 0, attachment.Length);
                inserter.InsertLogEntry(messageId, new ULMessageLog { LogText = "received " + content });
                // The transaction is marked complete only after the content, the attachments and
                // the log entry are all written.
                tx.Complete();
                return messageId;
            }
        }

        [Fact]
        public void TheFactoryMakesTheDatabaseAtItsVersionWithEveryTableTheContextMaps()
        {
            var dm = FactoryDatabaseManager.CreateDatabaseManager(Cs, DatabaseType.MSSQL);
            // The version that the factory's modules bring the database to.
            Assert.Equal("1.0.68", dm.QueryVersionString(""));
            // Nothing is left to update right after the fixture's run.
            Assert.Empty(dm.GetModulesNeedingUpdate());
            var connection = DbProviderFactories.GetFactory(DbProviderInvariantNames.MSSQL).CreateConnection();
            connection.ConnectionString = Cs;
            using (var dc = new linqUniqueLinkDataContext(connection))
            {
                // Every Table<> property of the data context, found by reflection.
                var tables = typeof(linqUniqueLinkDataContext).GetProperties()
                    .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(Table<>)).ToList();
                // The expected count of mapped tables; a table added to or removed from the
                // context changes it.
                Assert.Equal(110, tables.Count);
                // Querying one row from each table makes any mapped table or column that the
                // schema lacks throw.
                foreach (var table in tables)
                    ((IQueryable<object>)table.GetValue(dc, null)).FirstOrDefault();
            }
        }

        [Fact]
        public void AStoredPostboxGetsItsScheduleAndDefaultRoutingAndItsRoutingIsReplacedAndRemoved()
        {
            using (var bl = new BusinessLayer(Cs))
            {
                // A second postbox that serves only as a routing target.
                int target = bl.storePostbox(NewPostbox("target"));
                int postboxId = bl.storePostbox(NewPostbox("routed"));
                // Storing a postbox also makes its download schedule entry, with a description
                // built from the postbox name.
                Assert.Contains(bl.GetScheduleEntries(), a => a.TaskType == (int)Galbemex.Samhandling.Link.LinkBusiness.Classes.enumScheduleTaskType.Postbox && a.TaskDesc == "Download messages from routed");
                var routing = bl.getPostboxRouting(postboxId);
                Assert.IsType<ULroutingSenderAddress>(routing);
                // A newly stored postbox routes by sender address, with an implicit payload
                // routing under its default node.
                Assert.IsType<ULroutingPayloadImplicit>(routing.DefaultNode.ChildRouting);
                Assert.False(bl.hasRoutingPostbox(target));

                var toTarget = new ULroutingPostbox { DefaultNode = new ULroutingNodeDefault() };
                // The routing node needs only the target's PostboxId.
                toTarget.RoutingNodes.Add(new ULroutingNodePostbox { Postbox = new ULpostbox { PostboxId = target } });
                // The stored routing replaces the sender-address routing that the postbox got at
                // creation.
                bl.storePostboxRouting(postboxId, toTarget);
                Assert.IsType<ULroutingPostbox>(bl.getPostboxRouting(postboxId));
                Assert.True(bl.hasRoutingPostbox(target));

                bl.removePostboxRouting(postboxId);
                // After the routing is removed the postbox has none at all, not the default one
                // back.
                Assert.Null(bl.getPostboxRouting(postboxId));
                Assert.False(bl.hasRoutingPostbox(target));
                bl.removePostbox(postboxId);
                Assert.DoesNotContain(bl.getPostboxes(), a => a.PostboxId == postboxId);
            }
        }

        [Fact]
        public void ASecondTakerSeesTheHeldLockUntilItIsRemovedOrExpires()
        {
            int held;
            // Locks are rows in the database, so they outlive the BusinessLayer and lock object
            // that took them.
            using (var first = new BusinessLayer(Cs).GetDbLock())
            {
                first.LockBegin();
                held = first.LockAdd(new LockInfo { ResourceType = enumLockResourceType.LGMessageId, ResourceId = 41, TimeoutSeconds = 300 });
                // A second lock with a negative timeout.
                first.LockAdd(new LockInfo { ResourceType = enumLockResourceType.LGMessageId, ResourceId = 42, TimeoutSeconds = -1 });
            }
            using (var second = new BusinessLayer(Cs).GetDbLock())
            {
                // Only lock 41 is seen; the lock with timeout -1 already counts as expired. Ids
                // above 40 exclude locks taken outside this test.
                Assert.Equal(new[] { 41 }, second.LockBegin().Where(a => a.ResourceId > 40).Select(a => a.ResourceId));
                // Removing by the id that LockAdd returned frees the lock before its 300 seconds
                // run out.
                second.LockRemove(held);
            }
            using (var third = new BusinessLayer(Cs).GetDbLock())
            {
                // Neither lock is left: one was removed, the other had expired.
                Assert.DoesNotContain(third.LockBegin(), a => a.ResourceId > 40);
            }
        }

        [Fact]
        public void AnInsertedMessageMovesThroughItsStagesIsReadListedRestartedAndDeleted()
        {
            // The message is inserted, and committed, before BusinessLayer reads it.
            int messageId = InsertMessage("<hello/>", new byte[] { 1, 2, 3 });
            using (var bl = new BusinessLayer(Cs))
            {
                // A newly inserted message is waiting to be processed.
                Assert.Contains(messageId, bl.getProcessingMessages());
                // Content and log reads below go by the master id, stage updates by the message
                // id.
                int masterId = bl.GetMasterMessageId(messageId);
                var leaf = bl.getMessageLeafById(messageId);
                // ReadBytes(10) stops at the end of the stream, so matching three bytes proves
                // that nothing more was stored.
                Assert.Equal(new byte[] { 1, 2, 3 }, new BinaryReader(leaf.MessagePartsCollection.Single().Attachments.Single().Attachment).ReadBytes(10));

                bl.updateNextProcessStage(messageId, enumProcessStage.FindSender);
                Assert.Equal(enumProcessStage.FindSender, bl.getNextProcessStage(messageId));
                bl.addMessageLog(messageId, enumProcessStage.FindSender, new ULMessageLog("no sender found", true));
                // The FindSender stage is marked as failed, alongside the log entry above.
                bl.setMessageProcessState(messageId, enumProcessStage.FindSender, enumProcessStageStatus.ErrorOccured);
                bl.addMessageSatellite(messageId, new ULMessageInfoMessageDetail(enumMessageInfoSatelliteType.SourceMessageDetail) { MessageType = "DIALOG_INNBYGGER", PayloadMessageId = "p-1" });
                // The satellite written just before is read back as the leaf's source message
                // detail.
                Assert.Equal("DIALOG_INNBYGGER", bl.getMessageLeafById(messageId).SatSourceMessageDetail.MessageType);
                Assert.Contains(bl.getMessageLog(masterId), a => a.ProcessStage == enumProcessStage.FindSender && a.LogEntries.Any(l => l.LogText == "no sender found"));
                // Headers by date, filtered from 2000 on; the message shows up as a header with
                // one message.
                Assert.Contains(bl.getMessageHeadersByDate(enumMessageBoxType.Inbox, enumMessageStatusType.All, 0, 0, "from:2000-01-01", default(DateTime), default(DateTime)),
                    a => a.MessageCount == 1);
                Assert.True(bl.getMessageHeaderCount(enumMessageBoxType.Inbox, enumMessageStatusType.AllExceptDeleted, 0, default(DateTime), default(DateTime)) > 0);
                Assert.Contains(bl.getMessageHeaders(enumMessageBoxType.All, enumMessageStatusType.All, 0, 100, null), a => a.MessageMasterId == masterId);

                // Reading the contents asks for a reason first, and logs the access it is given.
                var access = new ULAccessLogInfo { WindowsUsername = "tester", LinkUsername = "tester" };
                // With no reason given, the read returns only the flag asking for access details.
                Assert.True(bl.getMessageContents(masterId, enumMessageContentType.EnvelopedContent, 0, access).NeedAccessDetails);
                access.GivenReason = "support case";
                // With a reason set, the same call returns the stored bytes, and the read is
                // recorded in the access log.
                Assert.Equal("<hello/>", Encoding.UTF8.GetString(bl.getMessageContents(masterId, enumMessageContentType.EnvelopedContent, 0, access).MessageContents));
                Assert.True(bl.hasMessageContents(masterId, enumMessageContentType.EnvelopedContent));

                // A message that arrived on its own as an attachment of this one is joined to it.
                int attachmentId = InsertMessage("<attachment/>");
                // The second message is joined to the first as an attachment.
                bl.CombineMainMessageWithAttachment(messageId, attachmentId, 1);
                // The joined message is listed as the only attachment under the first message's
                // master id.
                Assert.Equal(bl.GetMasterMessageId(attachmentId), bl.GetMessageAttachmentsList((ULMessageMasterId)masterId).Single().MessageMasterId);
                Assert.Contains(bl.GetAccessLog(), a => a.MessageMasterId == masterId && a.GivenReason == "support case");

                // Sent, not acknowledged, and past its wait: due to be sent again, until it is done.
                bl.setMessageSentTime(messageId, DateTime.Now.AddMinutes(-2));
                // Example: sent 120 seconds ago with a 60-second retry wait, so the wait is over
                // and a retry is due.
                var transport = new ULMessageInfoTransport(enumMessageInfoSatelliteType.DestinationTransport) { MaxNumberRetries = 3, RetryWaitTimeSeconds = 60, DateLastSent = DateTime.Now.AddMinutes(-2) };
                bl.updateMessageInfoTransport(messageId, transport);
                Assert.Contains(messageId, bl.getMessagesWithExpiredTransport());
                // Marking the transport done takes the message off the list even though the wait
                // is over.
                transport.IsTransportDone = true;
                bl.updateMessageInfoTransport(messageId, transport);
                Assert.DoesNotContain(messageId, bl.getMessagesWithExpiredTransport());

                // Restarting by master id puts the message back among those waiting to be
                // processed.
                bl.restartMessageProcessingMaster(new List<int> { masterId });
                Assert.Contains(messageId, bl.getProcessingMessages());
                // deleteMessage hides the message from listings that leave out deleted ones.
                bl.deleteMessage(new List<int> { masterId });
                Assert.DoesNotContain(bl.getMessageHeadersByDate(enumMessageBoxType.All, enumMessageStatusType.AllExceptDeleted, 0, 0, null, default(DateTime), default(DateTime)),
                    a => a.MessageMasterId == masterId);
                // Permanent deletion removes the rows, so reading the leaf afterwards throws.
                bl.deleteMessagePermanently(new List<int> { masterId });
                Assert.Throws<Exception>(() => bl.getMessageLeafById(messageId));
            }
        }

        [Fact]
        public void TheCleanupRemovesWhatItsSettingsSayAndNothingElse()
        {
            // Two messages are inserted; only the one deleted below should be removed by cleanup.
            int kept = InsertMessage("kept");
            int removed = InsertMessage("removed");
            using (var bl = new BusinessLayer(Cs))
            {
                bl.deleteMessage(new List<int> { bl.GetMasterMessageId(removed) });
                // The test relies on a DaysDeleted of -1 letting a message deleted moments ago
                // count as old enough to be removed.
                bl.SetCleanupSettings(new CleanupSettings { DaysDeleted = -1 });
                bl.RunCleanupProcess();
                // Default settings are stored again for the other tests that share the database.
                bl.SetCleanupSettings(new CleanupSettings());
            }
            // A second BusinessLayer reads the result after the first one is disposed.
            using (var bl = new BusinessLayer(Cs))
            {
                Assert.Contains(kept, bl.getProcessingMessages());
                Assert.DoesNotContain(removed, bl.getProcessingMessages());
                // The removed message's rows are gone, so reading it throws.
                Assert.Throws<Exception>(() => bl.getMessageLeafById(removed));
            }
        }
    }
}
