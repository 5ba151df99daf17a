/*
 * Applies an incoming application receipt to stored data, with all the work done in the
 * constructor. It reads the receipt status and the sender reference from the handler, finds the
 * INTERFACEMAPPING row whose MSGID matches that reference, and stores a mapped status and a
 * response date on it. It then loads the Person whose Id equals that row's REQUESTSLNO and joins
 * the receipt's error texts. It copies that text and the status onto the HELFOMESSAGE rows for the
 * same number that are still in status 1, and saves a Mail for the employee who raised them. Any
 * exception is logged and swallowed.
 */
#region

using System;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Msg = Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;

#endregion

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.MessageDataAdapter
{
    public class ApplicationReceipt
    {
        private readonly IAppRecHandler _appRecHandler;

        /// <summary>
        /// The instance keeps only the handler. Every save goes through the caller's session, so
        /// when the changes reach the database depends on how that session is flushed.
        /// </summary>
        public ApplicationReceipt(IAppRecHandler appRecHandler, ISession session, string connectionString,
            string provider, ILog log)
        {
            try
            {
                _appRecHandler = appRecHandler;

                string id,
                    type,
                    icpcCd,
                    icpcv,
                    status,
                    appRefid;
                DateTime psTime;

                // Only status from this call is used later. psTime is overwritten by the next
                // call, whose senderRef becomes the lookup key.
                _appRecHandler.GetAppRec(out id, out type, out icpcCd, out icpcv, out psTime, out appRefid,
                    out status);

                string orgMsgId,
                    senderRef;
                _appRecHandler.GetOriginalMsgId(out orgMsgId, out psTime, out senderRef);


                ICriteria criteria = session.CreateCriteria(typeof (INTERFACEMAPPING));

                // No wildcard is added, so LIKE matches only a MSGID equal to the trimmed
                // reference, unless the reference itself contains % or _.
                criteria.Add(Restrictions.Like("MSGID", senderRef.Trim()));

                IList<INTERFACEMAPPING> list = criteria.List<INTERFACEMAPPING>();

                if (log != null)
                {
                    log.Info(senderRef);
                    log.Info(criteria.ToString());
                    log.Info(session.Connection.Database);
                }

                INTERFACEMAPPING match = new INTERFACEMAPPING();
                // Only the first row is used. With no row the constructor returns before any
                // status, person or mail change, and the empty INTERFACEMAPPING created above is
                // never saved.
                if (list.Count > 0)
                {
                    match = list[0];
                    if (log != null)
                    {
                        log.Info(match.REQUESTSLNO.ToString());
                    }
                }
                else
                {
                    if (log != null)
                    {
                        log.Info("Count is still zero");
                    }
                    return;
                }

                // Receipt status maps to stored status as follows: "1" gives 2, "2" gives 3, and
                // "3" or any other value, null included, gives 4.
                switch (status)
                {
                        //Positiv
                        case "1":
                        match.STATUS = 2;
                        break;

                        //Avvist
                        case "2":
                        match.STATUS = 3;
                        break;

                        //Avvist med kommentar
                        case "3":
                        match.STATUS = 4;
                        break;

                    default:
                        match.STATUS = 4;
                        break;
                }


                match.RESPONSEDATE = DateTime.Now;
                session.Save(match);

                string icpc = string.Empty;
                string errorCd = string.Empty;
                string errors = string.Empty;
                string usern = string.Empty;

                //Get person first
                criteria = session.CreateCriteria(typeof (Domain.Person));
                //Without PNR we wont connect this error message to any person
                criteria.Add(Restrictions.Eq("Id", match.REQUESTSLNO));
                // UniqueResult yields null when no Person has this Id. Building the mail text
                // below then throws, and the catch logs it after the mapping and message saves
                // were already issued.
                Person person = criteria.UniqueResult<Domain.Person>();

                var personErrors = new List<string>();

                // Each error appends " - " plus its user text, so errors "A" and "B" give " - A -
                // B". With no errors the text stays empty.
                while (_appRecHandler.GetNextError(out icpc, out errorCd, out usern))
                {
                    errors = errors + " - " + usern;
                    personErrors.Add(icpc);

                    if (log != null)
                    {
                        log.Info(icpc);
                    }
                }

                IList<HELFOMESSAGE> list2 = new List<HELFOMESSAGE>();
                criteria = session.CreateCriteria(typeof (HELFOMESSAGE));
                //Without PNR we wont connect this error message to any person
                criteria.Add(Restrictions.Eq("PERSONNR", match.REQUESTSLNO));
                // Each updated row takes the mapping's status, which is 2 to 4. The row therefore
                // leaves status 1, and a later receipt for the same number will not update it
                // again.
                criteria.Add(Restrictions.Eq("STATUS", 1));
                list2 = criteria.List<HELFOMESSAGE>();
                string sender = string.Empty;

                foreach (HELFOMESSAGE helfomsg in list2)
                {
                    helfomsg.RESPONSETEXT = errors;
                    helfomsg.STATUS = match.STATUS;
                    helfomsg.RECEIVEDDATE = DateTime.Now;
                    // After the loop, sender holds the last row's RAISEDBYEMPLOYEE and becomes the
                    // mail recipient. It stays empty when no row matched.
                    sender = helfomsg.RAISEDBYEMPLOYEE;
                    session.Save(helfomsg);
                }

                // Get personnel id and send notification.
                #region Melding til den som skal behandle personen.


                {
                    var helfomail = new Msg.Mail();
                    helfomail.AVSENDER = "***";
                    // DATO and KLOKKA are stored in Clarion form: the date is converted from
                    // today, and the time is packed from the current hour and minute.
                    helfomail.DATO = MessageTools_v1.Tools.Converter.ConvertMicrosoftToClarionDate(DateTime.Today);
                    helfomail.KLOKKA = TimeConversionFromClarion.HourMenuteConverstionFromInt(DateTime.Now.Hour,
                        DateTime.Now.Minute);
                    helfomail.MELDING = -1;
                    helfomail.MOTTAKER = sender;
                    helfomail.STATUS = 1;

                    helfomail.TEKST = "Helfo Advarsel / Info detaljer for" + person.Etternavn + "-" + errors;
                    session.Save(helfomail);
                }

                #endregion
            }
            catch (Exception e)
            {
                // Errors stop here, so the caller receives a constructed object with no sign of
                // failure.
                if (log != null)
                {
                    log.Error(e.ToString());
                }
            }
        }
    }
}
