/*
 * Handles an incoming Sysvak person-search response. It deserializes the first payload of the
 * message, marks the stored Message as received, and writes the search results through the
 * NHibernate session. All the work runs in the constructor. The constructor finds the Message by
 * the header's communication reference and then the SVKPERSONSOK row linked to that message. When
 * that row exists, it is stamped with the response date and time and a Mail row may be saved.
 * Unless the result flag is set, one SVKPERSONSOKSVAR row is then stored per returned person, with
 * vaccination rows beneath it. The handler calls are stateful, so the order of the Target, Get and
 * StepOut calls decides what each read returns.
 */
using System;
using System.IO;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Helpers.Datatypes;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Queries;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokResponse.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using NHibernate;
using NHibernate.Criterion;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.MessageDataAdapter
{
    /// <summary>
    /// Built once per received response; the constructor does all of the processing, and the
    /// instance keeps only the deserialized handler.
    /// </summary>
    class SysvakSokResponseAdapter : MessageAdapterBase
    {
        /// <summary>
        /// The deserialized response, cast with as, so it is null if the payload deserialized to
        /// some other type.
        /// </summary>
        readonly ISysvakSokResponse _handler;
        
        /// <summary>
        /// Requires an open session and a head handler whose first payload holds the response; log
        /// may be null, and every log call checks it first. Changes are only registered with the
        /// session, and no flush or commit happens in this constructor.
        /// </summary>
        public SysvakSokResponseAdapter(IMsgHeadHandler msgHeadHandler, ISession session, string connectionString, string provider, ILog log, bool acceptInvalidSSN)
            : base(msgHeadHandler)
        {
            // Every exception in the constructor is caught and logged; all but the end-of-data
            // signal are rethrown to the caller.
            try
            {
                MessageType = MessageType.SysvakSokResponse;
                Subject = "Sysvak Personsøk Response";
                
                #region Set Message to read
                // Of these header fields, only communicationReference is used below, as the
                // MessageId of the stored Message to update.
                string fromHER;
                string toHER;
                DateTime creationTime;
                string fromSystem;
                string fromSystemVersion;
                string toSystem;
                string toSystemVersion;
                string communicationReference;
                string messageId;

                msgHeadHandler.GetMsgInfo(out fromHER, out toHER, out creationTime, out fromSystem, out fromSystemVersion, out toSystem, out toSystemVersion, out communicationReference, out messageId);

                MemoryStream theBody;
                
                // Only payload 0 is read; any further payloads are ignored.
                msgHeadHandler.GetPayloadAtIndex(0, out theBody);
                _handler = MessageSerializer.DeserializeMessage(MessageType.SysvakSokResponse, theBody, true) as ISysvakSokResponse;
                #endregion
                
                // UniqueResult throws when more than one row matches. When none matches, msg is
                // null and the next line throws NullReferenceException, which the outer catch logs
                // and rethrows. A numeric reference makes GetMsgQuery search HsKomSmsView instead
                // of Message.
                Message msg = MessageByMessageIdQuery.GetMsgQuery(session, communicationReference).UniqueResult<Message>();

                msg.ReceivedDate = DateTime.Now;
                msg.AppRecStatus = 1;
                session.SaveOrUpdate(msg);
                
                // The log entry is only added to the message's list here, not saved on its own.
                MessageLog msgLog = new MessageLog();
                msgLog.RelatedMessage = msg;
                msgLog.Dato = DateTime.Now;
                msgLog.Tekst = "Mottatt response ";
                msg.MessageLogList.Add(msgLog);

                // Finds the search row sent with this message; if none exists, only the message
                // and its log entry are updated. UniqueResult throws if several rows reference the
                // same message.
                var svkPersonSearch = session.CreateCriteria(typeof(SVKPERSONSOK))
                    .Add(Restrictions.Eq("Message", msg))
                    .UniqueResult() as SVKPERSONSOK;

                if (log != null)
                {
                    if (svkPersonSearch == null)
                    {
                        log.Info("svkPersonSearch null");
                    }
                    else
                    {
                        log.Info("svkPersonSearch is not null");
                    }
                }
                if (svkPersonSearch != null)
                {
                    // Stamps the answer time: the date through ClarionDateTime, and the time as
                    // hundredths of a second since midnight from the current hour and minute, so
                    // 14:30 gives 5,220,000. SUKSESSKODE is set to 0.
                    ClarionDateTime clDateTime = new ClarionDateTime();
                    svkPersonSearch.SVARDATO = clDateTime.DateTimeToClarionDate(DateTime.Now);
                    svkPersonSearch.SVARKL = TimeConversionFromClarion.HourMenuteConverstionFromInt(DateTime.Now.Hour, DateTime.Now.Minute);
                    svkPersonSearch.SUKSESSKODE = 0;

                    #region Mail
                    // A Mail row is written only when GIMELDINGOMSVAR is 1, and it is addressed to
                    // the search's REGANSATT.
                    if (svkPersonSearch.GIMELDINGOMSVAR == 1)
                    {
                        if (log != null)
                        {
                            log.Info("Before Mail 2");
                        }
                        Mail mail = new Mail();
                        mail.AVSENDER = "***";
                        // The mail date comes from Converter rather than ClarionDateTime, while
                        // its time uses the same hundredths-of-a-second form as SVARKL.
                        mail.DATO = (int)Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.Converter.ConvertMicrosoftToClarionDate(DateTime.Today);
                        mail.KLOKKA = TimeConversionFromClarion.HourMenuteConverstionFromInt(DateTime.Now.Hour, DateTime.Now.Minute);
                        mail.MELDING = -1;
                        mail.MOTTAKER = svkPersonSearch.REGANSATT;
                        mail.STATUS = (byte)1;
                        // The text lists only the criteria the search used: the birth date when
                        // PERFDT is not 0, and the number and names when they are non-empty. The
                        // first-name line has no trailing newline.
                        mail.TEKST = "Svar på søk med følgende kriterium er mottatt:    \n";
                        if (svkPersonSearch.PERFDT != 0)
                        {
                            mail.TEKST = mail.TEKST + "Fødselsdato:    " + MessageTools_v1.Tools.Converter.ConvertClarionToMicrosoftDate(svkPersonSearch.PERFDT).ToString() + "\n";
                        }
                        if (!string.IsNullOrEmpty(svkPersonSearch.PERPNR))
                        {
                            mail.TEKST = mail.TEKST + "Personnummer:    " + svkPersonSearch.PERPNR.ToString() + "\n";
                        }
                        if (!string.IsNullOrEmpty(svkPersonSearch.PERENAVN))
                        {
                            mail.TEKST = mail.TEKST + "Etternavn:    " + svkPersonSearch.PERENAVN + "\n";
                        }
                        if (!string.IsNullOrEmpty(svkPersonSearch.PERFNAVN))
                        {
                            mail.TEKST = mail.TEKST + "Fornavn:    " + svkPersonSearch.PERFNAVN;
                        }
                        // A failed mail save is logged and swallowed, so the rest of the response
                        // is still processed.
                        try
                        {
                            session.Save(mail);
                            
                            if (log != null)
                            {
                                log.Info("Saved Mail Successfully");
                            }
                        }
                        catch(Exception ex)
                        {
                            if (log != null)
                            {
                                log.Info(ex.ToString());
                            }
                        }
                    }
                    #endregion

                    // Reads the processing result: the three flags come from the element targeted
                    // here. When repetition was rejected, the first validation message's code,
                    // name and type are copied to the ARSAK fields. StepOut then leaves this
                    // element before the persons are read.
                    _handler.TargetBehandlingsresultat();
                    bool flag4Resultat;
                    bool flag4Info;
                    bool flag4AvvistRepetisjon;
                    _handler.GetBehandlingsresultat(out flag4Resultat, out flag4Info, out flag4AvvistRepetisjon);
                    if (flag4AvvistRepetisjon)
                    {
                        string kode;
                        string navn;
                        string meldingsType;
                        string strFeilmelding;
                        _handler.GetNextValideringsmelding(out kode, out navn, out meldingsType, out strFeilmelding);
                        svkPersonSearch.ARSAKCODE = kode;
                        svkPersonSearch.ARSAKNAVN = navn;
                        svkPersonSearch.ARSAKMESSAGETYPE = meldingsType;

                      }
                    _handler.StepOut();
                    // Persons are stored only when flag4Resultat is false; otherwise processing
                    // ends once the flags have been read.
                    if (!flag4Resultat)
                    {
                        session.SaveOrUpdate(svkPersonSearch);

                        if (log != null)
                        {
                            log.Info("Saved svkPersonSearch Successfully");
                        }

                       // Any exception inside the person loop ends the loop. The message "GetNext
                       // returns Null" is treated as a normal end, and other exceptions are
                       // logged; neither is rethrown. Persons after the failing one are therefore
                       // skipped, and the closing StepOut is not reached.
                       try
                       {

                            // One SVKPERSONSOKSVAR row is built per person and linked to the
                            // search through its Nr. For each person the reads go in this order:
                            // person fields, address, StepOut, then the two vaccination lists.
                            while (_handler.TargetNextVaksinand())
                            {
                                SVKPERSONSOKSVAR svkPersonSearchResponse = new SVKPERSONSOKSVAR();

                                svkPersonSearchResponse.SVKPERSONSOKNR = svkPersonSearch.Nr;
                                string personFnr;
                                string personSersnr;
                                string personIdType;
                                DateTime personFodselsdato;
                                string personKjonn;
                                string personFornavn;
                                string personMellomnavn;
                                string personEtternavn;
                                string personInfo1;
                                string personInfo2;

                                _handler.GetVaksinand(out personFnr, out personSersnr, out personIdType, out personFodselsdato, out personKjonn, out personFornavn, out personMellomnavn, out personEtternavn, out personInfo1, out personInfo2);
                                if (!String.IsNullOrEmpty(personFnr))
                                {
                                    // Keeps the characters from index 6 on, so an 11-character
                                    // value like 12345678901 stores 78901. A value shorter than 6
                                    // characters throws and ends the loop.
                                    svkPersonSearchResponse.PERPNR = personFnr.Substring(6);
                                }
                                // DateTime.MinValue is treated as no birth date, so PERFDT keeps
                                // its default.
                                if (personFodselsdato != DateTime.MinValue)
                                {
                                    svkPersonSearchResponse.PERFDT = MessageTools_v1.Tools.Converter.ConvertMicrosoftToClarionDate(personFodselsdato);
                                }
                                if (!String.IsNullOrEmpty(personKjonn))

                                {
                                    // Convert.ToByte throws FormatException on non-numeric text,
                                    // which ends the loop through the catch below.
                                    svkPersonSearchResponse.PERKJONN = Convert.ToByte(personKjonn);
                                }
                                if (!String.IsNullOrEmpty(personFornavn))
                                {
                                    svkPersonSearchResponse.PERFNAVN = UpperFirst(personFornavn);
                                }
                                if (!String.IsNullOrEmpty(personEtternavn))
                                {
                                    svkPersonSearchResponse.PERENAVN = UpperFirst(personEtternavn);
                                }

                                // GetAdresse yields the county number; TryParse leaves fylk at 0
                                // for null or non-numeric text.
                                _handler.TargetAdresse();
                                string fylkesnummer;
                                DateTime registreringsDato;
                                _handler.GetAdresse(out fylkesnummer, out registreringsDato);
                                int fylk = 0;
                                int.TryParse(fylkesnummer, out fylk);
                                svkPersonSearchResponse.PERFYLKENR = fylk;

                                string postnummer;
                                string poststed;
                                string kommunenummer;
                                string gateKode;
                                string adresse;
                                string bruksenhetsNr;
                                string bydel;

                                // kommunenummer is converted with Convert.ToInt32, which throws on
                                // non-numeric text, while postnummer falls back to 0 through
                                // TryParse.
                                _handler.GetBostedsomrade(out bydel, out poststed, out kommunenummer, out gateKode, out adresse, out bruksenhetsNr, out postnummer, out fylkesnummer);
                                if (!String.IsNullOrEmpty(kommunenummer))
                                {
                                    svkPersonSearchResponse.PERKOMMUNENR = Convert.ToInt32(kommunenummer);
                                }
                                if (!String.IsNullOrEmpty(adresse))
                                {
                                    svkPersonSearchResponse.PERADRESSE = adresse;
                                }
                                // fylk is reused here as a scratch variable for the postal number.
                                fylk = 0;
                                int.TryParse(postnummer, out fylk);
                                svkPersonSearchResponse.PERPOSTNR = fylk;
                                fylk = 0;
                                int.TryParse(postnummer, out fylk);
                                svkPersonSearchResponse.PERPOSTNR = fylk;

                                // Saved before the vaccination rows, which copy
                                // svkPersonSearchResponse.Nr as it reads after this call.
                                session.SaveOrUpdate(svkPersonSearchResponse);
                                if (log != null)
                                {
                                    log.Info("Saved svkPersonSearchResponse Successfully");
                                }

                                // Leaves the address element before the vaccination lists are
                                // read.
                                _handler.StepOut();

                                string hendelseType, vaksineKode, opphendelsesKode, opphRegInstNr, dosenr, vaksineNavn, opphVaksinasjonsNr;
                                DateTime opphendelsesTidspunkt, oppendringsTidspunkt;
                                bool manglendeVaksinasjon;
                                string sletting, ugyldigIData, merkevare, sekvensnr;

                                // Each entry of this list becomes a row with OPPHENDELSESTYPE 1,
                                // and each entry of the second list a row with type 3.
                                // OPPHREGINSTNR and OPPSNR come through TryParse, so missing or
                                // non-numeric text gives 0, and PersonSNr and PersonRegInstNr are
                                // fixed at 1.
                                while (_handler.GetNextVaksinasjon(out hendelseType, out opphendelsesTidspunkt, out oppendringsTidspunkt, out vaksineKode, out opphendelsesKode, out opphRegInstNr, out dosenr, out vaksineNavn, out manglendeVaksinasjon, out sletting, out ugyldigIData, out opphVaksinasjonsNr, out merkevare, out sekvensnr))
                                {
                                    SVKPERSONSOKSVARVAKSINER vaksineAdministrert = new SVKPERSONSOKSVARVAKSINER();

                                    vaksineAdministrert.SVKPERSONSOKSVARNR = svkPersonSearchResponse.Nr;
                                    vaksineAdministrert.OPPHENDELSESDATO = MessageTools_v1.Tools.Converter.ConvertMicrosoftToClarionDate(opphendelsesTidspunkt);
                                    vaksineAdministrert.OPPHENDRINGSDATO = MessageTools_v1.Tools.Converter.ConvertMicrosoftToClarionDate(oppendringsTidspunkt);
                                    if (!String.IsNullOrEmpty(vaksineKode))
                                    {
                                        vaksineAdministrert.OPPVAKSINEKODE = vaksineKode;
                                    }
                                    vaksineAdministrert.OPPHENDELSESTYPE = 1;
                                    int opphregins = 0;
                                    int.TryParse(opphRegInstNr, out opphregins);
                                    vaksineAdministrert.OPPHREGINSTNR = opphregins;
                                    opphregins = 0;
                                    int.TryParse(opphVaksinasjonsNr, out opphregins);
                                    vaksineAdministrert.OPPSNR = opphregins;
                                    vaksineAdministrert.PersonSNr = 1;
                                    vaksineAdministrert.PersonRegInstNr = 1;

                                    // A row is saved only when hendelseType is present and, after
                                    // trimming, is not "Sletting"; a null type is not saved
                                    // either.
                                    if (hendelseType != null && hendelseType.Trim() != "Sletting")
                                    {
                                        session.SaveOrUpdate(vaksineAdministrert);
                                    }

                                    if (log != null)
                                    {
                                        log.Info("Saved svkPersonSearchResponseVaccines Successfully");
                                    }
                                }
                                // Same mapping as the loop above, with OPPHENDELSESTYPE 3 and the
                                // same "Sletting" filter.
                                while (_handler.GetNextManglendeVaksinering(out hendelseType, out opphendelsesTidspunkt, out oppendringsTidspunkt, out vaksineKode, out opphendelsesKode, out opphRegInstNr, out dosenr, out vaksineNavn, out sletting, out ugyldigIData, out merkevare, out sekvensnr))
                                {
                                    SVKPERSONSOKSVARVAKSINER vaksineIkkeAdministrert = new SVKPERSONSOKSVARVAKSINER();

                                    vaksineIkkeAdministrert.SVKPERSONSOKSVARNR = svkPersonSearchResponse.Nr;
                                    vaksineIkkeAdministrert.OPPHENDELSESDATO = MessageTools_v1.Tools.Converter.ConvertMicrosoftToClarionDate(opphendelsesTidspunkt);
                                    vaksineIkkeAdministrert.OPPHENDRINGSDATO = MessageTools_v1.Tools.Converter.ConvertMicrosoftToClarionDate(oppendringsTidspunkt);
                                    if (!String.IsNullOrEmpty(vaksineKode))
                                    {
                                        vaksineIkkeAdministrert.OPPVAKSINEKODE = vaksineKode;
                                    }
                                    vaksineIkkeAdministrert.OPPHENDELSESTYPE = 3;
                                    int opphregins = 0;
                                    int.TryParse(opphRegInstNr, out opphregins);
                                    vaksineIkkeAdministrert.OPPHREGINSTNR = opphregins;
                                    opphregins = 0;
                                    int.TryParse(opphVaksinasjonsNr, out opphregins);
                                    vaksineIkkeAdministrert.OPPSNR = opphregins;
                                    vaksineIkkeAdministrert.PersonSNr = 1;
                                    vaksineIkkeAdministrert.PersonRegInstNr = 1;

                                    if (hendelseType != null && hendelseType.Trim() != "Sletting")
                                    {
                                        session.SaveOrUpdate(vaksineIkkeAdministrert);
                                    }

                                    if (log != null)
                                    {
                                        log.Info("Saved svkPersonSearchResponseVaccines Successfully");
                                    }
                                }                               
                            }
                            // Leaves the person level after the last person; this is skipped when
                            // the loop ends by exception.
                            _handler.StepOut();
                        }
                        catch (Exception ex)
                       {
                            // The message text is matched exactly; any other wording is logged as
                            // a full exception.
                            if (ex.Message == "GetNext returns Null")
                            {
                                if (log != null)
                                {
                                    log.Info("GetNext returns Null");
                                }
                            }
                            else
                            {
                                if (log != null)
                                {
                                    log.Info(ex.ToString());
                                }
                            }
                        }
                    }
                   }
                }
            catch (Exception ex)
            {
                if (ex.Message == "GetNext returns Null")
                {
                    if (log != null)
                    {
                        log.Info("GetNext returns Null");
                    }
                }
                else
                {
                    if (log != null)
                    {
                        log.Info(ex.ToString());
                    }
                    throw;
                }
            }
        }

      /// <summary>
      /// Lowers and trims the text before title-casing it with the current thread culture, because
      /// ToTitleCase leaves all-uppercase words unchanged. For example, "  ABC DEF " gives "Abc
      /// Def", and null or empty input gives an empty string.
      /// </summary>
      public string UpperFirst(string source)
        {
            if (string.IsNullOrEmpty(source))
            {
                return string.Empty;
            }
            System.Globalization.CultureInfo cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Globalization.TextInfo textInfo = cultureInfo.TextInfo;

            return textInfo.ToTitleCase(source.ToLower().Trim());
        }
    }
}
