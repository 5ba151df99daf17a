/*
 * Handles the response to an earlier vaccine event request entirely in the constructor. The
 * header's refToMsg finds the original Message, and the Oppgave linked to that message gets its
 * SYSVAK status set from the response's processing result. Validation messages from the payload
 * are gathered, minus two excluded causes. If any remain, the task's employee gets a Mail naming
 * the person and the causes, an error log row is saved, and a rejection row is created when none
 * exists yet. When no task is linked, handleNoTaskFoundForOriginalMessage logs what it can find
 * before the constructor throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Queries;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.HendelseResponse;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.MessageDataAdapter
{
    /// <summary>
    /// Besides the constructor it holds only a private diagnostic helper; its effect is the records
    /// saved through the caller's session.
    /// </summary>
    public class SysvakHendelseResponseAdapter : MessageAdapterBase
    {
        public SysvakHendelseResponseAdapter(IMsgHeadHandler msgHeadHandler, ISession session, ILog log) : base(msgHeadHandler)
        {
            _messageType = MessageType.SysvakHendelseResponse;
            Subject = "Sysvak Hendelse Response";

            string senderId, recieverId;
            DateTime timestamp;
            string service, refToParent, refToMsg, senderRoleCode, senderDetailCode, receiverRoleCode;
            // Of the header fields, only refToMsg is used, to find the message this one answers.
            msgHeadHandler.GetMsgInfo(out senderId, out recieverId, out timestamp, out service, out refToParent, out senderRoleCode, out senderDetailCode, out refToMsg, out receiverRoleCode);

            MemoryStream origStream;
            // The first payload is parsed as the event response, and the processing result and
            // validation messages below are read from it.
            msgHeadHandler.GetPayloadAtIndex(0, out origStream);
            SysvakHendelseResponseHandler sysvakHndlRspHndlr = new SysvakHendelseResponseHandler(origStream, true);

            // NHibernate's UniqueResult returns null when no message has the referenced id, and
            // that case aborts construction.
            Message originalMessage = MessageByMessageIdQuery.GetMsgQuery(session, refToMsg).UniqueResult<Message>();
            if (originalMessage == null)
                throw new System.Exception("Null reference exception, originalMessage is null");


            // The task is found through its direct link to the original message; UniqueResult
            // throws if more than one task matches.
            Oppgave oppgave = session.CreateCriteria(typeof(Oppgave))
                                     .Add(Restrictions.Eq("Message", originalMessage))
                                     .UniqueResult<Oppgave>();
            if (oppgave == null)
            {
                /**
                 * Oppgaver som genereres i HsPro SYSVAK modulen er assosiert med Message tabellen direkte, noe som gir en restriksjon
                 * på referansen som settes av systemet som sender requesten. Ved bruk av Oppslagstjenesten kan avsender
                 * sette RefToMsg til hva som helst (feil). HsPro svarer med riktig RefToMsg på sin side, men rammeverket kan ikke finne
                 * toppmeldingen ved innkommende svar. Derfor ønsker vi å gi en ordentlig logg på hva som skjer her slik at det er mulig å spore
                 * opp hva som kan ha skjedd her.
                 */
                handleNoTaskFoundForOriginalMessage(originalMessage,session, log);
                // handleNoTaskFoundForOriginalMessage catches its own errors, so this throw always
                // follows it and the response is not processed.
                throw new System.Exception("Null reference exception, oppgave is null");
            }


            // The status is set to 2 and replaced by 4 only when responsOK is false; the other two
            // result flags are not consulted.
            oppgave.SYSVAK = 2;

            sysvakHndlRspHndlr.TargetBehandlingsresultat();
            bool responsOK, responBusinessOK, responsHasErrors;
            sysvakHndlRspHndlr.GetBehandlingsresultat(out responsOK, out responBusinessOK, out responsHasErrors);

            if (!responsOK)
                oppgave.SYSVAK = 4;

            // The task is saved with its new status before the validation messages are read,
            // whatever they contain.
            session.SaveOrUpdate(oppgave);

            string respCause, respCauseName, respTerm, respValue;
            IList<ResponseValidating> rvlist = new List<ResponseValidating>();
            // GetNextValideringsmelding yields one validation message per call and returns false
            // when none remain.
            while (sysvakHndlRspHndlr.GetNextValideringsmelding(out respCause, out respCauseName, out respTerm, out respValue))
            {
                // A missing cause code throws, so one malformed validation message stops the whole
                // constructor.
                if (respCause == null)
                    throw new Exception("Schema error, Valideringsmelding.Arsak should not be null");

                // Causes A104 and A105 are dropped; any other cause is kept along with its name,
                // term and value.
                if (!respCause.Equals("A104") && !respCause.Equals("A105"))
                    rvlist.Add(new ResponseValidating(respCause, respCauseName, respTerm, respValue));
            }

            // With no kept validation messages, no mail or error rows are written.
            if (rvlist.Any())
            {

                // The mail text starts with the person's names, so each link from task to contact,
                // child and person is checked, and a missing one throws with its path in the
                // message.
                if (oppgave.RelatedKontakt == null)
                    throw new System.Exception("Null reference exception, oppgave.RelatedKontakt is null");
                if (oppgave.RelatedKontakt.RelatedBarn == null)
                    throw new System.Exception("Null reference exception, oppgave.RelatedKontakt.RelatedBarn is null");
                if (oppgave.RelatedKontakt.RelatedBarn.RelatedPerson == null)
                    throw new System.Exception("Null reference exception, oppgave.RelatedKontakt.RelatedBarn.RelatedPerson is null");


                // Both strings grow per kept message: for causes named X and Y, the mail text
                // becomes "first last, X, Y" and the error text "¿X¿Y".
                string messageToUser = string.Format("{0} {1}", oppgave.RelatedKontakt.RelatedBarn.RelatedPerson.Fornavn, oppgave.RelatedKontakt.RelatedBarn.RelatedPerson.Etternavn);
                string producterrors = string.Empty;
                foreach (ResponseValidating rv in rvlist)
                {
                    producterrors += "¿" + rv.RespCauseName;
                    messageToUser += ", " + rv.RespCauseName;
                }


                // The mail goes to the task's ANSATT, with the current date converted to the
                // Clarion date format and the time built from the current hour and minute.
                var newMail = new Mail()
                {
                    AVSENDER = "***",
                    DATO = Converter.ConvertMicrosoftToClarionDate(DateTime.Now),
                    KLOKKA = TimeConversionFromClarion.HourMenuteConverstionFromInt(DateTime.Now.Hour, DateTime.Now.Minute),
                    MELDING = -1,
                    MOTTAKER = oppgave.ANSATT,
                    STATUS = 1,
                    TEKST = messageToUser
                };

                session.Save(newMail);

                // The error log is tied to the task by ACTIVITYNR and carries the joined cause
                // names.
                var sysvakErrorLog = new SYSVAKERRORLOG
                {
                    REJECTEDDATE = DateTime.Now,
                    ACTIVITYNR = oppgave.Id,
                    ERRORMESSAGE = producterrors
                };
                bool recordExist = false;
                // An existing rejection row for the task is looked up by OPPNR, and recordExist
                // records whether one was found.
                var vak = session.CreateCriteria(typeof(SVKAVVISTVAKSINE))
                                     .Add(Restrictions.Eq("OPPNR", oppgave.Id))
                                     .UniqueResult<SVKAVVISTVAKSINE>();
                if (vak == null)
                    vak = new SVKAVVISTVAKSINE();
                else
                    recordExist = true;

                // The error log is saved whenever its text is non-empty.
                if (!String.IsNullOrEmpty(sysvakErrorLog.ERRORMESSAGE))
                {
                    session.Save(sysvakErrorLog);
                    // A rejection row is only created here, never updated: this needs responsOK
                    // true and no earlier row for the task, and it copies the date and the error
                    // text.
                    if (responsOK && !recordExist)
                    {
                        vak.AVVISTDATO = Converter.ConvertMicrosoftToClarionDate(DateTime.Now);
                        vak.AVVISTAV = 0;
                        vak.OPPNR = oppgave.Id;
                        vak.FEILMELDING = sysvakErrorLog.ERRORMESSAGE;

                        session.SaveOrUpdate(vak);
                    }    
                }
            }
        }

        /// <summary>
        /// Det kan oppstå tilfeller hvor Oppslagstjeneste sender en request med ugyldig reference i felt RefToMsg.
        /// In such cases we try to find the original message and give a userfriendly error message.
        /// </summary>
        /// <param name="originalMessage"></param>
        /// <param name="session"></param>
        /// <param name="log"></param>
        private void handleNoTaskFoundForOriginalMessage(Message originalMessage, ISession session, ILog log)
        {
            // Try to find task rebuild the link between request and message(response)
            // original message(request) was found
            try
            {
                // Every outcome, including failure, ends up only in the warning log; nothing is
                // returned to the caller.
                log.Warn("Detected missing link from original vaccine request to vaccine task");
                log.Warn("Trying to find original task");
                // ActivityLog rows tie message ids to task ids; only the first matching row is
                // followed.
                IList<ActivityLog> links = session.CreateCriteria(typeof(ActivityLog))
                                    .Add(Restrictions.Eq("MsgId", originalMessage.Id))
                                    .List<ActivityLog>();

                if (links.Count > 0)
                {
                    IList<Oppgave> task = session.CreateCriteria(typeof(Oppgave))
                                        .Add(Restrictions.Eq("Id", links[0].ActivityId))
                                        .List<Oppgave>();
                    // Zero tasks means the logged task id no longer exists.
                    if (task.Count == 0)
                    {
                        log.Warn("Vaccine task was deleted from HsPro");
                    }
                    else if (task.Count == 1)
                    {
                        // With one task, equal message ids mean the task still points at the
                        // original message although the lookup by message failed; different ids
                        // mean the task now refers to a newer message.
                        if (links[0].MsgId == task[0].Message.Id)
                        {
                            log.Warn("Vaccine task finding by criteria: task.message equals original message has failed.");
                        }
                        else
                        {
                            log.Warn("Duplicate request answer. Sent out newer message with id: " + task[0].Message.Id);
                        }
                    }
                    else
                    {
                        // When several tasks match, their ids are listed comma-separated, for
                        // example "12,15", for manual handling.
                        log.Warn("Found more than one Vaccine tasks. This request is assigned to following task id's: " +
                            string.Join(",",task.Select(o => o.Id.ToString()).ToArray()) + ". Needs to be cleaned up manually!");
                    }
                }
                else
                {
                    log.Warn("Orphan incoming message. Vaccine task not found in HsPro activity log");
                }
            }
            catch (Exception ex)
            {
                // Any exception during the search is logged with its full text and swallowed, so
                // the caller's own exception is the one that surfaces.
                log.Warn("Trying to find original vaccine task failed");
                log.Warn(ex.ToString());
            }
        }
    }
}
