/*
 * Covers the message library through round trips: each message is built with its family's handler,
 * serialized, read back through MessageSerializer's type detection, and its type, payload,
 * signature, receipt, validation or navigation is then checked. Handlers keep a current position:
 * Add...Target and Target... calls move into an element and StepOut moves back up. The order of
 * calls therefore decides where each added element ends up and where Get.../TargetNext... read
 * from. Shared helpers build a MsgHead that carries a dialog note, make a throwaway self-signed
 * certificate with BouncyCastle, and produce a receipt for an incoming message through its
 * IAppRecSupport side. Several tests repeat the same calls for PO versions 14, 15 and 16 so that
 * each version keeps the same behaviour.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;
using M = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages;

namespace Tests.MessageTools
{
    public class MessageToolsTests
    {
        /// <summary>
        /// The patient id used by default. ValidatorChecksNorwegianIdNumbers confirms that it
        /// passes the check, and changing only its last digit makes it fail.
        /// </summary>
        private const string Fnr = "01017010170";

        // Each family: built by its handler, checked against its shipped XSD on the way out, detected
        // from its namespace on the way back with and without schema validation, and previewed as
        // HTML where the family has a stylesheet of its own.
        [Theory]
        [InlineData(typeof(M.Dialogmelding.DialogmeldingHandler), false)]
        [InlineData(typeof(M.Henvisning.HenvisningHandler), true)]
        [InlineData(typeof(M.Henvisning11.Henvisning11Handler), true)]
        [InlineData(typeof(M.Epikrise.EpikriseHandler), true)]
        [InlineData(typeof(M.Epikrise12.Epikrise12Handler), true)]
        [InlineData(typeof(M.Labsvar.LabsvarHandler), true)]
        [InlineData(typeof(M.Labsvar_v14.Labsvar_v14Handler), true)]
        [InlineData(typeof(M.Pomelding_v14.PoV14InnleggelsesrapportHandlerObsolete), false)]
        [InlineData(typeof(M.Pomelding_v14.PoV14KonsultasjonHandlerObsolete), false)]
        [InlineData(typeof(M.Pomelding_v14.PoV14MeldingFravarHandlerObsolete), false)]
        [InlineData(typeof(M.Pomelding_v14.PoV14OrienteringOmTjenestetilbudHandlerObsolete), false)]
        [InlineData(typeof(M.Pomelding_v14.PoV14OverforingMedisinskeOpplysningerHandlerObsolete), false)]
        [InlineData(typeof(M.Pomelding_v14.PoV14PasientlogistikkHandlerObsolete), false)]
        [InlineData(typeof(M.Pomelding_v14.PoV14TverrfagligEpikriseHandlerObsolete), false)]
        [InlineData(typeof(M.Pomelding_v15.PasientlogistikkHandlerV15), false)]
        [InlineData(typeof(M.Pomelding_v15.MeldingFravarHandlerV15), false)]
        [InlineData(typeof(M.Pomelding_v15.HelseopplysningerTilLegeHandlerV15), false)]
        [InlineData(typeof(M.Pomelding_v15.HelseopplysningerVedSoknadHandlerV15), false)]
        [InlineData(typeof(M.Pomelding_v15.InnleggelsesrapportHandlerV15), false)]
        [InlineData(typeof(M.Pomelding_v15.MedisinskeOpplysningerHandlerV15), false)]
        [InlineData(typeof(M.Pomelding_v15.OrienteringOmTjenestetilbudHandlerV15), false)]
        [InlineData(typeof(M.Pomelding_v15.TverrfagligEpikriseHandlerV15), false)]
        [InlineData(typeof(M.Pomelding_v16.InnleggelsesrapportHandler), false)]
        [InlineData(typeof(M.Pomelding_v16.TverrfagligEpikriseHandler), false)]
        [InlineData(typeof(M.Pomelding_v16.HelseopplysningerHandler), false)]
        [InlineData(typeof(M.Pomelding_v16.HelseopplysningerTilLegeHandler), false)]
        [InlineData(typeof(M.Pomelding_v16.MedisinskeOpplysningerHandler), false)]
        [InlineData(typeof(M.Pomelding_v16.OrienteringOmTjenestetilbudHandler), false)]
        [InlineData(typeof(M.Pomelding_v16.PasientlogistikkHandler), false)]
        [InlineData(typeof(M.EPJ.EPJEkstrakt.EPJEkstraktHandler), false)]
        [InlineData(typeof(M.EPJ.EPJCave.EPJCaveHandler), false)]
        [InlineData(typeof(M.EPJ.EPJJournalnotat.EPJJournalnotatHandler), false)]
        [InlineData(typeof(M.EPJ.EPJLegemiddel.EPJLegemiddelHandler), false)]
        [InlineData(typeof(M.EPJ.EPJTilleggsinfo.EPJTilleggsinfoHandler), false)]
        [InlineData(typeof(M.Sysvak.HendelseRequest.SysvakHendelseRequestHandler), false)]
        [InlineData(typeof(M.Sysvak.HendelseResponse.SysvakHendelseResponseHandler), false)]
        [InlineData(typeof(M.Sysvak.KodeverkRequest.SysvakKodeverkRequestHandler), false)]
        [InlineData(typeof(M.Sysvak.KodeverkResponse.SysvakKodeverkResponseHandler), false)]
        [InlineData(typeof(M.Sysvak.SokRequest.SysvakSokRequestHandler), false)]
        [InlineData(typeof(M.Sysvak.SokResponse.SysvakSokResponseHandler), false)]
        [InlineData(typeof(M.BehandlerKrav.BehandlerKravHandler), false)]
        [InlineData(typeof(M.Vederlagstrekk.VederlagstrekkHandler), true)]
        [InlineData(typeof(M.Rekvisisjon.RekvisisjonHandler), true)]
        [InlineData(typeof(M.Fenrerel.FenrerelHandler), true)]
        public void FamilyBuildsValidatesAndIsDetectedBack(Type handlerType, bool previews)
        {
            // Each handler's parameterless constructor gives an empty message of its family. That
            // empty message must already pass Validate and serialize.
            var message = (IMessage)Activator.CreateInstance(handlerType);
            message.Validate();
            MemoryStream xml = message.SerializeMessage(true);

            IMessage parsed = MessageSerializer.DeserializeMessageAutoDetect(xml, true);
            Assert.Equal(message.MessageType, parsed.MessageType);
            // The same stream is read a second time, now without schema validation, and must be
            // detected as the same type.
            Assert.Equal(message.MessageType, MessageSerializer.DeserializeMessageAutoDetect(xml, false).MessageType);

            // Only families marked true in the data rows are checked for HTML output.
            if (previews)
                Assert.Contains("<html>", parsed.Preview());
        }

        [Fact]
        public void MsgHeadCarriesDialogmeldingAndPreviewsIt()
        {
            MsgHeadHandler msgHead = BuildMsgHead();

            // Detection must return the head rather than the type of its payload, which is why the
            // result is used as IMsgHeadHandler.
            var parsed = (IMsgHeadHandler)MessageSerializer.DeserializeMessageAutoDetect(msgHead.SerializeMessage(true), true);
            Assert.Equal(MessageType.HODEMELDING, parsed.MessageType);
            Assert.Equal(Fnr, parsed.Fodselsnummer);
            // The MsgInfo type string is given here in lower case and still maps to the dialog
            // family, while BuildMsgHead writes it in upper case.
            Assert.Equal(MessageType.DIALOGMELDING, MessageSerializer.GetMessageTypeFromString("dialog_notat"));

            MemoryStream payload;
            // Index 0 is the only payload BuildMsgHead adds, which is the serialized dialog note
            // when no other payload is passed.
            parsed.GetPayloadAtIndex(0, out payload);
            Assert.Equal(MessageType.DIALOGMELDING, MessageSerializer.DeserializeMessageAutoDetect(payload, true).MessageType);
            Assert.Contains("Svar på blodprøve er normalt", parsed.Preview());
            MessageValidator.Validate(parsed, false);
        }

        // A referral, discharge letter, lab result or requisition that arrives in a signed MsgHead is
        // read by the MsgHead handler, whose signature verifies and whose payload is the message.
        [Theory]
        [InlineData(typeof(M.Henvisning.HenvisningHandler))]
        [InlineData(typeof(M.Epikrise12.Epikrise12Handler))]
        [InlineData(typeof(M.Labsvar_v14.Labsvar_v14Handler))]
        [InlineData(typeof(M.Rekvisisjon.RekvisisjonHandler))]
        public void MsgHeadCarryingAMessageIsReadAsMsgHead(Type handlerType)
        {
            var payload = (IMessage)Activator.CreateInstance(handlerType);
            X509Certificate2 cert = MakeCertificate();
            MsgHeadHandler msgHead = BuildMsgHead(Fnr, payload);
            // The head is signed before it is serialized, so the signature travels in the XML that
            // is parsed back below.
            msgHead.Sign(cert);

            var parsed = (MsgHeadHandler)MessageSerializer.DeserializeMessageAutoDetect(msgHead.SerializeMessage(true), true);
            // Verification uses the same certificate, whose public key matches the private key
            // that signed the head.
            Assert.True(parsed.VerifySignature(cert));
            MemoryStream carried;
            parsed.GetPayloadAtIndex(0, out carried);
            Assert.Equal(payload.MessageType, MessageSerializer.DeserializeMessageAutoDetect(carried, true).MessageType);
        }

        [Fact]
        public void EpjMsgHeadAndSmsLinkAreReadBack()
        {
            var epj = new M.EPJ.EPJMsgHeadHandler();
            // The call has the same shape as MsgInfo in BuildMsgHead, here with the EPJ extract
            // type and one top-level document added under it.
            epj.AddMsgInfoTarget("EPJ-EKSTRAKT", "P", null, "J", null, null);
            epj.AddTopLevelDocument(new M.EPJ.EPJCave.EPJCaveHandler());
            Assert.Equal(MessageType.EPJMSGHEAD, MessageSerializer.DeserializeMessageAutoDetect(epj.SerializeMessage(true), true).MessageType);

            var sms = new M.SMSLink.SMSLinkHandler(Guid.NewGuid(), "Link", "4799999999", DateTime.Now, "Time i morgen");
            // The SMS link is read by naming its type explicitly, with validation off both when
            // writing and when reading.
            IMessage parsed = MessageSerializer.DeserializeMessage(MessageType.SMSLINK, sms.SerializeMessage(false), false);
            // Serializing the parsed object again and finding the text shows that the text
            // survived the round trip.
            Assert.Contains("Time i morgen", Encoding.UTF8.GetString(parsed.SerializeMessage(false).ToArray()));
        }

        [Fact]
        public void FenrerelSmsIsReadThroughItsConvenienceClass()
        {
            var fenrerel = new M.Fenrerel.FenrerelHandler();
            // Header, body type and body are set in that order. The body type decides which body
            // the reader expects and, in turn, which convenience class it returns.
            fenrerel.SetHeader(DateTime.Now);
            fenrerel.SetBodyType("1", "sms");
            fenrerel.SetSmsRequestBody("4799999999", "Husk timen", "Klinikken");

            bool discard;
            // Create reads with validation on and reports through discard whether the message is
            // to be dropped; this message must not be.
            var parsed = M.Fenrerel.FenrerelHandler.Create(fenrerel.SerializeMessage(true), true, out discard);

            Assert.False(discard);
            // For a body of type "sms", the convenience class must be a FenrerelSMS that exposes
            // the number and the text.
            var sms = Assert.IsType<M.Fenrerel.FenrerelSMS>(parsed.GetConvenienceClass());
            Assert.Equal("4799999999", sms.ReceiverCellphone);
            Assert.Equal("Husk timen", sms.Message);
        }

        [Fact]
        public void FenrerelAppointmentReplyIsReadBackWithItsTime()
        {
            var fenrerel = new M.Fenrerel.FenrerelHandler();
            fenrerel.SetHeader(DateTime.Now);
            fenrerel.SetBodyType("2", "appointment-reply");
            var time = new DateTime(2026, 3, 4, 14, 30, 0);
            fenrerel.SetAppointmentReplyBody(time, "Timen passer");

            bool discard;
            DateTime? read;
            string message;
            M.Fenrerel.FenrerelHandler.Create(fenrerel.SerializeMessage(true), true, out discard).GetAppointmentReplyBody(out read, out message);
            Assert.Equal(time, read);
        }

        [Fact]
        public void EpikrisePatientIdWithoutTypeIsNoFodselsnummer()
        {
            var epikrise = new M.Epikrise.EpikriseHandler();
            epikrise.AddServRprtTarget(null, null, null, null, null, null, null, null);
            // A valid Fnr is passed as the patient's id with no id type. Fodselsnummer must still
            // be null, so a number that merely looks valid is not enough.
            epikrise.AddPatientTarget(null, null, null, "Ola Nordmann", null, null, Fnr, null);
            Assert.Null(epikrise.Fodselsnummer);
        }

        [Fact]
        public void Epikrise12EventKeepsItsAssociatedRequest()
        {
            var epikrise12 = new M.Epikrise12.Epikrise12Handler();
            epikrise12.AddServRprtTarget(null, null, null, null, null, null, null, null);
            epikrise12.AddEventTarget(null, null, null, null, null, null, "e1");
            // The request is added while the event is the current target, so it belongs to that
            // event, and GetNextAssRequest finds it there by its id "m1".
            epikrise12.AddAssRequest(DateTime.Today, null, "m1");
            DateTime? issued;
            string msgType, id;
            Assert.True(epikrise12.GetNextAssRequest(out issued, out msgType, out id));
            Assert.Equal("m1", id);
        }

        // A deduction amount left out reads back as absent, a given one as its value.
        [Fact]
        public void VederlagstrekkAmountsAreReadBackAsGiven()
        {
            var trekk = new M.Vederlagstrekk.VederlagstrekkHandler();
            // Only the rate is given, 250 NOK; the balance is left null so the test can check that
            // it reads back as null rather than as zero.
            trekk.AddTrekk(null, null, 250m, "NOK", null, null, null);

            // Reading goes through the stream constructor with validation on, so a missing balance
            // must also be valid against the schema.
            var parsed = new M.Vederlagstrekk.VederlagstrekkHandler(trekk.SerializeMessage(true), true);
            string type, alternative, satsUnit, saldoUnit;
            decimal? sats, saldo;
            DateTime? validTo;
            Assert.True(parsed.GetTrekk(out type, out alternative, out sats, out satsUnit, out saldo, out saldoUnit, out validTo));
            Assert.Equal(250m, sats);
            Assert.Null(saldo);
        }

        // A request inside a note is visited once, also when the caller steps back to the note
        // after each one.
        [Fact]
        public void DialogmeldingNoteRequestIsVisitedOnce()
        {
            var dialog = new DialogmeldingHandler();
            dialog.AddNotatTarget(null, null, "Journal", "Send journal", null, null, DateTime.Today);
            // The request is added while the note is the current target, so it nests inside the
            // note. StepOut then returns to the note.
            dialog.AddForesporselTarget(null, null, "Kan vi få journalen?", null, null, null, null, null, null, null);
            dialog.StepOut();

            Assert.True(dialog.TargetNextForesporsel());
            // After the first request is entered, StepOut returns to the note. The next call must
            // carry on past that request and report false instead of starting the walk again.
            dialog.StepOut();
            Assert.False(dialog.TargetNextForesporsel());
        }

        [Fact]
        public void MessageValidatorRejectsAnInvalidFodselsnummerUnlessAccepted()
        {
            // The id differs from Fnr only in its last five digits, so it fails the check.
            MsgHeadHandler msgHead = BuildMsgHead("01017012345");

            var e = Assert.Throws<FatalAndNegativeAppRecException>(() => MessageValidator.Validate(msgHead, false));
            Assert.Equal("E36", e.AppRecError.__V);
            // With true as the second argument, the same head passes.
            MessageValidator.Validate(msgHead, true);
        }

        [Fact]
        public void AppRecForIncomingMessageIsPositiveOrNegativeWithErrorCode()
        {
            MsgHeadHandler incoming = BuildMsgHead();

            IAppRecHandler ok = CreateAppRec(incoming, AppRecCommon.AppRecStatus.ok, null);
            IAppRecHandler rejected = CreateAppRec(incoming, AppRecCommon.AppRecStatus.avvist, "E36");

            string error;
            Assert.Equal(AppRecCommon.Status.Ok, ok.GetStatus(out error));
            Assert.Equal(AppRecCommon.Status.Avvist, rejected.GetStatus(out error));
            Assert.Equal("Pasientens identitet mangler eller er ugyldig", error);
            string msgType, id;
            DateTime issued;
            rejected.GetOriginalMsgId(out msgType, out issued, out id);
            // The receipt refers back to the incoming head through its MessageId and its MsgInfo
            // type, which BuildMsgHead wrote as "DIALOG_NOTAT".
            Assert.Equal(incoming.MessageId, id);
            Assert.Equal("DIALOG_NOTAT", msgType);
        }

        [Fact]
        public void AppRec11IsReadByItsOwnHandler()
        {
            // A receipt written by hand in the 2012-02-15 namespace with status 2, rejected, and a
            // reference to message m1.
            const string xml = "<AppRec xmlns=\"http://www.kith.no/xmlstds/apprec/2012-02-15\"><MsgType V=\"APPREC\" DN=\"Apprec\" />"
                + "<MIGversion>v1.1 2012-02-15</MIGversion><GenDate>2026-01-02T03:04:05</GenDate><Id>r1</Id><Status V=\"2\" DN=\"Avvist\" />"
                + "<Error V=\"T99\" DN=\"Annen feil i meldingens innhold\" S=\"2.16.578.1.12.4.1.1.8221\" />"
                + "<OriginalMsgId><MsgType V=\"DIALOG_NOTAT\" DN=\"Dialog notat\" /><IssueDate>2026-01-02T03:00:00</IssueDate><Id>m1</Id></OriginalMsgId></AppRec>";

            // The version is taken from the document itself, so MessageVersion must come back as
            // v11 and the status and original id must read through that handler.
            IAppRecHandler appRec = AppRecCommon.CreateHandler(new MemoryStream(Encoding.UTF8.GetBytes(xml)), true);

            Assert.Equal(MessageVersion.v11, appRec.MessageVersion);
            string error;
            Assert.Equal(AppRecCommon.Status.Avvist, appRec.GetStatus(out error));
            string msgType, id;
            DateTime issued;
            appRec.GetOriginalMsgId(out msgType, out issued, out id);
            Assert.Equal("m1", id);
        }

        // A receipt whose sender is a bare HCP, with neither institution nor professional, names
        // no sender person.
        [Fact]
        public void AppRecSenderWithoutInstitutionOrProfessionalNamesNoPerson()
        {
            // A v1.2 receipt is built with AddSender(null), which gives a sender without
            // institution or professional to compare with the hand-written v1.1 one.
            IAppRecHandler built = AppRecCommon.CreateHandler(MessageType.HODEMELDING, MessageVersion.v12);
            built.AddAppRec("Link", "1.0", DateTime.Now, AppRecCommon.AppRecStatus.ok);
            built.AddSender(null);
            const string v11 = "<AppRec xmlns=\"http://www.kith.no/xmlstds/apprec/2012-02-15\"><MsgType V=\"APPREC\" DN=\"Apprec\" />"
                + "<MIGversion>v1.1 2012-02-15</MIGversion><GenDate>2026-01-02T03:04:05</GenDate><Id>r1</Id><Sender><HCP /></Sender>"
                + "<Status V=\"1\" DN=\"OK\" /></AppRec>";

            // Both documents, one built and one hand-written, go through the same stream factory,
            // so the rule is checked for each version.
            foreach (Stream xml in new Stream[] { built.SerializeMessage(true), new MemoryStream(Encoding.UTF8.GetBytes(v11)) })
            {
                string name, id, typeId;
                AppRecCommon.CreateHandler(xml, true).SenderPerson(out name, out id, out typeId);
                Assert.Null(name);
            }
        }

        [Fact]
        public void SchemaErrorIsReportedAsInvalid()
        {
            var dialog = new DialogmeldingHandler();
            dialog.AddNotatTarget(null, null, "Blodprøve", "Normalt", null, null, DateTime.Today);
            // Inserting an element the schema does not know, ahead of Tema, keeps the XML well
            // formed but makes it invalid.
            string xml = Encoding.UTF8.GetString(dialog.SerializeMessage(true).ToArray()).Replace("<Tema>", "<Ukjent>x</Ukjent><Tema>");
            var stream = new MemoryStream(Encoding.UTF8.GetBytes(xml));

            Assert.Throws<SchemaValidationFailedException>(() => MessageSerializer.DeserializeMessageAutoDetect(stream, true));
            // Without validation, the same stream is still detected as a dialog message, so the
            // unknown element only counts when the schema is checked.
            Assert.Equal(MessageType.DIALOGMELDING, MessageSerializer.DeserializeMessageAutoDetect(stream, false).MessageType);
        }

        [Fact]
        public void MsgHeadSignatureVerifiesUntilTheMessageChanges()
        {
            X509Certificate2 cert = MakeCertificate();
            MsgHeadHandler msgHead = BuildMsgHead();

            msgHead.Sign(cert);
            Assert.True(msgHead.IsSigned);
            Assert.True(msgHead.VerifySignature(cert));

            msgHead.TargetReceiver();
            // TargetReceiver moves the position to the receiver, so the added communication method
            // changes signed content after Sign.
            msgHead.AddComMethod("EDI");
            Assert.False(msgHead.VerifySignature(cert));
        }

        [Fact]
        public void ValidatorChecksNorwegianIdNumbers()
        {
            Assert.True(Validator.IsFodselsnummer(Fnr));
            // Only the last digit differs from Fnr, and that is enough to fail the check.
            Assert.False(Validator.IsFodselsnummer("01017010171"));
            Assert.True(Validator.IsDnummer("41017010083"));
            Assert.False(Validator.IsFodselsnummer("41017010083"));
        }

        // A care epicrisis carries its aids once, with their device code, and its measures with their
        // codes; both are read back and walked to their end from inside an entry.
        [Fact]
        public void PoEpikriseV15CarriesAidsAndMeasuresWithTheirCodes()
        {
            var epikrise = new M.Pomelding_v15.TverrfagligEpikriseHandlerV15();
            epikrise.AddOpplysningerOmHjelpemidlerTarget();
            epikrise.AddStatusHjelpemiddelTarget("1");
            epikrise.AddHjelpemiddelbeskrivelse("1", "123456", "Rullator");
            // Two StepOut calls leave the status and then the aids section, so the nursing
            // documentation that follows is added at the top level instead of inside the aids.
            epikrise.StepOut();
            epikrise.StepOut();
            epikrise.AddSykepleierdokumentasjonTarget();
            epikrise.AddIverksatteTiltakTarget();
            epikrise.AddTiltaksbeskrivelseTarget("Utdeling av medisiner", null, null, null);
            epikrise.AddIntervensjonTiltakKode("1");
            byte[] xml = epikrise.SerializeMessage(true).ToArray();
            // Exactly one aids element must exist in the serialized XML, which catches the section
            // being written twice.
            Assert.Single(System.Xml.Linq.XDocument.Load(new MemoryStream(xml)).Descendants().Where(e => e.Name.LocalName == "OpplysningerOmHjelpemidler"));

            // The message is parsed back with validation, so the codes must also satisfy the
            // schema.
            var read = new M.Pomelding_v15.TverrfagligEpikriseHandlerV15(new MemoryStream(xml), true);
            string sekvensnummer, kodeRTV, betegnelse, kode;
            Assert.True(read.TargetOpplysningerOmHjelpemidler());
            Assert.True(read.TargetNextStatusHjelpemiddel());
            read.GetHjelpemiddelbeskrivelse(out sekvensnummer, out kodeRTV, out betegnelse);
            Assert.Equal("123456", kodeRTV);
            // After the only status, the next call returns false, which marks the end of the list.
            Assert.False(read.TargetNextStatusHjelpemiddel());
            // One StepOut is enough to get back to where TargetSykepleierdokumentasjon succeeds.
            read.StepOut();
            Assert.True(read.TargetSykepleierdokumentasjon());
            Assert.True(read.TargetNextIverksatteTiltak());
            Assert.True(read.TargetTiltaksbeskrivelse());
            Assert.True(read.GetNextIntervensjonTiltakKode(out kode));
            Assert.Equal("1", kode);
            // The code list holds one item, so the second read returns false.
            Assert.False(read.GetNextIntervensjonTiltakKode(out kode));
            // StepOut leaves the measure description, and the walk over measures then reports its
            // end.
            read.StepOut();
            Assert.False(read.TargetNextIverksatteTiltak());
        }

        // A timed event carries the place it is given, in each PO version.
        [Fact]
        public void PoTimedEventCarriesItsPlace()
        {
            var v14 = new M.Pomelding_v14.PoV14PasientlogistikkHandlerObsolete();
            v14.AddAvmeldingUtskrivningsklarPasientTarget();
            v14.AddTidsfestetHendelse("1", "9131", null, null, false, null, "Sykehuset");
            var v15 = new M.Pomelding_v15.PasientlogistikkHandlerV15();
            v15.AddAvmeldingUtskrivningsklarPasientTarget();
            v15.AddTidsfestetHendelse("1", "9131", null, null, false, null, "Sykehuset");
            var v16 = new M.Pomelding_v16.PasientlogistikkHandler();
            v16.AddAvmeldingUtskrivningsklarPasientTarget();
            v16.AddTidsfestetHendelse("1", "9131", null, null, false, null, "Sykehuset");
            // The same calls were made on all three versions above, so each document must hold
            // exactly one StedHendelse with the place that was given.
            foreach (IMessage message in new IMessage[] { v14, v15, v16 })
            {
                var xml = System.Xml.Linq.XDocument.Load(message.SerializeMessage(true));
                Assert.Equal("Sykehuset", xml.Descendants().Single(e => e.Name.LocalName == "StedHendelse").Value);
            }
        }

        // A care epicrisis's responsible parties are read one by one, and false tells their end, in
        // each PO version.
        [Fact]
        public void PoResponsiblePartiesAreReadToTheirEnd()
        {
            string type, merknad;
            DateTime? tid;
            bool ekstern;
            var v14 = new M.Pomelding_v14.PoV14TverrfagligEpikriseHandlerObsolete();
            v14.AddSykepleierdokumentasjonTarget();
            v14.AddAnsvarligTarget("1", null, false, "Fastlege");
            // StepOut returns from the responsible party to the nursing documentation, where
            // GetNextAnsvarlig reads.
            v14.StepOut();
            Assert.True(v14.GetNextAnsvarlig(out type, out tid, out ekstern, out merknad));
            Assert.False(v14.GetNextAnsvarlig(out type, out tid, out ekstern, out merknad));
            var v15 = new M.Pomelding_v15.TverrfagligEpikriseHandlerV15();
            v15.AddSykepleierdokumentasjonTarget();
            v15.AddAnsvarligTarget("1", null, false, "Fastlege");
            v15.StepOut();
            Assert.True(v15.GetNextAnsvarlig(out type, out tid, out ekstern, out merknad));
            // Only the v15 walk also checks that the note text comes back.
            Assert.Equal("Fastlege", merknad);
            Assert.False(v15.GetNextAnsvarlig(out type, out tid, out ekstern, out merknad));
            var v16 = new M.Pomelding_v16.TverrfagligEpikriseHandler();
            v16.AddSykepleierdokumentasjonTarget();
            v16.AddAnsvarligTarget("1", null, false, "Fastlege");
            v16.StepOut();
            Assert.True(v16.GetNextAnsvarlig(out type, out tid, out ekstern, out merknad));
            Assert.False(v16.GetNextAnsvarlig(out type, out tid, out ekstern, out merknad));
        }

        // A vaccination search reply carries each person's register status with the code as value
        // and the text as display name, and its persons are read to their end.
        [Fact]
        public void SysvakSokResponseCarriesRegisterStatusAndEndsItsPersons()
        {
            var response = new M.Sysvak.SokResponse.SysvakSokResponseHandler();
            response.TargetSokResponse();
            response.AddBehandlingsresultatTarget(false, false, false);
            // The last two arguments are the register status text and then its code, which the
            // checks below show as DN and V.
            response.AddVaksinandTarget("01010012356", "FNR", "8116", new DateTime(2000, 1, 1), "1", "OLA", null, "NORDMANN", "Bosatt", "1");
            byte[] xml = response.SerializeMessage(true).ToArray();
            var status = System.Xml.Linq.XDocument.Load(new MemoryStream(xml)).Descendants().Single(e => e.Name.LocalName == "RegisterstatusIFolkeregisteret");
            Assert.Equal("1", (string)status.Attribute("V"));
            Assert.Equal("Bosatt", (string)status.Attribute("DN"));

            var read = new M.Sysvak.SokResponse.SysvakSokResponseHandler(new MemoryStream(xml), true);
            int persons = 0;
            // The status variables start as null because they are asserted after the loop, and C#
            // needs them definitely assigned in case the loop never runs.
            string id, idType, idKodeverk, kjonn, fornavn, mellomnavn, etternavn, registerstatus = null, registerstatusKode = null;
            DateTime fodselsdato;
            while (read.TargetNextVaksinand())
            {
                read.GetVaksinand(out id, out idType, out idKodeverk, out fodselsdato, out kjonn, out fornavn, out mellomnavn, out etternavn, out registerstatus, out registerstatusKode);
                persons++;
            }
            // Exactly one person is read before TargetNextVaksinand returns false.
            Assert.Equal(1, persons);
            Assert.Equal("1", registerstatusKode);
            Assert.Equal("Bosatt", registerstatus);
        }

        // A party's tele addresses are those of its present address, also after the address is
        // replaced.
        [Fact]
        public void EpikriseTeleAddressesFollowAReplacedAddress()
        {
            var epikrise = new M.Epikrise.EpikriseHandler();
            epikrise.AddServRprtTarget(null, null, null, null, null, null, null, null);
            epikrise.AddServProviderTarget(null);
            epikrise.AddHCPTarget(null, null, null);
            foreach (string given in new[] { "tel:11111111", "tel:22222222" })
            {
                // On the second pass this replaces the address made on the first pass, rather than
                // adding a second one.
                epikrise.AddAddressTarget(null, "Storgata 1", null, null, null, null, null, null);
                epikrise.AddTeleAddress(given);
                // StepOut returns to the professional, whose tele addresses are read through the
                // current address.
                epikrise.StepOut();
                string tele;
                Assert.True(epikrise.GetNextTeleAddress(out tele));
                Assert.Equal(given, tele);
                // Only the number just given is returned. On the second pass, that means the first
                // pass's number is gone.
                Assert.False(epikrise.GetNextTeleAddress(out tele));
            }
        }

        // A list given anew is walked from its own first item, not from where the old list's walk
        // ended.
        [Fact]
        public void ReplacedListIsWalkedFromItsStart()
        {
            var appRecDept = new M.AppRec.XmlClasses.Dept();
            AssertWalksNewList<M.AppRec.XmlClasses.AdditionalIdCollection>(
                l => appRecDept.AdditionalIdCollection = l, () => appRecDept.AdditionalIdEnumerator);
            var patient = new M.Epikrise.XmlClasses.Patient();
            AssertWalksNewList<M.Epikrise.XmlClasses.AdditionalIdCollection>(
                l => patient.AdditionalIdCollection = l, () => patient.AdditionalIdEnumerator);
            var dept = new M.Henvisning11.XmlClasses.Dept();
            AssertWalksNewList<M.Henvisning11.XmlClasses.AdditionalIdCollection>(
                l => dept.AdditionalIdCollection = l, () => dept.AdditionalIdEnumerator);
            var inst = new M.Henvisning11.XmlClasses.Inst();
            AssertWalksNewList<M.Henvisning11.XmlClasses.DeptCollection>(l => inst.DeptCollection = l, () => inst.DeptEnumerator);
            var labPatient = new M.Labsvar.XmlClasses.Patient();
            AssertWalksNewList<M.Labsvar.XmlClasses.AnalysedSubjectCollection>(
                l => labPatient.AnalysedSubjectCollection = l, () => labPatient.AnalysedSubjectEnumerator);
            var labItem = new M.Labsvar.XmlClasses.ResultItem();
            AssertWalksNewList<M.Labsvar.XmlClasses.InvestigationCollection>(
                l => labItem.InvestigationCollection = l, () => labItem.InvestigationEnumerator);
            var labText = new M.Labsvar.XmlClasses.TextResult();
            AssertWalksNewList<M.Labsvar.XmlClasses.CVCollection>(l => labText.TextCodeCollection = l, () => labText.TextCodeEnumerator);
            var lab14Address = new M.Labsvar_v14.XmlClasses.Address();
            AssertWalksNewList<M.Labsvar_v14.XmlClasses.URLCollection>(
                l => lab14Address.TeleAddressCollection = l, () => lab14Address.TeleAddressEnumerator);
            var lab14Investigation = new M.Labsvar_v14.XmlClasses.Investigation();
            AssertWalksNewList<M.Labsvar_v14.XmlClasses.CVCollection>(
                l => lab14Investigation.IdCollection = l, () => lab14Investigation.IdEnumerator);
            var lab14Text = new M.Labsvar_v14.XmlClasses.TextResult();
            AssertWalksNewList<M.Labsvar_v14.XmlClasses.CVCollection>(
                l => lab14Text.TextCodeCollection = l, () => lab14Text.TextCodeEnumerator);
            var professional = new M.MsgHead.XmlClasses.HealthcareProfessional();
            AssertWalksNewList<ArrayList>(l => professional.IdentCollection = l, () => professional.IdentEnumerator);
            var msgHeadPatient = new M.MsgHead.XmlClasses.Patient();
            AssertWalksNewList<ArrayList>(l => msgHeadPatient.IdentCollection = l, () => msgHeadPatient.IdentEnumerator);
            var person = new M.MsgHead.XmlClasses.Person();
            AssertWalksNewList<ArrayList>(l => person.IdentCollection = l, () => person.IdentEnumerator);
            var appRecInst = new M.AppRec.XmlClasses.Inst();
            AssertWalksNewList<M.AppRec.XmlClasses.AdditionalIdCollection>(
                l => appRecInst.AdditionalIdCollection = l, () => appRecInst.AdditionalIdEnumerator);
            var hcPerson = new M.Epikrise.XmlClasses.HCPerson();
            AssertWalksNewList<M.Epikrise.XmlClasses.AdditionalIdCollection>(
                l => hcPerson.AdditionalIdCollection = l, () => hcPerson.AdditionalIdEnumerator);
            var hcProf = new M.Epikrise.XmlClasses.HCProf();
            AssertWalksNewList<M.Epikrise.XmlClasses.AdditionalIdCollection>(
                l => hcProf.AdditionalIdCollection = l, () => hcProf.AdditionalIdEnumerator);
            var appRecProf = new M.AppRec.XmlClasses.HCProf();
            AssertWalksNewList<M.AppRec.XmlClasses.AdditionalIdCollection>(
                l => appRecProf.AdditionalIdCollection = l, () => appRecProf.AdditionalIdEnumerator);
            var appRecPerson = new M.AppRec.XmlClasses.HCPerson();
            AssertWalksNewList<M.AppRec.XmlClasses.AdditionalIdCollection>(
                l => appRecPerson.AdditionalIdCollection = l, () => appRecPerson.AdditionalIdEnumerator);
        }

        /// <summary>
        /// Fills the property with a one-item list, walks its enumerator to the end, then sets a
        /// new list. A fresh fetch of the enumerator must then yield the new item first.
        /// </summary>
        private static void AssertWalksNewList<TList>(Action<TList> set, Func<IEnumerator> enumerator) where TList : ArrayList, new()
        {
            set(new TList { "old" });
            // The getter is called on every pass, so the loop ends only because the property
            // returns one stored enumerator that keeps its position. That stored position is what
            // setting a new list must reset.
            while (enumerator().MoveNext()) { }
            set(new TList { "new" });
            IEnumerator walk = enumerator();
            Assert.True(walk.MoveNext());
            Assert.Equal("new", walk.Current);
        }

        /// <summary>
        /// The MsgHead used by most tests: a dialog note with fixed text, sender and receiver
        /// organisations with HER ids, and a patient with the given id. Any other payload replaces
        /// the note.
        /// </summary>
        private static MsgHeadHandler BuildMsgHead(string fnr = Fnr, IMessage payload = null)
        {
            var dialog = new DialogmeldingHandler();
            dialog.AddNotatTarget(null, null, "Blodprøve", "Svar på blodprøve er normalt", null, null, DateTime.Today);

            var msgHead = new MsgHeadHandler();
            msgHead.AddMsgInfoTarget("DIALOG_NOTAT", "P", null, "J", null, null);
            msgHead.TargetSender();
            msgHead.AddOrganisationTarget("Legekontoret", null);
            msgHead.AddOrgIdent("12345", "HER");
            msgHead.TargetReceiver();
            msgHead.AddOrganisationTarget("Sykehuset", null);
            msgHead.AddOrgIdent("67890", "HER");
            // TargetMsgInfo moves the position back from the receiver, so the patient and document
            // are added under MsgInfo.
            msgHead.TargetMsgInfo();
            msgHead.AddPatientTarget("Nordmann", null, "Ola", null, null, null);
            msgHead.AddPersonIdent(fnr, "FNR");
            msgHead.AddDocumentTarget(null, null, null, null, null, null, null, null, null);
            msgHead.AddRefDocTarget(DateTime.Now, "XML", null, "text/xml", null, null, null);
            // The payload is serialized with validation before it is added, so an invalid payload
            // fails here rather than at the receiver.
            msgHead.AddPayload((payload ?? dialog).SerializeMessage(true));
            return msgHead;
        }

        // A self-signed RSA certificate with its private key, loaded from PKCS#12 as a signer's would be.
        private static X509Certificate2 MakeCertificate()
        {
            var keys = new RsaKeyPairGenerator();
            // A 2048-bit RSA key made fresh for each call, so no key material is stored with the
            // tests.
            keys.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair pair = keys.GenerateKeyPair();
            var generator = new X509V3CertificateGenerator();
            var name = new X509Name("CN=MessageTools test");
            generator.SetSerialNumber(BigInteger.One);
            generator.SetIssuerDN(name);
            generator.SetSubjectDN(name);
            // Validity runs from a day ago to a day ahead in UTC, so the certificate is valid
            // whenever the test runs.
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.AddDays(1));
            generator.SetPublicKey(pair.Public);
            var certificate = generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pair.Private));
            var store = new Pkcs12StoreBuilder().Build();
            // The key and certificate go into a PKCS#12 store so that the loaded X509Certificate2
            // carries its private key and can sign.
            store.SetKeyEntry("key", new AsymmetricKeyEntry(pair.Private), new[] { new X509CertificateEntry(certificate) });
            var pfx = new MemoryStream();
            store.Save(pfx, "pw".ToCharArray(), new SecureRandom());
            // Exportable keeps the private key usable after loading. "pw" only protects this
            // in-memory round trip.
            return new X509Certificate2(pfx.ToArray(), "pw", X509KeyStorageFlags.Exportable);
        }

        private static IAppRecHandler CreateAppRec(MsgHeadHandler incoming, AppRecCommon.AppRecStatus status, string error)
        {
            // The incoming head supplies the receipt's sender, receiver and original id through
            // IAppRecSupport, and it must say that it wants a receipt.
            var support = (IAppRecSupport)incoming;
            Assert.True(support.CreateAppRec);
            // The receipt handler is chosen for the incoming message's type and version.
            IAppRecHandler appRec = AppRecCommon.CreateHandler(incoming.MessageType, incoming.MessageVersion);
            appRec.AddAppRec("Link", "1.0", DateTime.Now, status);
            // An error code is added only for a negative receipt, with null text.
            if (error != null)
                appRec.AddError(error, null);
            support.SetAppRecSender(appRec);
            support.SetAppRecReceiver(appRec);
            support.SetOriginalMsgId(appRec);
            // The receipt is serialized and parsed again with validation, so the tests read it as
            // a receiver would.
            return AppRecCommon.CreateHandler(appRec.SerializeMessage(true), true);
        }
    }
}
