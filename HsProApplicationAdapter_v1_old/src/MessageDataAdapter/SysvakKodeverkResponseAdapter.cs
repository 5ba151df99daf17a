/*
 * Records a Sysvak kodeverk response against the request it answers, with all the work done in the
 * constructor. It finds the INTERFACEMAPPING row for the incoming message reference and marks it
 * answered. It then loads the SVKREKVKODEVERK request that row points to, deserializes the first
 * payload and writes a KODEVERKVACCINERESPONSE row for every vaccine the response lists. The
 * response reader works like a cursor, so TargetBehandlingsresultat, GetBehandlingsresultat and
 * StepOut must run in that order before TargetKodeverkResponse moves it to the vaccine list. Every
 * write goes through the NHibernate session the caller passes in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.MessageDataAdapter
{

public class SysvakKodeverkResponseAdapter
{
    private ISysvakKodeverkResponse _kodeverkResponse;
    public SysvakKodeverkResponseAdapter(IMsgHeadHandler msgHeadHandler, ISession session, string connectionString, string provider, ILog log)
    {
      String from;
      String to;
      DateTime responseTimeout;
      String messageType;
      String urgency;
      String contextRef;
      String conversationRef;
      String messageRef;
      String relatesToConversation;
      msgHeadHandler.GetMsgInfo(out from, out to, out responseTimeout, out messageType, out urgency, out contextRef, out conversationRef, out messageRef, out relatesToConversation);
      
      // This is an exact match on MSGID. With no match the constructor returns at once and writes
      // nothing, not even the answer stamp on the request row.
      IList<INTERFACEMAPPING> interfaceMappingQuery;
      ICriteria criteria = session.CreateCriteria(typeof(INTERFACEMAPPING));
          criteria.Add(Restrictions.Eq("MSGID", messageRef));
          interfaceMappingQuery = criteria.List<INTERFACEMAPPING>();
          INTERFACEMAPPING interfaceMapping = new INTERFACEMAPPING();
          if(log != null){
              log.Info( session.Connection.Database );
              log.Warn( interfaceMappingQuery.Count.ToString() );                  
          }
          if (interfaceMappingQuery.Count > 0)
          {
            interfaceMapping = interfaceMappingQuery[0];
          }
          else
          {
            return;
          }
          // Status 2 marks the mapping as answered. If several rows share the MSGID, the first one
          // returned is used.
          interfaceMapping.RESPONSEDATE = DateTime.Now;
          interfaceMapping.STATUS = 2;
          session.SaveOrUpdate(interfaceMapping);

          criteria = session.CreateCriteria(typeof(SVKREKVKODEVERK));
          criteria.Add(Restrictions.Eq("Nr", interfaceMapping.REQUESTSLNO));
          // UniqueResult gives null when no request row has this Nr and throws when more than one
          // does. Both the vaccine rows and the stamping after the loop read this row.
          SVKREKVKODEVERK sVKrekvkodeverk = criteria.UniqueResult<SVKREKVKODEVERK>();

          MemoryStream response;
          msgHeadHandler.GetPayloadAtIndex(0, out response);
          _kodeverkResponse = MessageSerializer.DeserializeMessage(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageType.SysvakKodeverkResponse, response, true) as ISysvakKodeverkResponse;
          _kodeverkResponse.TargetBehandlingsresultat();
          bool harOverordnetFeil;
          bool harFeilForRequest;
          bool harFeilIMelding;
          _kodeverkResponse.GetBehandlingsresultat(out harOverordnetFeil, out harFeilForRequest, out harFeilIMelding);
          _kodeverkResponse.StepOut();
          // Only the overarching error flag stops the vaccine rows. The per-request and
          // per-message flags are read but do not change what is written.
          if (!harOverordnetFeil)
          {
              _kodeverkResponse.TargetKodeverkResponse();
              try
              {
                  String kodeverkKode;
                  String kodeverkNavn;
                  // GetNextVaksine returns false after the last vaccine. An exception partway
                  // through the list is logged below and ends the loop, while rows already passed
                  // to SaveOrUpdate stay in the session.
                  while(_kodeverkResponse.GetNextVaksine(out kodeverkKode, out kodeverkNavn)){
                      KODEVERKVACCINERESPONSE kodeverkVaksineResponse = new KODEVERKVACCINERESPONSE();
                      kodeverkVaksineResponse.KODEVERKSLNO = sVKrekvkodeverk.Nr;
                      kodeverkVaksineResponse.VACCINECODE = kodeverkKode;
                      kodeverkVaksineResponse.VACCINEDESCRIPTION = kodeverkKode;
                      session.SaveOrUpdate(kodeverkVaksineResponse);
                  }
                  
              }
              catch (Exception e)
              {
                  if(log != null){
                      log.Error(e.ToString());
                  }
              }
          }

          // The answer date and time are stamped whether or not any vaccines were written. SVARKL
          // holds hundredths of a second since midnight, so 14:30 gives 5220000.
          sVKrekvkodeverk.SVARDATO = Converter.ConvertMicrosoftToClarionDate(DateTime.Today);
          sVKrekvkodeverk.SVARKL   = TimeConversionFromClarion.HourMenuteConverstionFromInt(DateTime.Now.Hour, DateTime.Now.Minute);
          session.SaveOrUpdate(sVKrekvkodeverk);

    }
}
}
