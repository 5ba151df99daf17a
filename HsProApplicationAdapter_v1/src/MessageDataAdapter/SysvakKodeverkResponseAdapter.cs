/*
 * Processes a code-list response in the constructor. It marks the referenced outgoing Message as
 * sent now, deserializes the first payload, and finds the SVKREKVKODEVERK request linked to that
 * message. When the processing result reports respOK false, each vaccine read from the payload is
 * saved as a KODEVERKVACCINERESPONSE row tied to the request's Nr. The request then gets its
 * answer date and time. Any exception is logged when a log is given, then rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NHibernate;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Queries;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Helpers;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.MessageDataAdapter
{
    /// <summary>
    /// Its only state is the parsed response; its results are the rows it saves through the
    /// session.
    /// </summary>
    class SysvakKodeverkResponseAdapter : MessageAdapterBase
    {
        private readonly ISysvakKodeverkResponse _kodeverkResponse;

        public SysvakKodeverkResponseAdapter(IMsgHeadHandler msgHeadHandler, ISession session, string connectionString, string provider, ILog log, bool acceptInvalidSSN):base(msgHeadHandler)
        {
            try
            {
                MessageType = MessageType.SysvakKodeverkResponse;
                Subject = "Sysvak Kodeverk response";

                string senderId, recieverId;
                DateTime timestamp;
                string service, refToParent, refToMsg, senderRoleCode, senderDetailCode, receiverRoleCode;
                // Only refToMsg is used, to find the message this response answers.
                msgHeadHandler.GetMsgInfo(out senderId, out recieverId, out timestamp, out service, out refToParent, out senderRoleCode, out senderDetailCode, out refToMsg, out receiverRoleCode);

                // The referenced message is moved to the Sendt folder, with the current time as
                // its sent date.
                Message trMessage = MessageByMessageIdQuery.GetMsgQuery(session, refToMsg).UniqueResult<Message>();
                trMessage.Folder = MessageFolder.Sendt;
                trMessage.SentDate = DateTime.Now;

                session.SaveOrUpdate(trMessage);

                MemoryStream origStream;
                msgHeadHandler.GetPayloadAtIndex(0, out origStream);
                _kodeverkResponse = MessageSerializer.DeserializeMessage(MessageType.SysvakKodeverkResponse, origStream, true) as ISysvakKodeverkResponse;

                // The same refToMsg lookup is made again here, and its result is used to find the
                // code-list request row; UniqueResult throws if several requests match.
                Message originalMessage = MessageByMessageIdQuery.GetMsgQuery(session, refToMsg).UniqueResult<Message>();

                SVKREKVKODEVERK codeListRequest = session.CreateCriteria(typeof(SVKREKVKODEVERK)).Add(NHibernate.Criterion.Restrictions.Eq("Message", originalMessage))
                                         .UniqueResult<SVKREKVKODEVERK>();

                // The cursor enters the processing result, reads its three flags and steps out
                // again before TargetKodeverkResponse is called.
                _kodeverkResponse.TargetBehandlingsresultat();
                bool respOK, businessErrors, hasErrors;
                _kodeverkResponse.GetBehandlingsresultat(out respOK, out businessErrors, out hasErrors);

                _kodeverkResponse.StepOut();

                if (!respOK)
                {
                    _kodeverkResponse.TargetKodeverkResponse();
                    try
                    {
                        // Vaccines are read with SysvakUtils from the same payload stream, giving
                        // one row per vaccine with its name and description copied unchanged.
                        IList<ImportedVaccine> vaccines = SysvakUtils.GetImportedVaccines(origStream);
                        foreach (var vaccine in vaccines)
                        {
                            KODEVERKVACCINERESPONSE vaccineResponse = new KODEVERKVACCINERESPONSE
                                                                      {
                                                                          KODEVERKSLNO = codeListRequest.Nr,
                                                                          VACCINECODE = vaccine.VaccineName,
                                                                          VACCINEDESCRIPTION = vaccine.VaccineDescr
                                                                      };
                            session.SaveOrUpdate(vaccineResponse);
                        }

                    }
                    catch (Exception ex)
                    {
                        // The exception is logged and rethrown, and the outer catch then logs it a
                        // second time.
                        log?.Error(ex.ToString());
                        throw;
                    }
                    
                }
                // The answer date is today's date in Clarion form and the time is the current hour
                // and minute; both are set whether or not vaccines were imported.
                codeListRequest.SVARDATO = Converter.ConvertMicrosoftToClarionDate(DateTime.Today);
                codeListRequest.SVARKL = TimeConversionFromClarion.HourMenuteConverstionFromInt(DateTime.Now.Hour, DateTime.Now.Minute);
                session.SaveOrUpdate(codeListRequest);
            }
            catch (Exception ex)
            {
                // log may be null, in which case the exception is rethrown without being logged.
                log?.Error(ex.ToString());
                throw;
            }
        }
    }
}
