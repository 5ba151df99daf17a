/*
 * Each test gets a new database built from bupdata.sql by the field initializer and drops it in
 * Dispose, because xUnit makes a new instance of the class for every test. Incoming messages are
 * read from embedded XML files, parsed with their stream rewound, and passed to SaveMessage. The
 * receipt that comes back is read through Status, and the rows the adapter filed are read back
 * with AdapterData.Rows. The SMS tests insert reminder rows directly, then drive the adapter's
 * outgoing calls in order: list, get, reject and accept.
 */
using System;
using System.IO;
using System.Linq;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.BupDataApplicationAdapter_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel;
using Xunit;

namespace Tests.Adapters
{
    /// <summary>
    /// BupDataApplicationAdapter on a BupData database of its own on the SQL Server stand-in
    /// (Data/bupdata.sql): institution 7 is HER id 222, patient 41 has case 900 with ANNE responsible.
    /// </summary>
    public class BupDataAdapterTests : IDisposable
    {
        private const string SentMessageId = "6f1c2d3e-0000-4000-8000-0000000000f1";
        /// <summary>
        /// Runs once per test instance, so every test starts with only the script's rows and never
        /// sees another test's messages or reminders.
        /// </summary>
        private readonly string _db = AdapterData.CreateDatabase("adapters_bupdata", "bupdata.sql");

        public void Dispose()
        {
            AdapterData.DropDatabase(_db);
        }

        /// <summary>
        /// Reads the receipt's reference to the original message, then one error, then the status.
        /// GetNextError is called once, so only the first error it yields comes back. The status
        /// enum is returned by name, so tests compare strings such as "Ok". The type and date
        /// outputs are thrown away.
        /// </summary>
        private static string Status(IAppRecHandler appRec, out string error, out string originalId)
        {
            string type;
            DateTime date;
            appRec.GetOriginalMsgId(out type, out date, out originalId);
            appRec.GetNextError(out error, out type);
            string ignored;
            return appRec.GetStatus(out ignored).ToString();
        }

        [Fact]
        public void SaveMessageFilesTheMessageInTheInboxOfThePatientsCaseAndReturnsAPositiveReceipt()
        {
            MemoryStream stream;
            var message = AdapterData.Parse(AdapterData.Text("dialogmelding.xml"), out stream);

            // The adapter is given institution "7", the institution the script files the patient's
            // case under.
            var appRec = new BupDataApplicationAdapter(_db, AdapterData.Provider, "7").SaveMessage("conversation-1", message, stream, null, false);

            string error, originalId;
            Assert.Equal("Ok", Status(appRec, out error, out originalId));
            // The receipt points back to the incoming message's id, and the same value is filed as
            // MSGIDXREF below.
            Assert.Equal("6f1c2d3e-0000-4000-8000-000000000001", originalId);
            var row = AdapterData.Rows(_db, "SELECT INSTITUTION, FOLDER, PATIENTNR, CASENR, EMPLOYEEID, MESSAGETYPE, CONVERSATIONID, MSGIDXREF, RECIPIENT, MSG, APPREC FROM BUPKOMMESSAGE").Single();
            // The first nine columns are compared as values. MSG must hold the exact bytes that
            // were parsed, and APPREC only has to be filled in.
            Assert.Equal(new object[] { 7, 1, 41, 900, "ANNE", "D", "conversation-1", "6f1c2d3e-0000-4000-8000-000000000001", "BUP Byen" }, row.Take(9).ToArray());
            Assert.Equal(stream.ToArray(), (byte[])row[9]);
            Assert.NotNull(row[10]);
        }

        [Fact]
        public void MessageToNoKnownInstitutionIsNotFiledAndGetsANegativeReceipt()
        {
            MemoryStream stream;
            // Every Id element that starts with 22, such as HER id 222, is changed to start with
            // 99, so no institution in the database matches the recipient.
            var message = AdapterData.Parse(AdapterData.Text("dialogmelding.xml").Replace("<Id>22", "<Id>99"), out stream);

            var appRec = new BupDataApplicationAdapter(_db, AdapterData.Provider, "7").SaveMessage("conversation-1", message, stream, null, false);

            string error, originalId;
            Assert.Equal("Avvist", Status(appRec, out error, out originalId));
            // The error code of the rejection is checked as given, and the empty table shows that
            // nothing was filed before the receipt was made.
            Assert.Equal("X99", error);
            Assert.Empty(AdapterData.Rows(_db, "SELECT MSGID FROM BUPKOMMESSAGE"));
        }

        [Fact]
        public void IncomingReceiptIsFiledWithTheSentMessage()
        {
            // Files the sent message the receipt answers, in FOLDER 2 of institution 7. Values
            // fill @p0 and @p1 in order. Without this row the same receipt is rejected, as the
            // next test shows.
            AdapterData.Execute(_db, "INSERT INTO BUPKOMMESSAGE (MSGID, INSTITUTION, FOLDER, SENTDATE) VALUES (@p0, 7, 2, @p1)", new Guid(SentMessageId), DateTime.Now);
            MemoryStream stream;
            var appRec = AdapterData.Parse(AdapterData.Text("apprec.xml"), out stream);

            // An incoming receipt gets no receipt back, so SaveMessage returns null.
            Assert.Null(new BupDataApplicationAdapter(_db, AdapterData.Provider, "7").SaveMessage("conversation-1", appRec, stream, null, false));

            var row = AdapterData.Rows(_db, "SELECT APPREC, APPRECHTML FROM BUPKOMMESSAGE").Single();
            // APPREC holds the receipt's bytes, checked by finding the receipt's own id in their
            // UTF-8 text. APPRECHTML is only checked to be a string.
            Assert.Contains("6f1c2d3e-0000-4000-8000-0000000000a1", System.Text.Encoding.UTF8.GetString((byte[])row[0]));
            Assert.IsType<string>(row[1]);
        }

        [Fact]
        public void ReceiptForNoSentMessageGetsANegativeReceipt()
        {
            MemoryStream stream;
            var appRec = AdapterData.Parse(AdapterData.Text("apprec.xml"), out stream);

            var answer = new BupDataApplicationAdapter(_db, AdapterData.Provider, "7").SaveMessage("conversation-1", appRec, stream, null, false);

            string error, originalId;
            // The same receipt with no sent message in the table gets a rejected status.
            Assert.Equal("Avvist", Status(answer, out error, out originalId));
        }

        /// <summary>
        /// 10:00 on the day after the run, so an appointment at this time is always still ahead
        /// when the tests run.
        /// </summary>
        private static readonly DateTime Tomorrow = DateTime.Today.AddDays(1).AddHours(10);

        private void AddReminder(string id, string institution, double sendHours, DateTime appointment, bool sent)
        {
            AdapterData.Execute(_db, "INSERT INTO SMSSENDING (ID, INSTITUSJON, MOBILNR, SMS_TEKST, AVTALE_TIDSPUNKT, UTSENDING_TIDSPUNKT, SMS_SENDT) VALUES (@p0, @p1, '99999999', 'Time hos BUP %d% kl %t%', @p2, @p3, @p4)",
                id, institution, appointment, DateTime.Now.AddHours(sendHours), sent);
        }

        [Fact]
        public void DueSmsReminderIsListedSentAsAnSmsAndNotListedOnceAccepted()
        {
            AddReminder("1", "7", -1, Tomorrow, false);
            var adapter = new BupDataApplicationAdapter(_db, AdapterData.Provider, "7");

            Assert.Equal(new[] { "1" }, adapter.ListOutgoingMessages(null));
            MemoryStream xml;
            MessageType type;
            string conversationId, recipientId, recipientIdType, recipientName;
            adapter.GetOutgoingMessage("1", out xml, out type, out conversationId, out recipientId, out recipientIdType, out recipientName, null);
            // The outgoing XML is read back as a Fenrerel SMS to check the number and the text the
            // adapter built.
            var sms = (FenrerelSMS)FenrerelHandler.Create(xml, false, out bool discard).GetConvenienceClass();
            Assert.Equal("99999999", sms.ReceiverCellphone);
            // The placeholders are replaced by the appointment's short date and short time in the
            // current culture, so the expected text is built the same way.
            Assert.Equal("Time hos BUP " + Tomorrow.ToShortDateString() + " kl " + Tomorrow.ToShortTimeString(), sms.Message);

            // A rejected reminder stays listed, so it can be sent again. Only accepting it takes
            // it off the list.
            adapter.RejectOutgoingMessage("1", "no gateway", null);
            Assert.Equal(new[] { "1" }, adapter.ListOutgoingMessages(null));
            adapter.AcceptOutgoingMessage("1", null);
            Assert.Empty(adapter.ListOutgoingMessages(null));
        }

        [Fact]
        public void OnlyRemindersInTheirSendWindowOfSmsEnabledInstitutionsAreListed()
        {
            // Only reminder 1 qualifies. Reminder 2 is not due for an hour, 3 is already sent, 4
            // has an appointment an hour in the past, and 5 belongs to institution 8.
            AddReminder("1", "7", -1, Tomorrow, false);
            AddReminder("2", "7", 1, Tomorrow, false);
            AddReminder("3", "7", -1, Tomorrow, true);
            AddReminder("4", "7", -5, DateTime.Now.AddHours(-1), false);
            AddReminder("5", "8", -1, Tomorrow, false);

            // No institution is given to the adapter here, so reminder 5 is left out because of
            // what the database holds for institution 8, not because of an adapter filter.
            Assert.Equal(new[] { "1" }, new BupDataApplicationAdapter(_db, AdapterData.Provider, null).ListOutgoingMessages(null));
        }
    }
}
