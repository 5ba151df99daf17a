/*
 * Stores a Sysvak person search response against the search request it answers. The constructor
 * finds the INTERFACEMAPPING row for the incoming message reference, marks it answered, loads the
 * SVKPERSONSOK request it points to and stamps that request with the answer date and time. When
 * the request asks for it, the constructor also queues a Mail notice to the user in REGANSATT. It
 * then reads the first payload through a response cursor: first the processing result, then, if
 * there is no overarching error, each vaksinand with its address, recorded vaccinations and
 * missing vaccinations. These are saved as SVKPERSONSOKSVAR rows with SVKPERSONSOKSVARVAKSINER
 * children. The cursor calls must keep their order, because each Target call moves into a section
 * and StepOut returns to its parent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Helpers.Datatypes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokResponse.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.MessageDataAdapter
{

public class SysvakSokResponseAdapter
{
    private ISysvakSokResponse _handler;
    public SysvakSokResponseAdapter(IMsgHeadHandler msgHeadHandler, ISession session, string connectionString, string provider, ILog log)
    {
        // Every exception, including one from a null session or handler, is logged; all but the
        // end-of-data signal are rethrown to the caller.
        try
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
          
          IList<INTERFACEMAPPING> interfaceMappingQuery;
          ICriteria criteria = session.CreateCriteria(typeof(INTERFACEMAPPING));
          // Like acts as an exact match unless messageRef holds wildcards. Zero matches returns at
          // once with nothing written, and the first row wins when several match.
          criteria.Add(Restrictions.Like("MSGID", messageRef));
          interfaceMappingQuery = criteria.List<INTERFACEMAPPING>();
          if(log != null){
              log.Info( session.Connection.Database );
              log.Info( interfaceMappingQuery.Count.ToString() );                  
          }
          INTERFACEMAPPING interfaceMapping = new INTERFACEMAPPING();
          if (interfaceMappingQuery.Count > 0)
          {
            interfaceMapping = interfaceMappingQuery[0];
          }
          else
          {
            return;
          }
          // The mapping's status and response time are saved before the request row is looked up,
          // so the mapping is marked answered even if no SVKPERSONSOK row exists.
          interfaceMapping.RESPONSEDATE = DateTime.Now;
          interfaceMapping.STATUS = 2;
          session.SaveOrUpdate(interfaceMapping);
          if(log != null){
              log.Info( "Saved interfaceMapping" );                 
          }

          criteria = session.CreateCriteria(typeof(SVKPERSONSOK));
          criteria.Add(Restrictions.Eq("Nr", interfaceMapping.REQUESTSLNO));
          // UniqueResult gives null when no row has this Nr, and then everything below is skipped.
          // It throws if Nr matches several rows, which the outer catch logs and rethrows.
          SVKPERSONSOK sVKpersonsok = criteria.UniqueResult<SVKPERSONSOK>();
          if(log != null){
              if(sVKpersonsok == null){
              log.Info( "sVKPERSONSOK null" );  
              }else{
                  log.Info( "sVKPERSONSOK is not null" );  
              }               
          }
          if (sVKpersonsok != null)
          {
            ClarionDateTime cDateTime = new ClarionDateTime();
            sVKpersonsok.SVARDATO = cDateTime.DateTimeToClarionDate(DateTime.Now);
            // Seconds are dropped because only the hour and minute are passed, so 09:05:40 gives
            // 3240000 + 30000 = 3270000 hundredths of a second.
            sVKpersonsok.SVARKL = TimeConversionFromClarion.HourMenuteConverstionFromInt(DateTime.Now.Hour, DateTime.Now.Minute);
            // SUKSESSKODE is set to 0 before the payload is read, whatever error flags are found
            // later.
            sVKpersonsok.SUKSESSKODE = 0;
            // A notice is queued only when GIMELDINGOMSVAR is 1. Its text lists only the search
            // criteria that were filled in, each on its own line.
            if (sVKpersonsok.GIMELDINGOMSVAR == 1)
            {
                if(log != null){
                    log.Info( "Before Mail 2" );  
                }
              Mail mail = new Mail();
              mail.AVSENDER = "***";
              mail.DATO = Converter.ConvertMicrosoftToClarionDate(DateTime.Today);
              mail.KLOKKA = TimeConversionFromClarion.HourMenuteConverstionFromInt(DateTime.Now.Hour, DateTime.Now.Minute);
              mail.MELDING = -1;
              mail.MOTTAKER = sVKpersonsok.REGANSATT;
              mail.STATUS = 1;
              mail.TEKST = "Svar på søk med følgende kriterium er mottatt:    \n";
        
            
              // A PERFDT of 0 is treated as no birth date searched on. Any other value is turned
              // back into a DateTime for display.
              if (sVKpersonsok.PERFDT != 0)
              {
                mail.TEKST += "Fødselsdato:    " + Converter.ConvertClarionToMicrosoftDate(sVKpersonsok.PERFDT).ToString() + "\n";
              }
              if (!string.IsNullOrEmpty(sVKpersonsok.PERPNR))
              {
                mail.TEKST += "Personnummer:    " + sVKpersonsok.PERPNR.ToString() + "\n";
              }
              if (!string.IsNullOrEmpty(sVKpersonsok.PERENAVN))
              {
                mail.TEKST += "Etternavn:    " + sVKpersonsok.PERENAVN + "\n";
              }
              if (!string.IsNullOrEmpty(sVKpersonsok.PERFNAVN))
              {
                mail.TEKST += "Fornavn:    " + sVKpersonsok.PERFNAVN;
              }
              // A failed Mail save is logged and swallowed, so the response itself is still
              // processed.
              try{
                    session.Save(mail);  
                    if(log != null){
                        log.Info( "Saved Mail Successfully" );  
                    }
                }catch(Exception e){
                    if(log != null){
                        log.Info(e.ToString());  
                    }
                }      
            }

            MemoryStream response;
            msgHeadHandler.GetPayloadAtIndex(0, out response);
            // Payload 0 is read as the person search response. The cursor must be moved into
            // Behandlingsresultat before the three flags can be read.
            _handler = MessageSerializer.DeserializeMessage(MessageType.SysvakPersonSokResponse, response, true) as ISysvakSokResponse;
            _handler.TargetBehandlingsresultat();
            bool harOverordnetFeil;
            bool harFeilForRequest;
            bool harFeilIMelding;
            _handler.GetBehandlingsresultat(out harOverordnetFeil, out harFeilForRequest, out harFeilIMelding);
            // Only the first validation message is copied into the ARSAK fields, and any further
            // ones are not read.
            if (harFeilIMelding)
            {
                String feilKode;
                String feilTekst;
                String feilMeldingType;
                String elementReferanse;
                _handler.GetNextValideringsmelding(out feilKode, out feilTekst, out feilMeldingType, out elementReferanse);
                sVKpersonsok.ARSAKCODE = feilKode;
                sVKpersonsok.ARSAKNAVN = feilTekst;
                sVKpersonsok.ARSAKMESSAGETYPE = feilMeldingType;
            }
            _handler.StepOut();
            // With an overarching error, the request row gets no explicit SaveOrUpdate here and no
            // result rows are written.
            if (!harOverordnetFeil)
            {
              session.SaveOrUpdate(sVKpersonsok);
              if(log != null){
                    log.Info( "Saved sVKPERSONSOK Successfully" );                 
                }
              // Any exception from here on, including a failed parse of a single field, ends
              // processing of every remaining vaksinand. The catch below only logs it.
              try
              {
                // TargetNextVaksinand moves to the next vaksinand and returns false when none
                // remain.
                while (_handler.TargetNextVaksinand())
                {
                  SVKPERSONSOKSVAR personsvar = new SVKPERSONSOKSVAR();
                  personsvar.SVKPERSONSOKNR = sVKpersonsok.Nr;
                  String PERPNR;
                  String pnrType;
                  String PERKJONN;
                  String PERFNAVN;
                  String PERENAVN;
                  DateTime funksjonelltDataType;
                  String dataTypeVersion;
                  String vaksinandRelatertTilKrav;
                  String ekstraFelt1;
                  String ekstraFelt2;
                  // The out arguments come in a different order from the declarations above, so
                  // each variable's position in this call, not its name, decides which value it
                  // receives.
                  _handler.GetVaksinand(out PERPNR, out pnrType, out dataTypeVersion, out funksjonelltDataType, out PERKJONN, out PERFNAVN, out vaksinandRelatertTilKrav, out PERENAVN, out ekstraFelt1, out ekstraFelt2);
                  if(!string.IsNullOrEmpty(PERPNR)){
                      // This keeps the characters after the first six, so an 11-character value
                      // keeps its last 5. A value shorter than six characters throws, which ends
                      // the loop.
                      personsvar.PERPNR = PERPNR.Substring(6);
                  }
                  // DateTime.MinValue stands for an absent date and leaves PERFDT unset.
                  if(funksjonelltDataType != DateTime.MinValue){
                      personsvar.PERFDT = Converter.ConvertMicrosoftToClarionDate(funksjonelltDataType);
                  }
                  if(!string.IsNullOrEmpty(PERKJONN)){
                      // Convert.ToByte throws on non-numeric text or a value above 255, such as
                      // "300", and that ends the loop through the catch.
                      personsvar.PERKJONN = Convert.ToByte(PERKJONN);
                  }
                  if(!string.IsNullOrEmpty(PERFNAVN)){
                      personsvar.PERFNAVN = PERFNAVN;
                  }
                  if(!string.IsNullOrEmpty(PERENAVN)){
                      personsvar.PERENAVN = PERENAVN;
                  }

                  // TargetAdresse moves the cursor into the address section. The StepOut after the
                  // save moves it back, so the vaccination readers below work on the vaksinand.
                  _handler.TargetAdresse();
                  String kundeNr;
                  DateTime idag;
                  _handler.GetAdresse(out kundeNr, out idag);
                  int value = 0;
                  // TryParse sets value to 0 when kundeNr is null or not a number, so PERFYLKENR
                  // becomes 0 instead of throwing.
                  int.TryParse(kundeNr, out value);
                  personsvar.PERFYLKENR = value;
                  String _uttKodebeskr;
                  String _uttKode;
                  String tidsstrom;
                  String vaerpaaAdr;
                  String postnr;
                  String poststed;
                  String adresse;
                  String lengde;
                  _handler.GetBostedsomrade(out _uttKodebeskr, out _uttKode, out tidsstrom, out vaerpaaAdr, out adresse, out poststed, out postnr, out lengde);
                  if(!string.IsNullOrEmpty(tidsstrom)){
                      // Unlike the TryParse fields, Convert.ToInt32 throws on a non-numeric
                      // tidsstrom, which ends the loop.
                      personsvar.PERKOMMUNENR = Convert.ToInt32(tidsstrom);
                  }
                  if(!string.IsNullOrEmpty(adresse)){
                      personsvar.PERADRESSE = adresse;
                  }
                  value = 0;
                  int.TryParse(postnr, out value);
                  personsvar.PERPOSTNR = value;
                  // The person row is saved before its vaccinations, which copy its Nr into
                  // SVKPERSONSOKSVARNR.
                  session.SaveOrUpdate(personsvar);
                  if(log != null){
                        log.Info( "Saved sVKPERSONSOKSVAR Successfully" );                 
                    }
                  _handler.StepOut();
                  String vaksCRUD;
                  DateTime oppmarsmelDato;
                  DateTime oppmarndringsDato;
                  String vaksineKode;
                  String vaksineListeVersjon;
                  String vaksineListeGyldigFra;
                  String gsMarkedsforing;
                  String regInstNr;
                  bool resiprok;
                  String vaksineNavn;
                  String personSNr;
                  String relatertTilVaksinering;
                  String evalueringstidspunkt;
                  String evalueringsProtocol;
                  while (_handler.GetNextVaksinasjon(out vaksCRUD, out oppmarsmelDato, out oppmarndringsDato, out vaksineKode, out vaksineListeVersjon, out regInstNr, out vaksineListeGyldigFra, out gsMarkedsforing, out resiprok, out vaksineNavn, out relatertTilVaksinering, out personSNr, out evalueringstidspunkt, out evalueringsProtocol))
                  {
                    SVKPERSONSOKSVARVAKSINER vaksine = new SVKPERSONSOKSVARVAKSINER();
                    vaksine.SVKPERSONSOKSVARNR = personsvar.Nr;
                    vaksine.OPPHENDELSESDATO = Converter.ConvertMicrosoftToClarionDate(oppmarsmelDato);
                    vaksine.OPPHENDRINGSDATO = Converter.ConvertMicrosoftToClarionDate(oppmarndringsDato);
                    if(!string.IsNullOrEmpty(vaksineKode)){
                        vaksine.OPPVAKSINEKODE = vaksineKode;
                    }
                    // Type 1 marks a recorded vaccination, and the missing-vaccination loop below
                    // writes type 3 into the same table.
                    vaksine.OPPHENDELSESTYPE = 1;
                    value = 0;
                    int.TryParse(regInstNr, out value);
                    vaksine.OPPHREGINSTNR = value;
                    value = 0;
                    int.TryParse(personSNr, out value);
                    vaksine.OPPSNR = value;
                    vaksine.PersonSNr = 1;
                    vaksine.PersonRegInstNr = 1;
                    // A row whose CRUD value is null, or is "Sletting" after trimming, is built
                    // but not saved. The log line below is written either way.
                    if ((vaksCRUD != null) && (vaksCRUD.Trim() != "Sletting"))
                    {
                      session.SaveOrUpdate(vaksine);
                    }
                    if(log != null){
                        log.Info( "Saved sVKPERSONSOKSVARVAKSINER Successfully" );                 
                    }
                  }
                  // Missing vaccinations are read the same way until this getter returns false.
                  while (_handler.GetNextManglendeVaksinering(out vaksCRUD, out oppmarsmelDato, out oppmarndringsDato, out vaksineKode, out vaksineListeVersjon, out regInstNr, out vaksineListeGyldigFra, out gsMarkedsforing, out vaksineNavn, out relatertTilVaksinering, out evalueringstidspunkt, out evalueringsProtocol))
                  {
                    SVKPERSONSOKSVARVAKSINER vaksine = new SVKPERSONSOKSVARVAKSINER();
                    vaksine.SVKPERSONSOKSVARNR = personsvar.Nr;
                    vaksine.OPPHENDELSESDATO = Converter.ConvertMicrosoftToClarionDate(oppmarsmelDato);
                    vaksine.OPPHENDRINGSDATO = Converter.ConvertMicrosoftToClarionDate(oppmarndringsDato);
                    if(!string.IsNullOrEmpty(vaksineKode)){
                        vaksine.OPPVAKSINEKODE = vaksineKode;
                    }
                    vaksine.OPPHENDELSESTYPE = 3;
                    value = 0;
                    int.TryParse(regInstNr, out value);
                    vaksine.OPPHREGINSTNR = value;
                    value = 0;
                    int.TryParse(personSNr, out value);
                    vaksine.OPPSNR = value;
                    vaksine.PersonSNr = 1;
                    vaksine.PersonRegInstNr = 1;
                    if ((vaksCRUD != null) && (vaksCRUD.Trim() != "Sletting"))
                    {
                      session.SaveOrUpdate(vaksine);
                    }
                    if(log != null){
                        log.Info( "Saved sVKPERSONSOKSVARVAKSINER Successfully" );                 
                    }
                  }
                }
                // This steps back out of the response section, and it is skipped when an exception
                // ends the loop.
                _handler.StepOut();
              }
              catch (Exception e)
              {
                // The end-of-data signal is recognised by its exact message text. Both branches
                // only log, so no exception leaves this block.
                if(e.Message == "GetNext returns Null")
                {
                    if(log != null){
                        log.Info("GetNext returns Null");
                    }
                }
                else{
                    if(log != null){
                        log.Info( e.ToString() );  
                    }
                }
              }


            }


          }
        }catch(Exception e){
            if(e.Message == "GetNext returns Null")
            {
                if(log != null){
                    log.Info("GetNext returns Null");
                }
            }
            else{
                if(log != null){
                    log.Info( e.ToString() );  
                }
                throw;
            }
        }  

    }
}
}
