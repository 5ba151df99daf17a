/*
 * Tests HsProApplicationAdapter on a database built for each test. xUnit creates a new class
 * instance for every test, so the field initializer makes a fresh database and Dispose drops it.
 * Incoming messages are parsed from embedded resources and handed to SaveMessage. The Sysvak
 * responses go through helpers in HsProAdapterTests. The outgoing SMS test calls
 * ListOutgoingMessages, then GetOutgoingMessage, then AcceptOutgoingMessage. Every result is
 * checked by reading rows back from the tables.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Tests.Adapters;
using Xunit;

namespace Tests.HsPro
{
    /// <summary>
    /// HsProApplicationAdapter on an HsPro 4 database (Data/hspro4.sql), where it hands each job to
    /// HsProApplicationAdapterOld, as it does when a failure names APPRECSTATUS.
    /// </summary>
    public class HsPro4AdapterTests : IDisposable
    {
        /// <summary>
        /// CreateDatabase adds the process id to the name, and the returned connection string names
        /// that database.
        /// </summary>
        private readonly string _db = AdapterData.CreateDatabase("hspro4", "hspro4.sql");

        public void Dispose()
        {
            AdapterData.DropDatabase(_db);
        }

        [Fact]
        public void OnAnHsPro4DatabaseTheOldAdapterListsFetchesAndMarksSentTheSmsReminders()
        {
            AdapterData.Execute(_db, "INSERT INTO Kontakt (NR) VALUES (77)");
            // HostSmsId 77 links the SMS row to the contact row above. Sendes is an hour in the
            // past and Datoen a day ahead, and with these values the row is listed.
            AdapterData.Execute(_db, "INSERT INTO HsKomSmsView (ScheduleID, Datoen, Sendes, MobilNr, HostSmsId, SMSTekst, Dato, FraKlokka) VALUES (1, @p0, @p1, '91234567', 77, 'Time', 0, 0)", DateTime.Now.AddDays(1), DateTime.Now.AddHours(-1));
            var adapter = new HsProApplicationAdapter(_db, AdapterData.Provider);
            var log = new HsProAdapterTests.Log();

            // The id comes back as a string, and later calls use it to fetch and accept the
            // message.
            Assert.Equal(new[] { "77" }, adapter.ListOutgoingMessages(log));

            MemoryStream xml;
            MessageType type;
            string conversationId, recipientId, recipientIdType, recipientName;
            // Of the out parameters, only the type and the XML are checked.
            adapter.GetOutgoingMessage("77", out xml, out type, out conversationId, out recipientId, out recipientIdType, out recipientName, log);
            Assert.Equal(MessageType.SMSLINK, type);
            Assert.Contains("<receiver>91234567</receiver>", Encoding.UTF8.GetString(xml.ToArray()));
            adapter.AcceptOutgoingMessage("77", log);
            // After AcceptOutgoingMessage, SMSsent holds a timestamp instead of DBNull.
            Assert.IsType<DateTime>(AdapterData.Rows(_db, "SELECT SMSsent FROM Kontakt").Single()[0]);
        }

        [Theory]
        [InlineData("2004-11-21")]
        [InlineData("2012-02-15")]
        public void IncomingReceiptUpdatesTheRequestAndItsOpenClaimsAndMailsTheirOwner(string appRecVersion)
        {
            AdapterData.Execute(_db, "INSERT INTO Person (Etternavn) VALUES ('Nordmann')");
            AdapterData.Execute(_db, "INSERT INTO INTERFACEMAPPING (MSGID, REQUESTSLNO, STATUS) VALUES ('6f1c2d3e-0000-4000-8000-0000000000f1', 1, 1)");
            AdapterData.Execute(_db, "INSERT INTO HELFOMESSAGE (PERSONNR, STATUS, RAISEDBYEMPLOYEE) VALUES (1, 1, 'emp1')");
            MemoryStream stream;
            var appRec = AdapterData.Parse(AdapterData.Text("apprec.xml").Replace("2004-11-21", appRecVersion), out stream);

            // SaveMessage returns null for a receipt.
            Assert.Null(new HsProApplicationAdapter(_db, AdapterData.Provider).SaveMessage("conversation-1", appRec, stream, new HsProAdapterTests.Log(), false));

            // The request and the claim both go from status 1 to 3, and each gets a date.
            Assert.Equal(new object[] { 3, true }, AdapterData.Rows(_db, "SELECT STATUS, RESPONSEDATE IS NOT NULL FROM INTERFACEMAPPING").Single());
            Assert.Equal(new object[] { 3, true }, AdapterData.Rows(_db, "SELECT STATUS, RECEIVEDDATE IS NOT NULL FROM HELFOMESSAGE").Single());
            // The mail text is fixed words followed directly by the surname and then "-": for the
            // surname in this test, that gives "...forNordmann-".
            Assert.Equal(new object[] { "emp1", "Helfo Advarsel / Info detaljer forNordmann-" }, AdapterData.Rows(_db, "SELECT MOTTAKER, TEKST FROM Mail").Single());
        }

        [Fact]
        public void IncomingEpikriseIsSavedWithTheStepsThatChoseItsRecipient()
        {
            Journal();
            MemoryStream stream;
            var message = HsProAdapterTests.Epikrise(out stream);

            // PolledAdapter is needed here, and SaveMessage's return value is not checked.
            PolledAdapter().SaveMessage("conversation-1", message, stream, new HsProAdapterTests.Log(), false);

            // The employee, person and instance all come from the open journal that Journal()
            // inserts.
            Assert.Equal(new object[] { "6f1c2d3e-0000-4000-8000-0000000000e1", 1, 1, "emp1", 4 }, AdapterData.Rows(_db, "SELECT MessageId, Folder, RelatedPerson, AnsattId, RelatedInstans FROM Message").Single());
            Assert.Contains("Meldingen sendt til behandler med id: [emp1]", AdapterData.Rows(_db, "SELECT Tekst FROM MessageLog WHERE RelatedMessage = 1").Select(row => row[0]));
        }

        [Fact]
        public void IncomingLabsvarIsSavedForTheResponsibleEmployeeAtTheAddressedLocation()
        {
            Journal();
            // Links instance 4 to HER-id 333. The lab reply is saved with instance 4, and the
            // journal gives it person 1 and RelatedBarn 1.
            AdapterData.Execute(_db, "INSERT INTO HsKomConfig (RelatedInstans, HcpType, HcpId) VALUES (4, 'HER', '333')");
            MemoryStream stream;
            var labsvar = AdapterData.Parse(AdapterData.Text("labsvar.xml"), out stream);

            // For a lab reply, SaveMessage returns a value, unlike for the receipt.
            Assert.NotNull(PolledAdapter().SaveMessage("conversation-1", labsvar, stream, new HsProAdapterTests.Log(), false));

            Assert.Equal(new object[] { "Mottatt svarrapport", 1, "emp1", 4, 1 }, AdapterData.Rows(_db, "SELECT Subject, RelatedPerson, AnsattId, RelatedInstans, RelatedBarn FROM Message").Single());
        }

        /// <summary>
        /// The adapter as the server's first poll of the outbox leaves it: handing every job to the
        /// HsPro 4 adapter. An Epikrise or Labsvar on a new adapter fails on HsPro 5's Person columns
        /// before any APPRECSTATUS error.
        /// </summary>
        private HsProApplicationAdapter PolledAdapter()
        {
            var adapter = new HsProApplicationAdapter(_db, AdapterData.Provider);
            // The list it returns is discarded; only the call's effect on the adapter matters.
            adapter.ListOutgoingMessages(new HsProAdapterTests.Log());
            return adapter;
        }

        /// <summary>The patient 01010012356 with one open journal, at the location of instance 4, whose responsible employee is emp1.</summary>
        private void Journal()
        {
            AdapterData.Execute(_db, "INSERT INTO Person (Fodt, Personnummer) VALUES (36163, '12356')");
            AdapterData.Execute(_db, "INSERT INTO Ansatt (Id) VALUES ('emp1')");
            AdapterData.Execute(_db, "INSERT INTO Instans (Id, Sted) VALUES (4, 9)");
            // The journal's Sted 9 matches instance 4's Sted, and it names emp1 as the responsible
            // employee.
            AdapterData.Execute(_db, "INSERT INTO Barn (RelatedPerson, Sted, Ansvarlig, Avsluttet) VALUES (1, 9, 'emp1', 0)");
        }

        [Fact]
        public void SysvakKodeverkResponseStoresItsVaccinesAgainstTheRequest()
        {
            AdapterData.Execute(_db, "INSERT INTO INTERFACEMAPPING (MSGID, REQUESTSLNO, STATUS) VALUES ('req-1', 1, 1)");
            AdapterData.Execute(_db, "INSERT INTO SVKREKVKODEVERK (KODEVERK) VALUES (1)");

            // The helper saves the response against the request id "req-1", which matches
            // INTERFACEMAPPING.MSGID.
            HsProAdapterTests.Sysvak(_db, HsProAdapterTests.KodeverkResponse(), "req-1");

            Assert.Equal("MMR", AdapterData.Rows(_db, "SELECT VACCINECODE FROM KODEVERKVACCINERESPONSE WHERE KODEVERKSLNO = 1").Single()[0]);
            // The request goes from status 1 to 2, and its coding-scheme request row gets an
            // answer date.
            Assert.Equal(new object[] { 2, true }, AdapterData.Rows(_db, "SELECT STATUS, RESPONSEDATE IS NOT NULL FROM INTERFACEMAPPING").Single());
            Assert.Single(AdapterData.Rows(_db, "SELECT Nr FROM SVKREKVKODEVERK WHERE SVARDATO > 0"));
        }

        [Fact]
        public void SysvakSokResponseStoresThePersonsFoundWithTheirVaccinesAndMailsTheEmployeeWhoSearched()
        {
            AdapterData.Execute(_db, "INSERT INTO INTERFACEMAPPING (MSGID, REQUESTSLNO, STATUS) VALUES ('req-1', 1, 1)");
            AdapterData.Execute(_db, "INSERT INTO SVKPERSONSOK (REGANSATT, GIMELDINGOMSVAR, PERFDT, PERENAVN) VALUES ('emp1', 1, 0, 'Nordmann')");

            // The search row names the employee who searched, and the shared checker reads the
            // stored persons and the mail.
            HsProAdapterTests.Sysvak(_db, HsProAdapterTests.SokResponse(), "req-1");

            HsProAdapterTests.SokResponseIsStored(_db, "OLA", "NORDMANN");
        }

        [Fact]
        public void SysvakSokResponseThatCannotBeStoredFailsAndLeavesTheRequestUnanswered()
        {
            AdapterData.Execute(_db, "INSERT INTO INTERFACEMAPPING (MSGID, REQUESTSLNO, STATUS) VALUES ('req-1', 1, 1)");
            AdapterData.Execute(_db, "INSERT INTO SVKPERSONSOK (REGANSATT, GIMELDINGOMSVAR, PERFDT, PERENAVN) VALUES ('emp1', 1, 0, 'Nordmann')");
            // The handler is only targeted and gets no content, and storing it throws.
            var response = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokResponse.SysvakSokResponseHandler();
            response.TargetSokResponse();

            Assert.ThrowsAny<Exception>(() => HsProAdapterTests.Sysvak(_db, response, "req-1"));

            // After the failure, the request still has status 1 and no mail exists, so nothing of
            // the response was kept.
            Assert.Equal(1, AdapterData.Rows(_db, "SELECT STATUS FROM INTERFACEMAPPING").Single()[0]);
            Assert.Empty(AdapterData.Rows(_db, "SELECT TEKST FROM Mail"));
        }

        [Fact]
        public void RejectedSysvakHendelseMarksTheTaskAndTellsTheEmployeeWhy()
        {
            AdapterData.Execute(_db, "INSERT INTO INTERFACEMAPPING (MSGID, REQUESTSLNO, STATUS) VALUES ('req-1', 1, 1)");
            AdapterData.Execute(_db, "INSERT INTO Person (Fornavn, Etternavn) VALUES ('Ola', 'Nordmann')");
            AdapterData.Execute(_db, "INSERT INTO Barn (RelatedPerson) VALUES (1)");
            AdapterData.Execute(_db, "INSERT INTO Kontakt (RelatedBarn) VALUES (1)");
            // The Person, Barn, Kontakt and Oppgave rows chain together, which links the task to
            // the person's first name used in the mail.
            AdapterData.Execute(_db, "INSERT INTO Oppgave (SYSVAK, ANSATT, RelatedKontakt) VALUES (1, 'emp1', 1)");

            HsProAdapterTests.Sysvak(_db, HsProAdapterTests.HendelseResponse(), "req-1");

            // The task's SYSVAK goes from 1 to 2.
            Assert.Equal(2, Convert.ToInt32(AdapterData.Rows(_db, "SELECT SYSVAK FROM Oppgave").Single()[0]));
            Assert.Equal(2, AdapterData.Rows(_db, "SELECT STATUS FROM INTERFACEMAPPING").Single()[0]);
            Assert.Equal(new object[] { "emp1", "Ola,Ignorert,Ukjent vaksine" }, AdapterData.Rows(_db, "SELECT MOTTAKER, TEKST FROM Mail").Single());
            // The reason is stored as status and text, each preceded by "¿", while the mail joins
            // the first name, status and text with commas.
            Assert.Equal(new object[] { 1, "¿Ignorert¿Ukjent vaksine" }, AdapterData.Rows(_db, "SELECT OPPNR, FEILMELDING FROM SVKAVVISTVAKSINE").Single());
        }
    }
}
