/*
 * Checks how MessageLock hands out messages, on a SQL Server database of its own whose name
 * carries a hash of the test's base directory. The test rebuilds the schema and inserts two
 * one-byte messages, one of which it moves to the SendMessage stage. It then opens three locks on
 * one business layer. A lock asking with false gets the received message, while a second lock gets
 * nothing as long as that message is held. A lock asking with true gets the message waiting to be
 * sent. Disposing a lock frees its message for another.
 */
using System;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.DataAccess;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Samhandling.Link.LinkServer.ServerCore;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Xunit;

namespace Tests.Server
{
    /// <summary>
    /// MessageLock, through which each thread of the multithreaded (licensed) server claims the
    /// messages it processes, on a Link database of this checkout.
    /// </summary>
    public class MessageLockTests
    {
        /// <summary>
        /// &amp; 0xffff keeps the low 16 bits of the hash, so the suffix lies between 0 and 65535.
        /// For example, a hash of 0x12345 gives 0x2345, which is 9029.
        /// </summary>
        private static readonly string ConnectionString = "Data Source=.;Integrated Security=True;Initial Catalog=ServerMessageLock" + (AppDomain.CurrentDomain.BaseDirectory.GetHashCode() & 0xffff);

        private static int InsertMessage()
        {
            var endpoint = new InputEndpoint { InputEndpointId = 1, InputEndpointName = "in", InputEndpointType = enumInputEndpointType.Postbox,
                Adapter = new ULadapter { ProtocolType = enumProtocolType.Hdd, AdapterHdd = new ULadapterHdd { Directory = "/tmp/in" } } };
            using (var inserter = new MessageInserter(ConnectionString))
            using (var tx = inserter.Begin(endpoint))
            {
                int messageId;
                using (var stream = inserter.GetNewMessageStream(out messageId))
                    stream.WriteByte((byte)'x');
                tx.Complete();
                return messageId;
            }
        }

        [Fact]
        public void AClaimedMessageIsNoOtherThreadsUntilFreedAndOnlyTheMasterGetsOneWaitingToBeSent()
        {
            var dm = FactoryDatabaseManager.CreateDatabaseManager(ConnectionString, DatabaseType.MSSQL);
            // The database is dropped first, so one left by an aborted run brings no old messages
            // into the lock results. UpdateAll then builds it fresh.
            dm.DropDatabase();
            dm.UpdateAll(true);
            try
            {
                int toSend = InsertMessage();
                int received = InsertMessage();
                using (var backend = new BusinessLayer(ConnectionString))
                    backend.updateNextProcessStage(toSend, enumProcessStage.SendMessage);

                using (var backend = new BusinessLayer(ConnectionString))
                using (var master = new MessageLock(backend))
                using (var second = new MessageLock(backend))
                {
                    using (var first = new MessageLock(backend))
                    {
                        // first claims received. second finds nothing left to claim and gets 0.
                        // master, passing true, gets toSend.
                        Assert.Equal(received, first.GetLockedMessageId(false));
                        Assert.Equal(0, second.GetLockedMessageId(false));
                        Assert.Equal(toSend, master.GetLockedMessageId(true));
                    }
                    // With first disposed, received is free again and second can claim it.
                    Assert.Equal(received, second.GetLockedMessageId(false));
                }
            }
            finally
            {
                dm.DropDatabase();
            }
        }
    }
}
