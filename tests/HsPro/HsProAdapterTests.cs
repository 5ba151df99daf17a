/*
 * Runs HsProApplicationAdapter against a database created for each test from hspro5.sql through
 * AdapterData and dropped in Dispose, so every test starts from an empty schema. Each test seeds
 * rows with raw SQL and then calls either the adapter's outgoing API (list, get, accept, reject)
 * or SaveMessage for an incoming message. It then reads tables back with AdapterData.Rows and
 * compares whole rows, so an extra or missing column value fails the test. The static builders
 * create Epikrise and Sysvak messages in code. Sysvak wraps a response in a MsgHead that refers to
 * a seeded request, and passes it through serialization and auto-detection before it is saved,
 * just as an incoming message would be.
 */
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
        /// <summary>
        /// The receipt test seeds the sent message under this id and expects SaveMessage to update
        /// that row when apprec.xml arrives.
        /// </summary>
        private const string SentMessageId = "6f1c2d3e-0000-4000-8000-0000000000f1";
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets its own database here and
        /// Dispose drops it afterwards.
        /// </summary>
        private readonly string _db = AdapterData.CreateDatabase("hspro5", "hspro5.sql");

        public void Dispose()
        {
            AdapterData.DropDatabase(_db);
        }

        /// <summary>
        /// An ILog that discards everything, so the adapter can be called without producing output.
        /// </summary>
        internal class Log : ILog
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
            // Message rows in folder 5 are listed as outgoing and rows in folder 3 are not: out-1
            // is listed, sent-1 is not, and accepting out-1 later moves it to folder 3.
            AdapterData.Execute(_db, "INSERT INTO Message (MessageId, MessageType, Folder, MessageXml) VALUES ('out-1', 'K', 5, @p0)", Encoding.UTF8.GetBytes(AdapterData.Text("dialogmelding.xml")));
            AdapterData.Execute(_db, "INSERT INTO Message (MessageId, MessageType, Folder) VALUES ('sent-1', 'K', 3)");
            AdapterData.Execute(_db, "INSERT INTO Kontakt (NR, SMSMobil) VALUES (77, '91234567')");
            // Two SMS reminders: the first, due an hour ago for an appointment tomorrow, is
            // expected to be listed under its HostSmsId 77; the second, with a date already past
            // and spaces in the number, is expected to be left out.
            AdapterData.Execute(_db, "INSERT INTO HsKomSmsView (ScheduleID, Datoen, Sendes, MobilNr, HostSmsId, SMSTekst) VALUES (1, @p0, @p1, '91234567', 77, 'Time %t%')", DateTime.Now.AddDays(1), DateTime.Now.AddHours(-1));
            AdapterData.Execute(_db, "INSERT INTO HsKomSmsView (ScheduleID, Datoen, Sendes, MobilNr, HostSmsId, SMSTekst) VALUES (2, @p0, @p1, '912 34 567', 78, 'Time %t%')", DateTime.Now.AddDays(-1), DateTime.Now.AddDays(-2));
            var adapter = new HsProApplicationAdapter(_db, AdapterData.Provider);
            var log = new Log();

            // Messages are listed before reminders, and a reminder is identified by its HostSmsId,
            // not by its ScheduleID.
            Assert.Equal(new[] { "out-1", "77" }, adapter.ListOutgoingMessages(log));

            MemoryStream xml;
            MessageType type;
            string conversationId, recipientId, recipientIdType, recipientName;
            adapter.GetOutgoingMessage("out-1", out xml, out type, out conversationId, out recipientId, out recipientIdType, out recipientName, log);
            Assert.Equal(MessageType.Kith_2_2, type);
            Assert.Equal("out-1", conversationId);
            // For a stored message the stream carries the bytes seeded in MessageXml, and the
            // conversation id reported is the message id itself.
            Assert.Contains("6f1c2d3e-0000-4000-8000-000000000001", Encoding.UTF8.GetString(xml.ToArray()));
            adapter.GetOutgoingMessage("77", out xml, out type, out conversationId, out recipientId, out recipientIdType, out recipientName, log);
            Assert.Equal(MessageType.SMSLINK, type);
            // A reminder reports the recipient id "-1" and is returned as generated SMS XML with
            // the mobile number in a receiver element.
            Assert.Equal("-1", recipientId);
            Assert.Contains("<receiver>91234567</receiver>", Encoding.UTF8.GetString(xml.ToArray()));

            // After reminder 77 is rejected and then accepted, it is still listed at the end,
            // while its Kontakt row gains an SMSsent time.
            adapter.RejectOutgoingMessage("77", "no", log);
            adapter.AcceptOutgoingMessage("out-1", log);
            adapter.AcceptOutgoingMessage("77", log);

            // The expected row is folder 3 with a positive SentDate, so accepting a message both
            // moves and stamps it.
            Assert.Equal(new object[] { 3, true }, AdapterData.Rows(_db, "SELECT Folder, SentDate > 0 FROM Message WHERE MessageId = 'out-1'").Single());
            // Single shows that exactly one MessageLog row results from the reject and the two
            // accepts.
            Assert.Equal("Sendt i LINK", AdapterData.Rows(_db, "SELECT Tekst FROM MessageLog").Single()[0]);
            Assert.IsType<DateTime>(AdapterData.Rows(_db, "SELECT SMSsent FROM Kontakt").Single()[0]);
            Assert.Equal(new[] { "77" }, adapter.ListOutgoingMessages(log));
        }

        [Fact]
        public void IncomingReceiptUpdatesTheSentMessageAndItsClaims()
        {
            // The sent message is seeded in folder 3, and the HELFOMESSAGE row points to it
            // through the Message's generated Id with STATUS 0.
            AdapterData.Execute(_db, "INSERT INTO Message (MessageId, MessageType, Folder) VALUES (@p0, 'B', 3)", SentMessageId);
            AdapterData.Execute(_db, "INSERT INTO HELFOMESSAGE (STATUS, Message) SELECT 0, Id FROM Message");
            MemoryStream stream;
            var appRec = AdapterData.Parse(AdapterData.Text("apprec.xml"), out stream);

            // SaveMessage returns null for a receipt; the lab report test below expects a non-null
            // result.
            Assert.Null(new HsProApplicationAdapter(_db, AdapterData.Provider).SaveMessage("conversation-1", appRec, stream, new Log(), false));

            var row = AdapterData.Rows(_db, "SELECT AppRecStatus, Folder, ReceivedDate > 0, AppRecXml FROM Message").Single();
            // AppRecStatus becomes 2, the status also named in the MessageLog text; Folder stays 3
            // and ReceivedDate is set, and the receipt XML is stored in AppRecXml.
            Assert.Equal(new object[] { 2, 3, true }, row.Take(3).ToArray());
            Assert.Contains("6f1c2d3e-0000-4000-8000-0000000000a1", Encoding.UTF8.GetString((byte[])row[3]));
            Assert.Equal("Mottatt kvittering med status 2", AdapterData.Rows(_db, "SELECT Tekst FROM MessageLog").Single()[0]);
            // The linked HELFOMESSAGE row takes the same status 2 and a received date.
            Assert.Equal(new object[] { 2, true }, AdapterData.Rows(_db, "SELECT STATUS, RECEIVEDDATE IS NOT NULL FROM HELFOMESSAGE").Single());
        }

        [Fact]
        public void IncomingEpikriseIsSavedInTheInboxOfTheResponsibleEmployeeOfThePatientsOnlyJournal()
        {
            AdapterData.Execute(_db, "INSERT INTO Person (Fodt, Personnummer) VALUES (36163, '12356')");
            AdapterData.Execute(_db, "INSERT INTO Ansatt (Id) VALUES ('emp1')");
            // Instance 4 and the open Barn row (Avsluttet 0) share Sted 9, which the saved
            // message's RelatedInstans 4 is expected to reflect.
            AdapterData.Execute(_db, "INSERT INTO Instans (Id, Sted) VALUES (4, 9)");
            AdapterData.Execute(_db, "INSERT INTO Barn (RelatedPerson, Sted, Ansvarlig, Avsluttet) VALUES (1, 9, 'emp1', 0)");
            MemoryStream stream;
            var message = Epikrise(out stream);

            new HsProApplicationAdapter(_db, AdapterData.Provider).SaveMessage("conversation-1", message, stream, new Log(), false);

            // Folder 1, RelatedPerson 1, AnsattId emp1 and RelatedInstans 4 show that the message
            // lands in the inbox of the journal's Ansvarlig at the instance with the same Sted.
            Assert.Equal(new object[] { "6f1c2d3e-0000-4000-8000-0000000000e1", 1, 1, "emp1", 4 }, AdapterData.Rows(_db, "SELECT MessageId, Folder, RelatedPerson, AnsattId, RelatedInstans FROM Message").Single());
        }

        [Fact]
        public void IncomingEpikriseForAJournalWithNoResponsibleEmployeeGoesToTheLocationsOfficer()
        {
            AdapterData.Execute(_db, "INSERT INTO Person (Fodt, Personnummer) VALUES (36163, '12356')");
            AdapterData.Execute(_db, "INSERT INTO Instans (Id, Sted) VALUES (4, 9)");
            // The same seed without an Ansatt row or an Ansvarlig, which changes only the AnsattId
            // expected below.
            AdapterData.Execute(_db, "INSERT INTO Barn (RelatedPerson, Sted, Avsluttet) VALUES (1, 9, 0)");
            MemoryStream stream;
            var message = Epikrise(out stream);

            new HsProApplicationAdapter(_db, AdapterData.Provider).SaveMessage("conversation-1", message, stream, new Log(), false);

            // AnsattId comes back as DBNull while RelatedPerson and RelatedInstans are still
            // filled.
            Assert.Equal(new object[] { 1, DBNull.Value, 4 }, AdapterData.Rows(_db, "SELECT RelatedPerson, AnsattId, RelatedInstans FROM Message").Single());
        }

        /// <summary>An Epikrise about the patient 01010012356, as it came in, and its stream rewound.</summary>
        internal static IMessage Epikrise(out MemoryStream stream)
        {
            var epikrise = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.EpikriseHandler();
            epikrise.CreateEpikrise("6f1c2d3e-0000-4000-8000-0000000000e1");
            // The StepOut calls between the Add calls decide which element the next target is
            // added under, so their number and position matter as much as the order of the adds.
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
            // Serializing and auto-detecting again gives the same IMessage and stream pair that a
            // received message would bring.
            MessageSerializer.SerializeMessage(epikrise, out stream);
            // Rewound so that deserialization reads from the start, and again afterwards so that
            // SaveMessage also receives the whole stream.
            stream.Position = 0;
            var message = MessageSerializer.DeserializeMessageAutoDetect(stream, false);
            stream.Position = 0;
            return message;
        }

        [Fact]
        public void IncomingLabsvarIsSavedInTheInboxOfTheResponsibleEmployeeAtTheAddressedLocation()
        {
            AdapterData.Execute(_db, "INSERT INTO Person (Fodt, Personnummer) VALUES (36163, '12356')");
            AdapterData.Execute(_db, "INSERT INTO Ansatt (Id) VALUES ('emp1')");
            AdapterData.Execute(_db, "INSERT INTO Instans (Id, Sted) VALUES (4, 9)");
            // HsKomConfig links instance 4 to an HER id; with this row present, the lab report is
            // saved with RelatedInstans 4.
            AdapterData.Execute(_db, "INSERT INTO HsKomConfig (RelatedInstans, HcpType, HcpId) VALUES (4, 'HER', '333')");
            AdapterData.Execute(_db, "INSERT INTO Barn (RelatedPerson, Sted, Ansvarlig, Avsluttet) VALUES (1, 9, 'emp1', 0)");
            MemoryStream stream;
            var labsvar = AdapterData.Parse(AdapterData.Text("labsvar.xml"), out stream);

            Assert.NotNull(new HsProApplicationAdapter(_db, AdapterData.Provider).SaveMessage("conversation-1", labsvar, stream, new Log(), false));

            // Unlike the Epikrise checks, this row also expects RelatedBarn 1 and the subject text
            // set by the adapter.
            Assert.Equal(new object[] { "6f1c2d3e-0000-4000-8000-0000000000b1", "Mottatt svarrapport", 1, 1, "emp1", 4, 1 }, AdapterData.Rows(_db, "SELECT MessageId, Subject, Folder, RelatedPerson, AnsattId, RelatedInstans, RelatedBarn FROM Message").Single());
        }

        [Fact]
        public void SysvakKodeverkResponseStoresItsVaccinesAgainstTheRequestAndMarksTheRequestSent()
        {
            AdapterData.Execute(_db, "INSERT INTO Message (MessageId, MessageType, Folder) VALUES ('req-1', 'U', 5)");
            // The request row refers to Message 1, so the test expects the first Message inserted
            // into the empty table to receive Id 1.
            AdapterData.Execute(_db, "INSERT INTO SVKREKVKODEVERK (KODEVERK, Message) VALUES (1, 1)");

            // req-1 is passed as both reference ids of the MsgHead that wraps the response.
            Sysvak(_db, KodeverkResponse(), "req-1");

            // The vaccine row is keyed by KODEVERKSLNO 1, the request row, and holds a description
            // for MMR even though the response carried only the code and another code.
            Assert.Equal(new object[] { "MMR", "Meslinger, kusma og røde hunder" }, AdapterData.Rows(_db, "SELECT VACCINECODE, VACCINEDESCRIPTION FROM KODEVERKVACCINERESPONSE WHERE KODEVERKSLNO = 1").Single());
            Assert.Equal(new object[] { 3, true }, AdapterData.Rows(_db, "SELECT Folder, SentDate > 0 FROM Message WHERE MessageId = 'req-1'").Single());
            // Single shows that exactly one request row received a SVARDATO.
            Assert.Single(AdapterData.Rows(_db, "SELECT Nr FROM SVKREKVKODEVERK WHERE SVARDATO > 0"));
        }

        /// <summary>A Kodeverk response that lists the vaccine MMR.</summary>
        internal static IMessage KodeverkResponse()
        {
            var response = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.SysvakKodeverkResponseHandler();
            response.TargetKodeverkResponse();
            response.AddBehandlingsresultatTarget(false, false, false);
            response.AddVaksine("MMR", "9501");
            return response;
        }

        [Fact]
        public void RejectedSysvakHendelseMarksTheTaskAndTellsTheEmployeeWhy()
        {
            AdapterData.Execute(_db, "INSERT INTO Message (MessageId, MessageType, Folder) VALUES ('req-1', 'U', 5)");
            AdapterData.Execute(_db, "INSERT INTO Person (Fornavn, Etternavn) VALUES ('Ola', 'Nordmann')");
            AdapterData.Execute(_db, "INSERT INTO Barn (RelatedPerson) VALUES (1)");
            AdapterData.Execute(_db, "INSERT INTO Kontakt (RelatedBarn) VALUES (1)");
            // The task links Message 1 to contact 1, whose Barn 1 refers to Person 1; that chain
            // supplies the name expected in the mail text.
            AdapterData.Execute(_db, "INSERT INTO Oppgave (Message, SYSVAK, ANSATT, RelatedKontakt) VALUES (1, 1, 'emp1', 1)");

            Sysvak(_db, HendelseResponse(), "req-1");

            // The task's SYSVAK value goes from 1 to 2, and Convert.ToInt32 accepts whichever
            // integer type the column returns.
            Assert.Equal(2, Convert.ToInt32(AdapterData.Rows(_db, "SELECT SYSVAK FROM Oppgave").Single()[0]));
            // Only the second validation message's text reaches Mail, and the mail text puts the
            // person's full name before it.
            Assert.Equal(new object[] { "emp1", "Ola Nordmann, Ukjent vaksine" }, AdapterData.Rows(_db, "SELECT MOTTAKER, TEKST FROM Mail").Single());
            // The two error tables each hold one row with the reason prefixed by a character that
            // the mail text lacks; the row is keyed by activity and task number 1.
            Assert.Equal(new object[] { 1, "¿Ukjent vaksine" }, AdapterData.Rows(_db, "SELECT ACTIVITYNR, ERRORMESSAGE FROM SYSVAKERRORLOG").Single());
            Assert.Equal(new object[] { 1, "¿Ukjent vaksine" }, AdapterData.Rows(_db, "SELECT OPPNR, FEILMELDING FROM SVKAVVISTVAKSINE").Single());
        }

        /// <summary>A rejection of a vaccination event, with one ignored and one real reason.</summary>
        internal static IMessage HendelseResponse()
        {
            var response = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.HendelseResponse.SysvakHendelseResponseHandler();
            response.TargetHendelseResponse();
            response.AddBehandlingsresultatTarget(true, false, false);
            response.AddValideringsmelding("A104", "Ignorert", "Feil", null);
            response.AddValideringsmelding("A200", "Ukjent vaksine", "Feil", "Vaksine");
            return response;
        }

        [Fact]
        public void SysvakSokResponseStoresThePersonsFoundWithTheirVaccinesAndMailsTheEmployeeWhoSearched()
        {
            AdapterData.Execute(_db, "INSERT INTO Message (MessageId, MessageType, Folder) VALUES ('req-1', 'U', 3)");
            // The search row names emp1 as REGANSATT and has GIMELDINGOMSVAR 1, and the
            // stored-response check expects a mail to emp1.
            AdapterData.Execute(_db, "INSERT INTO SVKPERSONSOK (Message, REGANSATT, GIMELDINGOMSVAR, PERFDT, PERENAVN) VALUES (1, 'emp1', 1, 0, 'Nordmann')");

            Sysvak(_db, SokResponse(), "req-1");

            // The request row receives AppRecStatus 1 even though it already sat in folder 3.
            Assert.Equal(1, AdapterData.Rows(_db, "SELECT AppRecStatus FROM Message WHERE MessageId = 'req-1'").Single()[0]);
            // The names are passed separately because the response sends them in upper case, while
            // the stored row is expected to hold the mixed-case forms given here.
            SokResponseIsStored(_db, "Ola", "Nordmann");
        }

        /// <summary>One person found, with an address and one vaccination.</summary>
        internal static IMessage SokResponse()
        {
            var response = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokResponse.SysvakSokResponseHandler();
            response.TargetSokResponse();
            response.AddBehandlingsresultatTarget(false, false, false);
            response.AddVaksinandTarget("01010012356", "FNR", "8116", new DateTime(2000, 1, 1), "1", "OLA", null, "NORDMANN", "Bosatt", "1");
            response.AddAdresseTarget("3", new DateTime(2010, 1, 1));
            response.AddBostedsomrade("03", "Oslo", "0301", "Oslo", null, null, "0150", "Oslo");
            response.StepOut();
            response.AddVaksinasjon("Registrering", new DateTime(2001, 1, 1), new DateTime(2001, 1, 2), "MMR", "9501", null, null, null, true, null, null, null, null, null);
            return response;
        }

        /// <summary>The search row of SokResponse's request is answered, its hit and vaccination stored and its employee told.</summary>
        internal static void SokResponseIsStored(string db, string fornavn, string etternavn)
        {
            // The single search row is marked with SUKSESSKODE 0 and a SVARDATO.
            Assert.Equal(new object[] { 0, true }, AdapterData.Rows(db, "SELECT SUKSESSKODE, SVARDATO > 0 FROM SVKPERSONSOK").Single());
            // PERPNR holds the last five digits of the FNR, "12356", and the municipality and
            // postal codes are stored as integers, so "0301" becomes 301 and "0150" becomes 150.
            Assert.Equal(new object[] { 1, "12356", fornavn, etternavn, 301, 150 }, AdapterData.Rows(db, "SELECT SVKPERSONSOKNR, PERPNR, PERFNAVN, PERENAVN, PERKOMMUNENR, PERPOSTNR FROM SVKPERSONSOKSVAR").Single());
            // Only the vaccination with OPPHENDELSESTYPE 1 is selected, and it links to hit 1.
            Assert.Equal(new object[] { 1, "MMR" }, AdapterData.Rows(db, "SELECT SVKPERSONSOKSVARNR, OPPVAKSINEKODE FROM SVKPERSONSOKSVARVAKSINER WHERE OPPHENDELSESTYPE = 1").Single());
            // Checks only the surname line of the mail, whose labels are padded to line up.
            Assert.Contains("Etternavn:    Nordmann", (string)AdapterData.Rows(db, "SELECT TEKST FROM Mail WHERE MOTTAKER = 'emp1'").Single()[0]);
        }

        /// <summary>Saves a Sysvak response wrapped in a MsgHead that refers to the request with requestId.</summary>
        internal static void Sysvak(string db, IMessage response, string requestId)
        {
            MemoryStream payload, stream;
            // The response is serialized first so that its stream can become the MsgHead payload
            // that refers to it.
            MessageSerializer.SerializeMessage(response, out payload);
            var msgHead = new MsgHeadHandler();
            // A fixed message id, a message type text of EPIKRISE whatever the response is, and
            // requestId in both reference positions.
            msgHead.AddMsgInfoWithMsgIdTarget("6f1c2d3e-0000-4000-8000-0000000000d1", DateTime.Now, "EPIKRISE", null, null, null, requestId, requestId);
            msgHead.AddDocumentTarget(null, null, null, null, null, null, null, null, null);
            msgHead.AddRefDocTarget(null, null, null, "text/xml", null, null, null);
            msgHead.AddPayload(payload);
            MessageSerializer.SerializeMessage(msgHead, out stream);
            // Rewound before auto-detection and again before saving, as in Epikrise, so both read
            // from the start.
            stream.Position = 0;
            var message = MessageSerializer.DeserializeMessageAutoDetect(stream, false);
            stream.Position = 0;
            // A new adapter on the db argument, because this static helper has no test instance
            // and so no database field.
            new HsProApplicationAdapter(db, AdapterData.Provider).SaveMessage("conversation-1", message, stream, new Log(), false);
        }
    }
}
