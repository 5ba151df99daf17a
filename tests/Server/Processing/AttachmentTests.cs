/*
 * Tests for EPJ attachment handling, run end to end. Each test stores an integration that reads
 * XML files from an input folder with EPJ attachment handling on, and routes what it passes on to
 * a second integration that writes into a b-out folder. The test then drops an MFR attachment
 * and/or an EPJ main message into the input folder and runs the integration. It checks what
 * reached b-out and what the backend reports for the organisation. Later edits the waiting
 * message's row directly so that time seems to pass, and then processes what is due. It leans on
 * the partial class's other helpers (Folder, Hdd, StoreOrg, StoreIntegration, Backend, Run,
 * ProcessAll).
 */
using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.DataAccess;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using Xunit;

namespace Tests.Server.Processing
{
    /// <summary>
    /// An integration with EPJ attachment handling on: the MFR message names itself by its
    /// reference and waits; the EPJ message refers to it in AnnetDok and is its main message.
    /// </summary>
    public partial class ProcessingTests
    {
        /// <summary>
        /// Stores an organisation and its attachment-handling integration. The integration's
        /// default route ends in a second integration that reads b-in and writes to bOut, so the
        /// tests read results from bOut.
        /// </summary>
        private ULintegration StoreAttachmentIntegration(BusinessLayer bl, string orgName, string inFolder, string bOut)
        {
            var org = StoreOrg(bl, orgName);
            var integration = new ULintegration { Name = orgName + "-epj", OrgId = org.OrgId, InSetting = Hdd(inFolder), OutSetting = Hdd(Folder("epj-out")), ScheduleEntry = new ScheduleEntry { Interval = 60 }, EnableAttachments = true };
            // EnableAttachments alone is not the whole set-up; this one EPJ entry in
            // AttachmentSettingsList chooses the handler type.
            integration.AttachmentSettingsList.Add(new AttachmentSetting { Type = enumAttachmentHandlerType.EPJ, EPJ = new EPJAttachmentSetting() });
            integration.Routing = new ULroutingDirectLink { DefaultNode = new ULroutingNodeDefault() };
            integration.Routing.DefaultNode.Endpoints.Add(new ULroutingEndpointIntegration(StoreIntegration(bl, org, Folder("b-in"), bOut)));
            // storeIntegration returns the new id, which is written back onto the object the tests
            // later pass to Run.
            integration.IntegrationId = bl.storeIntegration(integration);
            return integration;
        }

        private static string Attachment(string reference)
        {
            // The reference is joined in without XML escaping. Callers pass a GUID in "N" format
            // (32 hex digits), which needs none.
            return "<mfrFodsel><Meldingsinfo><referanseDenneMelding>" + reference + "</referanseDenneMelding></Meldingsinfo></mfrFodsel>";
        }

        private static string MainMessage(string reference)
        {
            // The dokID under AnnetDok carries the same reference as the attachment's
            // referanseDenneMelding; that shared value links the two messages.
            return "<EPJMELD><AnnetDok><dokID>" + reference + "</dokID></AnnetDok></EPJMELD>";
        }

        /// <summary>
        /// Time passes for the first message that carries the reference: its pause ends, and its
        /// stage changed the given days ago. Then the server processes what is due.
        /// </summary>
        private static int Later(string reference, int days)
        {
            var connection = DbProviderFactories.GetFactory(DbProviderInvariantNames.MSSQL).CreateConnection();
            connection.ConnectionString = ProcessingDatabase.ConnectionString;
            message waiting;
            using (var dc = new linqUniqueLinkDataContext(connection))
            {
                // Sorting by the data row's id picks the row stored first for this reference.
                // First throws if none exists. With days = 0 the stage date becomes the current
                // time, so the cleared pause is what makes the message due.
                waiting = dc.message_info_attachment_datas.Where(a => a.data_value == reference).OrderBy(a => a.message_info_attachment_data_id).First().message_info_attachment.message_info.message;
                waiting.date_next_process_stage_changed = DateTime.Now.AddDays(-days);
                waiting.date_processing_paused_until = null;
                dc.SubmitChanges();
            }
            ProcessAll();
            return waiting.message_id;
        }

        [Fact]
        public void AnAttachmentWaitsForItsMainMessageAndIsThenLinkedToIt()
        {
            // A fresh GUID per test keeps Later's lookup by reference from matching rows left by
            // other tests in the same database.
            string epjIn = Folder("epj-in"), bOut = Folder("b-out"), reference = Guid.NewGuid().ToString("N");
            ULintegration integration;
            using (var bl = Backend())
                integration = StoreAttachmentIntegration(bl, "attorg", epjIn, bOut);
            File.WriteAllText(Path.Combine(epjIn, "vedlegg.xml"), Attachment(reference));
            Run(integration);
            // The attachment alone has not been passed on; it waits for its main message.
            Assert.Empty(Directory.GetFiles(bOut));

            File.WriteAllText(Path.Combine(epjIn, "hoved.xml"), MainMessage(reference));
            Run(integration);

            // Only the main message comes out, as one file; the attachment does not leave as a
            // file of its own.
            Assert.Contains("<EPJMELD>", File.ReadAllText(Assert.Single(Directory.GetFiles(bOut, "*.xml"))));
            using (var bl = Backend())
                Assert.Equal(1, Assert.Single(bl.getMessageHeaders(enumMessageBoxType.All, enumMessageStatusType.AllExceptDeleted, 0, 100, "attorg")).AttachmentCount);
        }

        [Fact]
        public void AnEpjMessageWithoutReferencesIsPassedOnWithoutAttachmentHandling()
        {
            string epjIn = Folder("epj-in"), bOut = Folder("b-out");
            ULintegration integration;
            using (var bl = Backend())
                integration = StoreAttachmentIntegration(bl, "attnoneorg", epjIn, bOut);
            // This message has no AnnetDok element, so it names no attachment to wait for.
            File.WriteAllText(Path.Combine(epjIn, "hoved.xml"), "<EPJMELD><Tekst>Uten vedlegg</Tekst></EPJMELD>");
            Run(integration);

            Assert.Single(Directory.GetFiles(bOut, "*.xml"));
            using (var bl = Backend())
            {
                var header = Assert.Single(bl.getMessageHeaders(enumMessageBoxType.All, enumMessageStatusType.AllExceptDeleted, 0, 100, "attnoneorg"));
                // No message under the header carries SatSourceAttachmentInfo, so attachment
                // handling left it untouched.
                Assert.All(bl.getMessageMultiHeader(header.MessageMasterId).Messages, a => Assert.Null(bl.getMessageLeafById(a.MessageId).SatSourceAttachmentInfo));
            }
        }

        [Fact]
        public void AMainMessageThatComesBeforeItsAttachmentWaitsForIt()
        {
            string epjIn = Folder("epj-in"), bOut = Folder("b-out"), reference = Guid.NewGuid().ToString("N");
            ULintegration integration;
            using (var bl = Backend())
                integration = StoreAttachmentIntegration(bl, "attfirstorg", epjIn, bOut);
            File.WriteAllText(Path.Combine(epjIn, "hoved.xml"), MainMessage(reference));
            Run(integration);
            File.WriteAllText(Path.Combine(epjIn, "vedlegg.xml"), Attachment(reference));
            Run(integration);
            // Both messages are in, but nothing has been passed on yet.
            Assert.Empty(Directory.GetFiles(bOut));

            // Later picks whichever message stored this reference first and makes it due; that
            // processing pass links the pair and forwards the main message.
            Later(reference, 0);

            Assert.Contains("<EPJMELD>", File.ReadAllText(Assert.Single(Directory.GetFiles(bOut, "*.xml"))));
            using (var bl = Backend())
                Assert.Equal(1, Assert.Single(bl.getMessageHeaders(enumMessageBoxType.All, enumMessageStatusType.AllExceptDeleted, 0, 100, "attfirstorg")).AttachmentCount);
        }

        [Fact]
        public void AnAttachmentWhoseMainMessageHasNotComeInADayStandsAsFailed()
        {
            string epjIn = Folder("epj-in"), reference = Guid.NewGuid().ToString("N");
            ULintegration integration;
            using (var bl = Backend())
                integration = StoreAttachmentIntegration(bl, "attdayorg", epjIn, Folder("b-out"));
            File.WriteAllText(Path.Combine(epjIn, "vedlegg.xml"), Attachment(reference));
            Run(integration);
            using (var bl = Backend())
                Assert.False(bl.getMessageLeafById(Later(reference, 0)).IsErrorOccured);

            // Two days back puts the stage change beyond one day, so the same attachment now
            // stands as failed. The id comes from Later, because the test has no other handle on
            // the message.
            int attachmentId = Later(reference, 2);

            using (var bl = Backend())
                Assert.True(bl.getMessageLeafById(attachmentId).IsErrorOccured);
        }
    }
}
