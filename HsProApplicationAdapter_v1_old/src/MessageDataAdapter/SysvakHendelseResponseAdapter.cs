/*
 * Applies a Sysvak event response to the stored task it answers. The constructor reads the
 * envelope's message id and deserializes the first payload as an ISysvakHendelseResponse. It finds
 * the INTERFACEMAPPING row for that id and, through it, the Oppgave. It then sets the task's
 * SYSVAK status from the processing result and stamps the mapping. It writes a Mail row carrying
 * the validation texts and, when there are any, an error log and possibly an SVKAVVISTVAKSINE row.
 * It returns early, before saving anything, when no mapping or no task is found.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.HendelseResponse.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.AdapterHelper;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.MessageDataAdapter
{
    public class SysvakHendelseResponseAdapter
    {
        private ISysvakHendelseResponse _hendelse;

        public SysvakHendelseResponseAdapter(IMsgHeadHandler msgHeadHandler, ISession session, string connectionString, string provider, ILog log)
        {
            string arkivsystem;
            string behandler;
            DateTime tidspunkt;
            string duplikatkontroll;
            string adressat;
            string ressurs;
            string kommunikasjonstype;
            string meldingsid;
            string meldingstype;
            
            msgHeadHandler.GetMsgInfo(out arkivsystem, out behandler, out tidspunkt, out duplikatkontroll, out adressat, 
                out ressurs, out kommunikasjonstype, out meldingsid, out meldingstype);

            MemoryStream payload;
            msgHeadHandler.GetPayloadAtIndex(0, out payload);
            _hendelse = MessageSerializer.DeserializeMessage(MessageType.SysvakHendelseResponse, payload, true) as ISysvakHendelseResponse;

            IList<INTERFACEMAPPING> im;
            ICriteria crit = session.CreateCriteria(typeof(INTERFACEMAPPING));
            // LIKE without wildcards acts as equality unless the id holds % or _; when several
            // rows match, the first is used.
            crit.Add(Restrictions.Like("MSGID", meldingsid));
            im = crit.List<INTERFACEMAPPING>();

            if (log != null)
            {
                log.Info(im.Count.ToString());
            }
            
            INTERFACEMAPPING interfaceMapping = new INTERFACEMAPPING();
            if (im.Count > 0)
            {
                interfaceMapping = im[0];
            }
            else
            {
                return;
            }

            crit = session.CreateCriteria(typeof(Oppgave));
            // REQUESTSLNO on the mapping is used as the Oppgave key, and UniqueResult expects at
            // most one row.
            crit.Add(Restrictions.Eq("Id", interfaceMapping.REQUESTSLNO));
            Oppgave oppgave = crit.UniqueResult<Oppgave>();
            if (oppgave == null) return;

            // Status 2 is set first and replaced by 4 only when the result code flag is false; the
            // mapping's STATUS mirrors the final value.
            oppgave.SYSVAK = 2;

            _hendelse.TargetBehandlingsresultat();
            bool kode, tekst, versjon;
            _hendelse.GetBehandlingsresultat(out kode, out tekst, out versjon);

            if (kode == false)
            {
                oppgave.SYSVAK = 4;
            }

            session.SaveOrUpdate(oppgave);

            interfaceMapping.RESPONSEDATE = DateTime.Now;
            interfaceMapping.STATUS = oppgave.SYSVAK;
            session.SaveOrUpdate(interfaceMapping);

            string personIdent, valideringskode, valideringstekst, valideringsversjon;

            SYSVAKERRORLOG elog = new SYSVAKERRORLOG();
            elog.REJECTEDDATE = DateTime.Now;
            elog.ACTIVITYNR = oppgave.Id;
            Boolean found = false;

            crit = session.CreateCriteria(typeof(SVKAVVISTVAKSINE));
            crit.Add(Restrictions.Eq("OPPNR", oppgave.Id));
            SVKAVVISTVAKSINE av = crit.UniqueResult<SVKAVVISTVAKSINE>();

            if (av == null)
            {
                av = new SVKAVVISTVAKSINE();
            }
            else
            {
                found = true;
            }

            string tekst6 = string.Empty;
            
            // The mail text starts with Fornavn, reached through RelatedKontakt, RelatedBarn and
            // RelatedPerson; a null link on that path throws NullReferenceException.
            tekst6 = oppgave.RelatedKontakt.RelatedBarn.RelatedPerson.Fornavn;
            
            // Each validation message is appended to the error log text after a separator
            // character and to the mail text after a comma; for example, texts X and Y give the
            // mail text Fornavn,X,Y.
            while (_hendelse.GetNextValideringsmelding(out personIdent, out valideringstekst, out valideringskode, out valideringsversjon))
            {
                elog.ERRORMESSAGE = elog.ERRORMESSAGE + '¿' + valideringstekst;
                tekst6 = tekst6 + ',' + valideringstekst;
            }

            // Written whenever the task was found, even with no validation messages, and addressed
            // to the task's ANSATT.
            Mail m = new Mail();
            m.AVSENDER = "***";
            m.DATO = Converter.ConvertMicrosoftToClarionDate(DateTime.Now);
            m.KLOKKA = TimeConversionFromClarion.HourMenuteConverstionFromInt(DateTime.Now.Hour, DateTime.Now.Minute);
            m.MELDING = -1;
            m.MOTTAKER = oppgave.ANSATT;
            m.STATUS = 1;
            m.TEKST = tekst6;
            session.Save(m);

            if (!string.IsNullOrEmpty(elog.ERRORMESSAGE))
            {
                session.Save(elog);

                // The rejection row is written only for a true result code with no existing row
                // for this task; an existing row is left as it is.
                if (kode && found == false)
                {
                    av.AVVISTDATO = Converter.ConvertMicrosoftToClarionDate(DateTime.Now);
                    av.AVVISTAV = 0;
                    av.OPPNR = oppgave.Id;
                    av.FEILMELDING = elog.ERRORMESSAGE;
                    session.SaveOrUpdate(av);
                }
            }
        }
    }
}
