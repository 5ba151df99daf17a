/*
 * Applies an incoming application receipt to the database; the constructor does all the work. It
 * reads the receipt and the original message id through IAppRecHandler and finds the
 * INTERFACEMAPPING row of the sent message. It then updates that row's status, updates the
 * patient's pending HELFOMESSAGE rows and saves a Mail row, all through the given NHibernate
 * session. Every exception is caught and only logged, so the caller gets no sign from the
 * constructor of whether the update went through.
 */
using System;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain;
using NHibernate;

using System.Collections;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Serialization;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.MessageDataAdapter
{
    public class ApplicationReceipt
    {
        private IAppRecHandler _appRecHandler;
        /// <summary>
        /// log may be null; each log call below checks it first.
        /// </summary>
        public ApplicationReceipt(IAppRecHandler appRecHandler, ISession session, string connectionString, string provider, ILog log)
        {
            
            // Get the App Rec
            try
            {
                _appRecHandler = appRecHandler;
                string appRecStatus = string.Empty;
                string appRecErrorDetails = string.Empty;
                string appRecErrorText = string.Empty;
                string appRecErrorOid = string.Empty;
                string appRecDocId = string.Empty;
                string appRecDocid_type = string.Empty;
                DateTime appRecCreationTime;
                // appRecStatus from this call selects the new row status further down.
                _appRecHandler.GetAppRec(out appRecDocId, out appRecDocid_type, out appRecErrorOid, out appRecErrorText, out appRecCreationTime, out appRecErrorDetails, out appRecStatus);

                string OriginalmessageDataId;
                DateTime OriginalmessageDataIdTime;
                string OriginalmessageDataOid;
                // Get the message Id
                _appRecHandler.GetOriginalMsgId(out OriginalmessageDataId, out OriginalmessageDataIdTime, out OriginalmessageDataOid);
                
                //Get the database messageData we sent. 
                IList<INTERFACEMAPPING> interfaceMapping ;              
                
                ICriteria critMessData = session.CreateCriteria(typeof(INTERFACEMAPPING));
                // Trim strips surrounding whitespace from the OID before it is compared with
                // MSGID.
                critMessData.Add(NHibernate.Criterion.Restrictions.Like("MSGID", OriginalmessageDataOid.Trim()));
                interfaceMapping = critMessData.List<INTERFACEMAPPING>();

                if (log != null)
                {
                    log.Info(OriginalmessageDataOid);
                    log.Info(critMessData.ToString());
                    log.Info(session.Connection.Database);
                }

                // Get the database record
                INTERFACEMAPPING interfaceMap = new INTERFACEMAPPING();
                // Only the first matching row is used; with no match the receipt is logged and
                // dropped without saving anything.
                if (interfaceMapping.Count > 0)
                {
                    interfaceMap = interfaceMapping[0];
                    if (log != null)
                        log.Info(interfaceMap.REQUESTSLNO.ToString());
                }
                else
                {
                    if (log != null)
                        log.Info("Count is still zero");
                    return;
                }

                // Receipt status to row status: "1" gives 2, "2" gives 3, and "3" or any other
                // value, including empty, gives 4.
                switch (appRecStatus)
                {

                    case "1":
                        interfaceMap.STATUS = 2;
                        break;
                    case "2":
                        interfaceMap.STATUS = 3;
                        break;
                    case "3":
                        interfaceMap.STATUS = 4;
                        break;
                    default:
                        interfaceMap.STATUS = 4;
                        break;

                }

                interfaceMap.RESPONSEDATE = DateTime.Now;
                session.Save(interfaceMap);

                appRecErrorDetails = string.Empty;
                string Feil = string.Empty;

                ICriteria critPer = session.CreateCriteria(typeof(Person));
                critPer.Add(NHibernate.Criterion.Restrictions.Eq("Id", interfaceMap.REQUESTSLNO));
                // UniqueResult yields null when no Person has this Id and throws when several do.
                Person person = critPer.UniqueResult<Person>();
                List<string> appRecErrors = new List<string>();



                // Joins the error details with a " - " prefix each; for example errors A then B
                // give " - A - B", and no errors leave it empty.
                while (_appRecHandler.GetNextError(out appRecErrorText, out appRecErrorOid, out Feil))
                {
                    appRecErrorDetails = appRecErrorDetails + " - " + Feil;
                    appRecErrors.Add(appRecErrorText);
                    if (log != null)
                        log.Info(appRecErrorText);
                }

                // Mining the final report to dispatch HelfoMessage.
                IList<HELFOMESSAGE> helfo = new List<HELFOMESSAGE>();
                // Picks the person's HELFOMESSAGE rows still at STATUS 1; each gets the new
                // status, which is never 1, so an answered row is not picked again.
                ICriteria critHelfo = session.CreateCriteria(typeof(HELFOMESSAGE));
                critHelfo.Add(NHibernate.Criterion.Restrictions.Eq("PERSONNR", interfaceMap.REQUESTSLNO));
                critHelfo.Add(NHibernate.Criterion.Restrictions.Eq("STATUS", 1));
                helfo = critHelfo.List<HELFOMESSAGE>();

                string helfoeier = string.Empty;

                foreach (HELFOMESSAGE hlf in helfo)
             {
                 hlf.RESPONSETEXT = appRecErrorDetails;
                 hlf.STATUS = interfaceMap.STATUS;
                 hlf.RECEIVEDDATE = DateTime.Now;
                 // With several rows the mail recipient is the RAISEDBYEMPLOYEE of the last row
                 // iterated; with none it stays empty.
                 helfoeier = hlf.RAISEDBYEMPLOYEE;
                 session.Save(hlf);
             }
 
                // Finally save our message to mail. 
                Mail mail = new Mail();
                mail.AVSENDER = "***";
                // Date and time go through the Converter helpers into the form the Mail columns
                // take.
                mail.DATO = Converter.ConvertMicrosoftToClarionDate(System.DateTime.Today);
                mail.KLOKKA = TimeConversionFromClarion.HourMenuteConverstionFromInt(DateTime.Now.Hour, DateTime.Now.Minute);
                mail.MELDING = -1;
                mail.MOTTAKER = helfoeier;
                mail.STATUS = 1;
                // Reads person.Etternavn, so this step needs the Person found above.
                mail.TEKST = "Helfo Advarsel / Info detaljer for" + person.Etternavn + "-" + appRecErrorDetails;
                session.Save(mail);
 


            }
            catch (Exception ex)
            {
                // Exceptions are not rethrown; without a log they leave no trace.
                if (log != null)
                   log.Error(ex.ToString());
            } 
        }
    }
}
