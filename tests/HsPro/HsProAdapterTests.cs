using System;
using System.IO;
using System.Linq;
using System.Text;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead;
using Tests.Adapters;
using Xunit;

namespace Tests.HsPro
{
    /// <summary>
    /// HsProApplicationAdapter on an HsPro 5 database of its own on the SQL Server stand-in (Data/hspro5.sql),
    /// through NHibernate's SQL Server dialect.
    /// </summary>
    public class HsProAdapterTests : IDisposable
    {
        private const string SentMessageId = "6f1c2d3e-0000-4000-8000-0000000000f1";
        private readonly string _db = AdapterData.CreateDatabase("hspro5", "hspro5.sql");

        public void Dispose()
        {
            AdapterData.DropDatabase(_db);
        }

        private class Log : ILog
        {
            public void Info(string message) { }
            public void Warn(string message) { }
            public void Error(string message) { }
            public void Error(string message, Exception exception) { }
            public void Debug(string message) { }
        }

        [Fact]
        public void OutboxMessagesAndDueSmsRemindersAreListedFetchedAndMarkedSent()
        {
            AdapterData.Execute(_db, "INSERT INTO Message (MessageId, MessageType, Folder, MessageXml) VALUES ('out-1', 'K', 5, @p0)", Encoding.UTF8.GetBytes(AdapterData.Text("dialogmelding.xml")));
            AdapterData.Execute(_db, "INSERT INTO Message (MessageId, MessageType, Folder) VALUES ('sent-1', 'K', 3)");
            AdapterData.Execute(_db, "INSERT INTO Kontakt (NR, SMSMobil) VALUES (77, '91234567')");
            AdapterData.Execute(_db, "INSERT INTO HsKomSmsView (ScheduleID, Datoen, Sendes, MobilNr, HostSmsId, SMSTekst) VALUES (1, @p0, @p1, '91234567', 77, 'Time %t%')", DateTime.Now.AddDays(1), DateTime.Now.AddHours(-1));
            AdapterData.Execute(_db, "INSERT INTO HsKomSmsView (ScheduleID, Datoen, Sendes, MobilNr, HostSmsId, SMSTekst) VALUES (2, @p0, @p1, '912 34 567', 78, 'Time %t%')", DateTime.Now.AddDays(-1), DateTime.Now.AddDays(-2));
            var adapter = new HsProApplicationAdapter(_db, AdapterData.Provider);
            var log = new Log();

            Assert.Equal(new[] { "out-1", "77" }, adapter.ListOutgoingMessages(log));

            MemoryStream xml;
            MessageType type;
            string conversationId, recipientId, recipientIdType, recipientName;
            adapter.GetOutgoingMessage("out-1", out xml, out type, out conversationId, out recipientId, out recipientIdType, out recipientName, log);
            Assert.Equal(MessageType.Kith_2_2, type);
            Assert.Equal("out-1", conversationId);
            Assert.Contains("6f1c2d3e-0000-4000-8000-000000000001", Encoding.UTF8.GetString(xml.ToArray()));
            adapter.GetOutgoingMessage("77", out xml, out type, out conversationId, out recipientId, out recipientIdType, out recipientName, log);
            Assert.Equal(MessageType.SMSLINK, type);
            Assert.Equal("-1", recipientId);
            Assert.Contains("<receiver>91234567</receiver>", Encoding.UTF8.GetString(xml.ToArray()));

            adapter.RejectOutgoingMessage("77", "no", log);
            adapter.AcceptOutgoingMessage("out-1", log);
            adapter.AcceptOutgoingMessage("77", log);

            Assert.Equal(new object[] { 3, true }, AdapterData.Rows(_db, "SELECT Folder, SentDate > 0 FROM Message WHERE MessageId = 'out-1'").Single());
            Assert.Equal("Sendt i LINK", AdapterData.Rows(_db, "SELECT Tekst FROM MessageLog").Single()[0]);
            Assert.IsType<DateTime>(AdapterData.Rows(_db, "SELECT SMSsent FROM Kontakt").Single()[0]);
            Assert.Equal(new[] { "77" }, adapter.ListOutgoingMessages(log));
        }

        [Fact]
        public void IncomingReceiptUpdatesTheSentMessageAndItsClaims()
        {
            AdapterData.Execute(_db, "INSERT INTO Message (MessageId, MessageType, Folder) VALUES (@p0, 'B', 3)", SentMessageId);
            AdapterData.Execute(_db, "INSERT INTO HELFOMESSAGE (STATUS, Message) SELECT 0, Id FROM Message");
            MemoryStream stream;
            var appRec = AdapterData.Parse(AdapterData.Text("apprec.xml"), out stream);

            Assert.Null(new HsProApplicationAdapter(_db, AdapterData.Provider).SaveMessage("conversation-1", appRec, stream, new Log(), false));

            var row = AdapterData.Rows(_db, "SELECT AppRecStatus, Folder, ReceivedDate > 0, AppRecXml FROM Message").Single();
            Assert.Equal(new object[] { 2, 3, true }, row.Take(3).ToArray());
            Assert.Contains("6f1c2d3e-0000-4000-8000-0000000000a1", Encoding.UTF8.GetString((byte[])row[3]));
            Assert.Equal("Mottatt kvittering med status 2", AdapterData.Rows(_db, "SELECT Tekst FROM MessageLog").Single()[0]);
            Assert.Equal(new object[] { 2, true }, AdapterData.Rows(_db, "SELECT STATUS, RECEIVEDDATE IS NOT NULL FROM HELFOMESSAGE").Single());
        }

        [Fact]
        public void IncomingEpikriseIsSavedInTheInboxOfTheResponsibleEmployeeOfThePatientsOnlyJournal()
        {
            AdapterData.Execute(_db, "INSERT INTO Person (Fodt, Personnummer) VALUES (36163, '12356')");
            AdapterData.Execute(_db, "INSERT INTO Ansatt (Id) VALUES ('emp1')");
            AdapterData.Execute(_db, "INSERT INTO Instans (Id, Sted) VALUES (4, 9)");
            AdapterData.Execute(_db, "INSERT INTO Barn (RelatedPerson, Sted, Ansvarlig, Avsluttet) VALUES (1, 9, 'emp1', 0)");
            var epikrise = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.EpikriseHandler();
            epikrise.CreateEpikrise("6f1c2d3e-0000-4000-8000-0000000000e1");
            epikrise.AddServRprtTarget("KK", DateTime.Now, null, "2", null, null, null, null);
            epikrise.AddPatientTarget(null, null, null, "Nordmann Ola", null, null, "01010012356", "FNR");
            epikrise.StepOut();
            epikrise.AddServProviderTarget(null);
            epikrise.AddHCPTarget(null, null, null);
            epikrise.AddInstTarget("Sykehuset", null, null, null);
            epikrise.StepOut();
            epikrise.StepOut();
            epikrise.StepOut();
            epikrise.AddRequesterTarget(null);
            epikrise.AddHCPTarget(null, null, null);
            epikrise.AddInstTarget("Helsestasjonen", null, null, null);
            MemoryStream stream;
            MessageSerializer.SerializeMessage(epikrise, out stream);
            stream.Position = 0;
            var message = MessageSerializer.DeserializeMessageAutoDetect(stream, false);
            stream.Position = 0;

            new HsProApplicationAdapter(_db, AdapterData.Provider).SaveMessage("conversation-1", message, stream, new Log(), false);

            Assert.Equal(new object[] { "6f1c2d3e-0000-4000-8000-0000000000e1", 1, 1, "emp1", 4 }, AdapterData.Rows(_db, "SELECT MessageId, Folder, RelatedPerson, AnsattId, RelatedInstans FROM Message").Single());
        }

        [Fact]
        public void SysvakKodeverkResponseStoresItsVaccinesAgainstTheRequestAndMarksTheRequestSent()
        {
            AdapterData.Execute(_db, "INSERT INTO Message (MessageId, MessageType, Folder) VALUES ('req-1', 'U', 5)");
            AdapterData.Execute(_db, "INSERT INTO SVKREKVKODEVERK (KODEVERK, Message) VALUES (1, 1)");
            var response = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.SysvakKodeverkResponseHandler();
            response.TargetKodeverkResponse();
            response.AddBehandlingsresultatTarget(false, false, false);
            response.AddVaksine("MMR", "9501");

            Sysvak(response, "req-1");

            Assert.Equal(new object[] { "MMR", "Meslinger, kusma og røde hunder" }, AdapterData.Rows(_db, "SELECT VACCINECODE, VACCINEDESCRIPTION FROM KODEVERKVACCINERESPONSE WHERE KODEVERKSLNO = 1").Single());
            Assert.Equal(new object[] { 3, true }, AdapterData.Rows(_db, "SELECT Folder, SentDate > 0 FROM Message WHERE MessageId = 'req-1'").Single());
            Assert.Single(AdapterData.Rows(_db, "SELECT Nr FROM SVKREKVKODEVERK WHERE SVARDATO > 0"));
        }

        /// <summary>Saves a Sysvak response wrapped in a MsgHead that refers to the request with requestId.</summary>
        private void Sysvak(IMessage response, string requestId)
        {
            MemoryStream payload, stream;
            MessageSerializer.SerializeMessage(response, out payload);
            var msgHead = new MsgHeadHandler();
            msgHead.AddMsgInfoWithMsgIdTarget("6f1c2d3e-0000-4000-8000-0000000000d1", DateTime.Now, "EPIKRISE", null, null, null, requestId, requestId);
            msgHead.AddDocumentTarget(null, null, null, null, null, null, null, null, null);
            msgHead.AddRefDocTarget(null, null, null, "text/xml", null, null, null);
            msgHead.AddPayload(payload);
            MessageSerializer.SerializeMessage(msgHead, out stream);
            stream.Position = 0;
            var message = MessageSerializer.DeserializeMessageAutoDetect(stream, false);
            stream.Position = 0;
            new HsProApplicationAdapter(_db, AdapterData.Provider).SaveMessage("conversation-1", message, stream, new Log(), false);
        }

        [Fact]
        public void OnAnHsPro4DatabaseTheOldAdapterListsFetchesAndMarksSentTheSmsReminders()
        {
            string db = AdapterData.CreateDatabase("hspro4", "hspro4.sql");
            try
            {
                AdapterData.Execute(db, "INSERT INTO Kontakt (NR) VALUES (77)");
                AdapterData.Execute(db, "INSERT INTO HsKomSmsView (ScheduleID, Datoen, Sendes, MobilNr, HostSmsId, SMSTekst, Dato, FraKlokka) VALUES (1, @p0, @p1, '91234567', 77, 'Time', 0, 0)", DateTime.Now.AddDays(1), DateTime.Now.AddHours(-1));
                var adapter = new HsProApplicationAdapter(db, AdapterData.Provider);
                var log = new Log();

                Assert.Equal(new[] { "77" }, adapter.ListOutgoingMessages(log));

                MemoryStream xml;
                MessageType type;
                string conversationId, recipientId, recipientIdType, recipientName;
                adapter.GetOutgoingMessage("77", out xml, out type, out conversationId, out recipientId, out recipientIdType, out recipientName, log);
                Assert.Equal(MessageType.SMSLINK, type);
                Assert.Contains("<receiver>91234567</receiver>", Encoding.UTF8.GetString(xml.ToArray()));
                adapter.AcceptOutgoingMessage("77", log);
                Assert.IsType<DateTime>(AdapterData.Rows(db, "SELECT SMSsent FROM Kontakt").Single()[0]);
            }
            finally
            {
                AdapterData.DropDatabase(db);
            }
        }
    }
}
