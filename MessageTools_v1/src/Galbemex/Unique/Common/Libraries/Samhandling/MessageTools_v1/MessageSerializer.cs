/*
 * Turns XML message streams into typed message handlers, serializes them back, and reports which
 * message types support preview. A type can come in three ways: as a string, mapped through
 * GetMessageTypeFromString; as a MessageType value; or by reading the stream in
 * AutoDetectMessageType, which looks at the root namespace, the first MsgHead payload, or the
 * Fenrerel root names. Each way ends in the dispatch switch of the four-argument
 * DeserializeMessage. The stream's Position is state shared by every probe and handler, and the
 * probes reset it to 0, so callers must pass a seekable stream. Only the Fenrerel branch can set
 * the discard flag.
 */
using System;
using System.IO;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.BehandlerKrav;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJEkstrakt;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJTilleggsinfo;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.SMSLink;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.HendelseRequest;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.HendelseResponse;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokRequest;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokResponse;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Vederlagstrekk;

using System.Xml;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1 {
    /// <summary>
    /// This class implements the strategy pattern
    /// for the methods being available
    /// </summary>
    public static class MessageSerializer {
        /// <summary>
        /// Entry point for callers that know the type by name. An unrecognised name throws inside
        /// GetMessageTypeFromString, before the stream is read.
        /// </summary>
        public static IMessage DeserializeMessage(string messageType, Stream xmlMessage, bool verifySchema) {
            // Translate messageType to messagetype enum
            var mt = GetMessageTypeFromString(messageType);

            // Some names map to a type that has no case in the dispatch switch, and the switch
            // then returns null. For example, "sykmeld" maps to SYKMELD, gets null back, and leads
            // to the exception below carrying "sykmeld".
            var message = DeserializeMessage(mt, xmlMessage, verifySchema);
            if (message == null) {
                throw new UnknownMessageTypeException(messageType);
            }
            return message;
        }

        /// <summary>
        /// Same as the three-argument overload below, except the Fenrerel discard flag is dropped.
        /// </summary>
        public static IMessage DeserializeMessageAutoDetect(Stream xmlMessage, bool verifySchema) {
            bool discardMessage;
            return DeserializeMessageAutoDetect(xmlMessage, verifySchema, out discardMessage);
        }

        /// <summary>
        /// The type detected from the stream decides the handler. discardMessage can only come back
        /// true when detection lands on FENREREL.
        /// </summary>
        public static IMessage DeserializeMessageAutoDetect(Stream xmlMessage, bool verifySchema, out bool discardMessage) {
            // Autodetect message type
            var mt = AutoDetectMessageType(xmlMessage, verifySchema);

            // UNKNOWN is returned when there is no root namespace, or when the namespace is
            // unmapped and the message is not Fenrerel.
            if (mt == MessageType.UNKNOWN) {
                throw new UnknownMessageTypeException("Unable to autodetect message type");
            }

            // The autodetection may establish a MessageType
            // that requires extra information like i.e. Fenrerel
            // In these cases the correct types must be extracted either
            // elsewhere in this code or by calling the correct structures afterwards
            var message = DeserializeMessage(mt, xmlMessage, verifySchema, out discardMessage);

            // Null means the detected type reached the default branch of the dispatch switch,
            // because no handler case exists for it.
            if (message == null) {
                throw new UnknownMessageTypeException("Deserialized message to null. Autodetected message type: " + mt);
            }

            return message;
        }

        /// <summary>
        /// This overload drops the discard flag. Fenrerel callers that need it must use the
        /// overload with the out parameter.
        /// </summary>
        public static IMessage DeserializeMessage(MessageType mt, Stream xmlMessage, bool verifySchema) {
            // Receives the discard flag so that it can be ignored.
            bool tmp;
            return DeserializeMessage(mt, xmlMessage, verifySchema, out tmp);
        }

        /// <summary>
        /// Two steps run in order: first the MsgHead probe, which may override mt, then the switch,
        /// which builds the handler. The probe always leaves Position at 0, so every handler starts
        /// reading from the beginning of the stream.
        /// </summary>
        public static IMessage DeserializeMessage(MessageType mt, Stream xmlMessage, bool verifySchema, out bool discardMessage) {
            // The out flag is set here and changed only by the Fenrerel branch. Every other type
            // returns with it false.
            discardMessage = false;

            // Since i.e. HENVISNING must be able to contain a HODEMELDING
            // we must check if we match HODEMELDING prior to all others
            if (IsMsgHeadType(mt, xmlMessage)) {
                // The probe only runs for the types listed in IsMsgHeadType. FENREREL, APPREC,
                // SMSLINK, the EPJ types and ANY are never redirected to HODEMELDING here, even
                // when their root is a MsgHead.
                mt = MessageType.HODEMELDING;
            }

            // Some enum values share a handler: KONSULTASJON and HelseopplysningerTilLege go to
            // one handler, and HelseopplysningerVedSoknad and HELSEOPPLYSNINGER go to another. Any
            // value without a case returns null.
            switch (mt) {
                case MessageType.HENVISNING:
                    // Henvisning, Epikrise, AppRec and Labsvar are built through static
                    // CreateHandler calls, while the other types are constructed directly.
                    return HenvisningHandler.CreateHandler(xmlMessage, verifySchema);
                case MessageType.EPIKRISE:
                    return EpikriseHandler.CreateHandler(xmlMessage, verifySchema);
                case MessageType.APPREC:
                    return AppRecCommon.CreateHandler(xmlMessage, verifySchema);
                case MessageType.LABSVAR:
                    return LabsvarHandler.CreateHandler(xmlMessage, verifySchema);
                case MessageType.DIALOGMELDING:
                    return new DialogmeldingHandler(xmlMessage, verifySchema);
                case MessageType.INNLEGGELSESRAPPORT:
                    return new InnleggelsesrapportHandler(xmlMessage, verifySchema);
                case MessageType.KONSULTASJON:
                case MessageType.HelseopplysningerTilLege:
                    return new HelseopplysningerTilLegeHandler(xmlMessage, verifySchema);
                case MessageType.HelseopplysningerVedSoknad:
                case MessageType.HELSEOPPLYSNINGER:
                    return new HelseopplysningerHandler(xmlMessage, verifySchema);
                case MessageType.FRAVARSMELDING:
                    return new MeldingFravarHandlerV15(xmlMessage, verifySchema);
                case MessageType.ORIENTERING_TJENESTETILBUD:
                    return new OrienteringOmTjenestetilbudHandler(xmlMessage, verifySchema);
                case MessageType.PASIENTLOGISTIKK:
                    return new PasientlogistikkHandler(xmlMessage, verifySchema);
                case MessageType.TVERRFAGLIG_EPIKRISE:
                    return new TverrfagligEpikriseHandler(xmlMessage, verifySchema);
                case MessageType.MEDISINSKE_OPPLYSNINGER:
                    return new MedisinskeOpplysningerHandler(xmlMessage, verifySchema);
                case MessageType.BEHANDLERKRAV:
                    return new BehandlerKravHandler(xmlMessage, verifySchema);
                case MessageType.HODEMELDING:
                    return new MsgHeadHandler(xmlMessage, verifySchema);
                case MessageType.SMSLINK:
                    // The SMSLink handler is not given verifySchema, so the caller's schema flag
                    // has no effect for this type.
                    return new SMSLinkHandler(xmlMessage);
                case MessageType.FENREREL:
                    // Only Fenrerel can ask for the message to be discarded. The handler decides
                    // this through the out flag.
                    return FenrerelHandler.Create(xmlMessage, verifySchema, out discardMessage);
                case MessageType.EPJEKSTRAKT:
                    return new EPJEkstraktHandler(xmlMessage, verifySchema);
                case MessageType.EPJCAVE:
                    return new EPJCaveHandler(xmlMessage, verifySchema);
                case MessageType.EPJJOURNALNOTAT:
                    return new EPJJournalnotatHandler(xmlMessage, verifySchema);
                case MessageType.EPJLEGEMIDDEL:
                    return new EPJLegemiddelHandler(xmlMessage, verifySchema);
                case MessageType.EPJTILLEGGSINFO:
                    return new EPJTilleggsinfoHandler(xmlMessage, verifySchema);
                case MessageType.EPJMSGHEAD:
                    return new EPJMsgHeadHandler(xmlMessage, verifySchema);
                case MessageType.SYSVAKHENDELSEREQUEST:
                    return new SysvakHendelseRequestHandler(xmlMessage, verifySchema);
                case MessageType.SYSVAKHENDELSERESPONSE:
                    return new SysvakHendelseResponseHandler(xmlMessage, verifySchema);
                case MessageType.SYSVAKKODEVERKREQUEST:
                    return new SysvakKodeverkRequestHandler(xmlMessage, verifySchema);
                case MessageType.SYSVAKKODEVERKRESPONSE:
                    return new SysvakKodeverkResponseHandler(xmlMessage, verifySchema);
                case MessageType.SYSVAKSOKREQUEST:
                    return new SysvakSokRequestHandler(xmlMessage, verifySchema);
                case MessageType.SYSVAKSOKRESPONSE:
                    return new SysvakSokResponseHandler(xmlMessage, verifySchema);
                case MessageType.VEDERLAGSTREKK:
                    return new VederlagstrekkHandler(xmlMessage, verifySchema);
                case MessageType.REKVISISJON:
                    return new RekvisisjonHandler(xmlMessage, verifySchema);
                case MessageType.ANY:
                    // ANY hands off to autodetection, which calls this method again with the
                    // detected type and passes the same discard flag through. The MsgHead probe
                    // above has already reset Position to 0 for this call.
                    return DeserializeMessageAutoDetect(xmlMessage, verifySchema, out discardMessage);
                default:
                    // Only the public string and autodetect wrappers turn null into
                    // UnknownMessageTypeException; code that calls this overload directly must
                    // check for null itself.
                    return null; // Unknown message type
            }
        }

        /// <summary>
        /// The message serializes itself. A null message fails with a NullReferenceException when
        /// SerializeMessage is called on it.
        /// </summary>
        public static void SerializeMessage(IMessage message, out MemoryStream xmlMessage) {
            xmlMessage = message.SerializeMessage();
        }

        /// <summary>
        /// This method will give you the Messagetype which is required by the serializer method parameters.
        /// XML document sent between clinics and Gatekeeper contains a tag with the Messagetype (case insensitive).
        /// </summary>
        /// <param name="messageType"></param>
        /// <returns></returns>
        public static MessageType GetMessageTypeFromString(string messageType) {

            // This method must accept any string as messagetype representation to handle
            // i.e. HODEMELDING POM message types.  Which have different message
            // structures

            if (string.IsNullOrEmpty(messageType)) {
                // The exception carries a placeholder text, because the input itself holds nothing
                // to show.
                throw new UnknownMessageTypeException("<messagetype null or empty>");
            }

            // Lower-casing the name makes the match case-insensitive, so "HENVISNING" and
            // "Henvisning" both reach the "henvisning" case.
            var mt = messageType.ToLower();

            // Many aliases collapse onto one type. For example, each of the five svar_* codes and
            // "labsvar" give LABSVAR.
            switch (mt) {
                case "henvisning":
                    return MessageType.HENVISNING;
                case "epikrise":
                    return MessageType.EPIKRISE;
                case "dialog_foresporsel":
                case "dialog_avvik":
                case "dialog_notat":
                case "dialog_svar":
                case "dialogmelding":
                    return MessageType.DIALOGMELDING;
                case "hodemelding":
                    return MessageType.HODEMELDING;
                case "apprec":
                    return MessageType.APPREC;
                case "svar_cyt":
                case "svar_hist":
                case "svar_kkl":
                case "svar_mbio":
                case "svar_rtg":
                case "labsvar":
                    return MessageType.LABSVAR;
                case "orientering_tjenestetilbud":
                    return MessageType.ORIENTERING_TJENESTETILBUD;
                case "konsultasjon_lege":
                case "konsultasjon":
                case "helseopplysninger_lege":
                    // Both "konsultasjon" strings yield HelseopplysningerTilLege, so this method
                    // never returns KONSULTASJON, even though that enum value exists.
                    return MessageType.HelseopplysningerTilLege;
                case "overf_helseopp":
                case "overforing_medisinske_opplysninger":
                case "medisinske_opplysninger":
                    return MessageType.MEDISINSKE_OPPLYSNINGER;
                case "tverrfaglig_epikrise":
                case "utskrivningsrapport":
                    return MessageType.TVERRFAGLIG_EPIKRISE;
                case "innleggelsesrapport":
                    return MessageType.INNLEGGELSESRAPPORT;
                case "legemiddelhandtering":
                    return MessageType.LEGEMIDDELHANDTERING;
                case "fravarsmelding":
                    return MessageType.FRAVARSMELDING;
                case "helseoppl_soknad":
                case "helseopplysninger":
                    // "helseopplysninger" yields HelseopplysningerVedSoknad, not
                    // HELSEOPPLYSNINGER, so this method never returns the latter.
                    return MessageType.HelseopplysningerVedSoknad;
                case "log_innlagt":
                case "log_avmelding":
                case "log_dod":
                case "log_utskrevet":
                case "log_utskrivningsklar":
                case "pasientlogistikk":
                    return MessageType.PASIENTLOGISTIKK;
                case "fenrerel":
                    return MessageType.FENREREL;
                case "smslink":
                    return MessageType.SMSLINK;
                case "epj-ekstrakt_sumo":
                case "epj-ekstrakt":
                case "epjmsghead":
                    // These names match the EPJ-Ekstrakt MsgHead types that autodetection also
                    // maps to EPJMSGHEAD, so both paths reach EPJMsgHeadHandler.
                    return MessageType.EPJMSGHEAD;
                case "behandlerkrav":
                case "fom":
                case "kom":
                case "hom":
                case "lom":
                case "psom":
                case "tom":
                case "prom":
                    // The short claim codes all resolve to BEHANDLERKRAV, the same type
                    // autodetection returns for a MsgHead of type "POM".
                    return MessageType.BEHANDLERKRAV;
                case "kodeverkrequest":
                    return MessageType.SYSVAKKODEVERKREQUEST;
                case "kodeverkresponse":
                    return MessageType.SYSVAKKODEVERKRESPONSE;
                case "hendelserequest":
                    return MessageType.SYSVAKHENDELSEREQUEST;
                case "hendelseresponse":
                    return MessageType.SYSVAKHENDELSERESPONSE;
                case "sokrequest":
                    return MessageType.SYSVAKSOKREQUEST;
                case "sokresponse":
                    return MessageType.SYSVAKSOKRESPONSE;
                case "any":
                    // ANY is not a real format; the dispatch switch turns it into autodetection.
                    return MessageType.ANY;
                case "innrapportering_trekk":
                case "innrapportering_trekk_retur":
                    return MessageType.VEDERLAGSTREKK;
                case "somo_mamma":
                    // SOMO_MAMMA, NPRUTVEKSLING and SYKMELD are recognised as names but have no
                    // dispatch case, so deserializing them by name throws, and SupportsPreview
                    // returns false for them.
                    return MessageType.SOMO_MAMMA;
                case "nprutveksling":
                    return MessageType.NPRUTVEKSLING;
                case "sykmeld":
                    return MessageType.SYKMELD;
                default:
                    // The exception keeps the caller's original spelling, not the lower-cased
                    // form.
                    throw new UnknownMessageTypeException(messageType);
            }
        }

        /// <summary>
        /// Reads an xmlstream and tries to autodetect which messagetype it is
        /// This method is used for consumers which utilizes ANY to autodetect the type
        /// </summary>
        /// <param name="xmlMessage"></param>
        /// <returns></returns>
        public static MessageType AutoDetectMessageType(Stream xmlMessage, bool verifySchema) {
            // Each probe of the stream below relies on the stream being seekable. The Fenrerel and
            // MsgHead checks reset Position to 0 themselves.
            string messageNamespace = MessageHandler.GetMessageNamespace(xmlMessage);

            // If the namespace is null, we buckle ukhut... can't proceed
            if (messageNamespace == null) {
                // The autodetect wrapper turns UNKNOWN into UnknownMessageTypeException.
                return MessageType.UNKNOWN;
            }

            // For an unmapped namespace this is UNKNOWN, which leads to the Fenrerel check at the
            // end of the method.
            MessageType rv = Namespaces.GetNamespaceMessageType(messageNamespace);

            // If we're dealing with a MsgHead we need to extract the
            // type within the MsgHead and return this instead
            if (rv == MessageType.HODEMELDING) {
                // The envelope is parsed in full with the caller's schema flag, only to find out
                // its inner type. The dispatch later parses the stream again.
                MsgHeadHandler msgHead = new MsgHeadHandler(xmlMessage, verifySchema);

                // Then look up the correct messagetype for the payload and serialize
                msgHead.TargetMsgInfo();
                // Only type is used below; the other out values are needed for the call but are
                // then discarded.
                string type;
                string typeVersion;
                DateTime genDate;
                string genTerm;
                string genComp;
                string receTerm;
                string receComp;
                string frmCat;
                string toCat;
                // The calls go TargetMsgInfo, then GetMsgInfo, then StepOut before any payload is
                // accessed; keep that order when adding cases. type must not be null, because
                // ToUpper is called on it.
                msgHead.GetMsgInfo(
                    out type,
                    out typeVersion,
                    out genDate,
                    out genTerm,
                    out genComp,
                    out receTerm,
                    out receComp,
                    out frmCat,
                    out toCat);

                // Need to check for "special" messages
                switch (type.ToUpper()) {
                    // POM?
                    case "POM":
                        // A "POM" envelope is classed by its header alone, without looking at its
                        // payloads. BEHANDLERKRAV is in the MsgHead probe list, so if the root is
                        // a MsgHead in the 2006-05-24 namespace, the dispatch still hands it to
                        // MsgHeadHandler.
                        return MessageType.BEHANDLERKRAV;

                    // Handle new MsgHead structures for EPJ-Ekstrakt/Sumo....
                    case "EPJ-EKSTRAKT_SUMO":
                    case "EPJ-EKSTRAKT":
                        // EPJMSGHEAD is not in the MsgHead probe list, so these envelopes go
                        // straight to EPJMsgHeadHandler.
                        return MessageType.EPJMSGHEAD;
                }


                // Then on to the heavy lifting

                msgHead.StepOut(); // Exit MessageFrame

                // Any payload as if not the message is just an ack....
                if (msgHead.PayloadCount == 0) {
                    // An envelope without payloads, such as a bare acknowledgement, is classed as
                    // the envelope itself.
                    return MessageType.HODEMELDING;
                }

                // We only interogate the first payload...
                MemoryStream payloadData;
                // Only index 0 is examined; any later payloads never affect the result.
                msgHead.GetPayloadAtIndex(0, out payloadData);
                // A missing payload stream falls back to the envelope type rather than failing.
                if (payloadData == null) {
                    return MessageType.HODEMELDING;
                }

                // The payload is detected with the same rules, so a nested MsgHead recurses again,
                // and an unmapped payload can still be found to be Fenrerel.
                MessageType rvMsg = AutoDetectMessageType(payloadData, verifySchema);
                // A payload whose type cannot be detected does not make the whole message unknown;
                // the envelope type is used instead.
                if (rvMsg == MessageType.UNKNOWN) {
                    return MessageType.HODEMELDING;
                }

                // The result names the payload's type, but the caller still holds the envelope
                // stream. For a probed type such as HENVISNING, the dispatch re-checks the root
                // and uses MsgHeadHandler when the envelope is a 2006-05-24 MsgHead.
                return rvMsg;
            }

            // In case of no match we check the Fenrerel message
            if (rv == MessageType.UNKNOWN && IsFenrerelMessageType(xmlMessage)) {
                // Fenrerel is only considered when the namespace matched nothing, so a mapped
                // namespace always wins.
                return MessageType.FENREREL;
            }

            // Here rv is either a mapped type or UNKNOWN; HODEMELDING envelopes have already
            // returned above.
            return rv;
        }

        /// <summary>
        /// Indicates which message types supports preview of the message content.
        /// </summary>
        /// <param name="messageType"></param>
        /// <returns></returns>
        public static bool SupportsPreview(string messageType) {
            // Any failure to map the name, including null, empty or unknown names, simply means no
            // preview.
            MessageType mt;
            try {
                mt = GetMessageTypeFromString(messageType);
            }
            catch {
                return false;
            }

            // Example: "svar_mbio" maps to LABSVAR and returns true, while "fom" maps to
            // BEHANDLERKRAV and returns false, as do the Sysvak and VEDERLAGSTREKK types.
            switch (mt) {
                case MessageType.HENVISNING:
                case MessageType.EPIKRISE:
                case MessageType.DIALOGMELDING:
                case MessageType.HODEMELDING:
                case MessageType.APPREC:
                case MessageType.INNLEGGELSESRAPPORT:
                case MessageType.KONSULTASJON:
                case MessageType.LEGEMIDDELHANDTERING:
                case MessageType.FRAVARSMELDING:
                case MessageType.ORIENTERING_TJENESTETILBUD:
                case MessageType.MEDISINSKE_OPPLYSNINGER:
                case MessageType.PASIENTLOGISTIKK:
                case MessageType.TVERRFAGLIG_EPIKRISE:
                case MessageType.LABSVAR:
                case MessageType.SMSLINK:
                case MessageType.FENREREL:
                case MessageType.EPJEKSTRAKT:
                case MessageType.EPJCAVE:
                case MessageType.EPJJOURNALNOTAT:
                case MessageType.EPJLEGEMIDDEL:
                case MessageType.EPJTILLEGGSINFO:
                case MessageType.EPJMSGHEAD:
                case MessageType.HelseopplysningerTilLege:
                case MessageType.HelseopplysningerVedSoknad:
                case MessageType.HELSEOPPLYSNINGER:
                case MessageType.REKVISISJON:
                return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Checks the root element only by name, ignoring its namespace. Any read or parse error
        /// means "not Fenrerel".
        /// </summary>
        private static bool IsFenrerelMessageType(Stream xmlMessage) {
            try {
                var reader = MessageHandler.GetMessageElement(xmlMessage);
                // The comparison ignores case, so "maMessage" and "BookingMessage" both match.
                if (reader.Name.ToUpper() == "MAMESSAGE" || reader.Name.ToUpper() == "BOOKINGMESSAGE") {
                    return true;
                }
            }
            catch {
                // Don't want to rethrow any exceptions
                return false;
            }
            finally {
                // The reset runs on every exit path, so the dispatch or the Fenrerel handler can
                // read the stream from the start.
                xmlMessage.Position = 0;
            }

            return false;
        }

        /// <summary>
        /// Reports whether a stream requested as one of the listed payload types is really wrapped
        /// in a MsgHead envelope. Unlisted types skip the read and return false.
        /// </summary>
        private static bool IsMsgHeadType(MessageType mt, Stream xmlMessage) {
            try {
                // Skip the MsgHead lookup in the DeserializeMessage method if it's included with the messagetype
                switch (mt) {
                    case MessageType.HENVISNING:
                    case MessageType.EPIKRISE:
                    case MessageType.LABSVAR:
                    case MessageType.REKVISISJON:
                    case MessageType.DIALOGMELDING:
                    case MessageType.INNLEGGELSESRAPPORT:
                    case MessageType.KONSULTASJON:
                    case MessageType.FRAVARSMELDING:
                    case MessageType.ORIENTERING_TJENESTETILBUD:
                    case MessageType.MEDISINSKE_OPPLYSNINGER:
                    case MessageType.PASIENTLOGISTIKK:
                    case MessageType.TVERRFAGLIG_EPIKRISE:
                    case MessageType.BEHANDLERKRAV:
                    case MessageType.SYSVAKHENDELSEREQUEST:
                    case MessageType.SYSVAKHENDELSERESPONSE:
                    case MessageType.SYSVAKKODEVERKREQUEST:
                    case MessageType.SYSVAKKODEVERKRESPONSE:
                    case MessageType.SYSVAKSOKREQUEST:
                    case MessageType.SYSVAKSOKRESPONSE:
                    case MessageType.HelseopplysningerTilLege:
                    case MessageType.HelseopplysningerVedSoknad:
                    case MessageType.HELSEOPPLYSNINGER:
                    case MessageType.VEDERLAGSTREKK:
                        // Earlier reads may have moved the stream, so reading the root must start
                        // from 0.
                        xmlMessage.Position = 0;
                        // Then check for MsgHead - skip if it's too expensive
                        XmlReader reader = MessageHandler.GetMessageElement(xmlMessage);
                        // Both parts must match exactly and with case: local name "MsgHead" and
                        // the 2006-05-24 namespace. A MsgHead in any other namespace is not
                        // treated as an envelope here.
                        return (reader.LocalName == "MsgHead" && reader.NamespaceURI == "http://www.kith.no/xmlstds/msghead/2006-05-24");
                }
            }
            catch {
                // Skip and return false
            }
            finally {
                // This runs even for unlisted types, so every call to the four-argument
                // DeserializeMessage reaches its switch with Position at 0.
                xmlMessage.Position = 0;
            }

            return false;
        }
    }
}
