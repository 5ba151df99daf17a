/*
 * Works out where an incoming message for a patient should be routed by querying the database
 * through an NHibernate session, and returns the matched person, place instance, journal type
 * instance, journal row and responsible employee id. HandleMessage drives the decision by calling
 * the check methods in a fixed order; each check runs its own query, logs a yes or no line and
 * fills out parameters that later checks take as input. Each completed check and the final outcome
 * are appended to an in-memory MessageLog list exposed through MesageLog. A deviation text is left
 * in Avvik when no person or journal is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Queries;
using NHibernate;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.AdapterHelper
{
    public class HsProAdapterHelper : IHsProAdapterHelper
    {
        /// <summary>
        /// Every query the helper runs uses this one session; the helper never opens, flushes or
        /// closes it.
        /// </summary>
        private ISession _session;
        /// <summary>
        /// Grows with each AddToLog call and is never cleared, so a helper reused for several
        /// messages keeps the lines of all of them.
        /// </summary>
        private IList<MessageLog> _messageLogList;
        /// <summary>
        /// Employee id stamped on every log entry; it stays empty with the one-argument constructor
        /// and is separate from the ansattId that HandleMessage hands back.
        /// </summary>
        private string _ansattId;

        private string _avvik;

        /// <summary>
        /// HandleMessage sets this only on a deviation and never resets it, so a value from an
        /// earlier call stays until a later deviation overwrites it.
        /// </summary>
        public string Avvik
        {
            get { return _avvik; }
            set { _avvik = value; }
        }

        public HsProAdapterHelper(ISession session)
        {
            _session = session;
            _messageLogList = new List<MessageLog>();
            _ansattId = string.Empty;
        }

        /// <summary>
        /// Chains to the session constructor first, so the log list exists and the id is then
        /// replaced by the given value.
        /// </summary>
        public HsProAdapterHelper(ISession session, string ansattId) : this(session)
        {
            _ansattId = ansattId;
        }

        /// <summary>
        /// Returns true with person set only when exactly one Person has this fnr; no match gives
        /// false with person left null, and two or more matches throw.
        /// </summary>
        public bool PasientenFinnes(string fnr, out Person person)
        {
            string tekst = string.Format("Personen med fnr: [{0}] finnes", fnr);
            person = null;
            try
            {
                PersonByFnrQuery pbqw = new PersonByFnrQuery();
                pbqw.Fnr = fnr;
                IList<Person> personer = pbqw.GetQuery(_session).List<Person>();
                // Duplicate fnr rows are treated as an error rather than picking one of them.
                if (personer.Count > 1)
                    throw new Exception(string.Format("Finner flere enn en person med fnr: [{0}]", fnr));
                if (personer.Count == 1)
                {
                    person = personer[0];
                    AddToLog(string.Format("{0}: {1}",tekst,"JA"));
                    return true;
                }
                else
                {
                    AddToLog(string.Format("{0}: {1}", tekst, "NEI"));
                    return false;
                }
            }
            catch (Exception e)
            {
                // Logs the message before rethrowing, so the log keeps the reason while the caller
                // still gets the original exception.
                AddToLog(e.Message);
                throw;
            }
        }

        /// <summary>
        /// Runs AktiveBarnByPersonQuery and answers yes for any count above zero; person must not
        /// be null, since its Id goes into the log text.
        /// </summary>
        public bool PasientenHarMinstEnAktivJournal(Person person)
        {
            string tekst = string.Format("Personen med personnr: [{0}] har minst en aktiv journal", person.Id);
            AktiveBarnByPersonQuery abqw = new AktiveBarnByPersonQuery();
            abqw.Person = person;
            IList<Barn> aktiveBarn = abqw.GetQuery(_session).List<Barn>();
            if (aktiveBarn.Count > 0)
            {
                AddToLog(string.Format("{0}: {1}", tekst, "JA"));
                return true;
            }
            else
            {
                AddToLog(string.Format("{0}: {1}", tekst, "NEI"));
                return false;
            }
        }

        /// <summary>
        /// Looks up HsKomConfig rows for the id type and id pair: exactly one gives its
        /// RelatedInstans and true, none gives false, and two or more throw.
        /// </summary>
        public bool MeldingenErAdressertTilSted(string idType, string id, out Instans instans)
        {
            string tekst = string.Format("Meldingen med id-type: [{0}] og id: [{1}] er adressert til sted", idType, id);
            instans = null;
            HsKomConfigByIdAndTypeQuery hcbitw = new HsKomConfigByIdAndTypeQuery();
            hcbitw.HcpId = id;
            hcbitw.HcpType = idType;
            IList<HsKomConfig> komConfigs = hcbitw.GetQuery(_session).List<HsKomConfig>();
            if (komConfigs.Count > 1)
                throw new Exception(string.Format("Fant flere enn ett sted for id-type: [{0}] og id: [{1}]", idType, id));
            if (komConfigs.Count == 1)
            {
                instans = komConfigs[0].RelatedInstans;
                AddToLog(string.Format("{0}: {1}",tekst,"JA"));
                return true;
            }
            else
            {
                AddToLog(string.Format("{0}: {1}", tekst, "NEI"));
                return false;
            }
        }

        /// <summary>
        /// True only when exactly one of the person's active journals has the instance's Sted; for
        /// example journals at Sted 4, 4 and 7 with instans.Sted 4 count 2, so the result is false
        /// and barn stays null.
        /// </summary>
        public bool PasientenHarKunEnAktivJournalPaaStedet(Person person, Instans instans, out Barn barn)
        {
            string tekst = string.Format("Personen med personnr: [{0}] har kun en aktiv journal på stedet med instansnr: [{1}]", person.Id, instans.Id);
            barn = null;
            int antallAktiveJournalerPaaSted = 0;
            Barn aktivJournal = null;
            AktiveBarnByPersonQuery abqw = new AktiveBarnByPersonQuery();
            abqw.Person = person;
            IList<Barn> aktiveBarn = abqw.GetQuery(_session).List<Barn>();
            foreach (Barn b in aktiveBarn)
            {
                // An instance without Sted never matches, so the count stays 0 and the answer is
                // no.
                if (instans.Sted!=null && b.Sted == instans.Sted)
                {
                    aktivJournal = b;
                    antallAktiveJournalerPaaSted++;
                }
            }
            if (antallAktiveJournalerPaaSted == 1)
            {
                barn = aktivJournal;
                AddToLog(string.Format("{0}: {1}", tekst, "JA"));
                return true;
            }
            else
            {
                AddToLog(string.Format("{0}: {1}", tekst, "NEI"));
                return false;
            }
        }

        /// <summary>
        /// Unlike the place lookup, several matching JournaltypeInstans rows do not throw: the
        /// first in the query's result order is taken, and instans comes from its RelatedInstans.
        /// </summary>
        public bool MeldingenErAdressertTilJournaltype(string idType, string id, out JournaltypeInstans journaltypeInstans, out Instans instans)
        {
            string tekst = string.Format("Meldingen med id-type: [{0}] og id: [{1}] er adressert til journaltype", idType, id);
            journaltypeInstans = null;
            instans = null;
            JournaltypeInstansByHcpTypeAndHcpIdQuery jibhtahiQw = new JournaltypeInstansByHcpTypeAndHcpIdQuery();
            jibhtahiQw.HcpId = id;
            jibhtahiQw.HcpType = idType;
            IList<JournaltypeInstans> instanser = jibhtahiQw.GetQuery(_session).List<JournaltypeInstans>();
            if (instanser.Count > 0)
            {
                journaltypeInstans = instanser[0];
                instans = journaltypeInstans.RelatedInstans;
                AddToLog(string.Format("{0}: {1}", tekst, "JA"));
                return true;
            }
            else
            {
                AddToLog(string.Format("{0}: {1}", tekst, "NEI"));
                return false;
            }
        }

        /// <summary>
        /// Counts journals matching both the related instance's Sted and the journal type id, so a
        /// journal at the right Sted but of another type is not counted.
        /// </summary>
        public bool PasientenHarKunEnAktivJournalAvJournaltype(Person person, JournaltypeInstans journaltypeInstans, out Barn barn)
        {
            string tekst = string.Format("Personen med personnr: [{0}] har kun en aktiv journal av journaltype_instansNr: [{1}]", person.Id, journaltypeInstans.Id);
            barn = null;
            Barn aktivJournal = null;
            int antallAktiveJournalerPaaSted = 0;
            Instans instans = journaltypeInstans.RelatedInstans;
            int? sted = instans.Sted;
            int journaltype = journaltypeInstans.RelatedJournaltype.Id;
            AktiveBarnByPersonQuery abqw = new AktiveBarnByPersonQuery();
            abqw.Person = person;
            IList<Barn> aktiveBarn = abqw.GetQuery(_session).List<Barn>();
            foreach (Barn b in aktiveBarn)
            {
                // Journals without Sted are skipped, so if the instance has no Sted nothing
                // matches and the answer is no.
                if (b.Sted.HasValue && b.Sted == sted && b.Journal == journaltype)
                {
                    aktivJournal = b;
                    antallAktiveJournalerPaaSted++;
                }
            }
            if (antallAktiveJournalerPaaSted == 1)
            {
                barn = aktivJournal;
                AddToLog(string.Format("{0}: {1}", tekst, "JA"));
                return true;
            }
            else
            {
                AddToLog(string.Format("{0}: {1}", tekst, "NEI"));
                return false;
            }
        }

        /// <summary>
        /// Gathers the distinct non-null Sted values of the person's active journals; for example
        /// Sted 3, 3 and null give the set {3}, which counts as a single place.
        /// </summary>
        public bool PasientenHarAktiveJournalerPaaKunEttSted(Person person, out Instans instans)
        {
            string tekst = string.Format("Personen med personnr: [{0}] har aktiv journal på kun ett sted", person.Id);
            instans = null;
            List<int> steder = new List<int>();
            AktiveBarnByPersonQuery abqw = new AktiveBarnByPersonQuery();
            abqw.Person = person;
            IList<Barn> aktiveBarn = abqw.GetQuery(_session).List<Barn>();
            foreach (Barn b in aktiveBarn)
            {
                if (b.Sted.HasValue && !steder.Contains(b.Sted.Value))
                {
                    steder.Add(b.Sted.Value);
                }
            }
            // One place must then map to exactly one Instans; zero or several throw before any yes
            // line is logged, and HandleMessage wraps that exception.
            if (steder.Count == 1)
            {
                InstansByStedQuery ibsqw = new InstansByStedQuery();
                ibsqw.Sted = steder[0];
                IList<Instans> instanser = ibsqw.GetQuery(_session).List<Instans>();
                if(instanser.Count==0)
                    throw new Exception(string.Format("Fant ingen instanser med sted: [{0}]", steder[0]));
                if (instanser.Count == 1)
                    instans = instanser[0];
                else
                    throw new Exception(string.Format("Fant flere enn en instans med sted: [{0}]", steder[0]));
                AddToLog(string.Format("{0}: {1}", tekst, "JA"));
                return true;
            }
            else
            {
                AddToLog(string.Format("{0}: {1}", tekst, "NEI"));
                return false;
            }
        }

        /// <summary>
        /// Tries routes in order: message addressed to a place, then to a journal type, then the
        /// patient's single place, otherwise KMA. A route is taken only when its addressing check
        /// succeeds, and the journal check inside it picks BEH or a fallback role. All out
        /// parameters are reset first so every exit leaves them defined.
        /// </summary>
        public void HandleMessage(string fnr, string idType, string id, out Person person, out Instans instans, out string ansattId, out JournaltypeInstans journaltypeInstans, out Barn barn)
        {
            person = null;
            barn = null;
            instans = null;
            journaltypeInstans = null;
            ansattId = string.Empty;
            // KMA is both the starting role and the fallback when no route applies.
            Meldingsrolle rolle = Meldingsrolle.KMA;
            try
            {
                //Finn personen
                if (PasientenFinnes(fnr, out person) && PasientenHarMinstEnAktivJournal(person))
                {
                    //Meldingen adressert til sted
                    if (MeldingenErAdressertTilSted(idType, id, out instans))
                    {
                        //Hvis pasienten har en aktiv journal på det stedet, send til behandler
                        //Ellers send til stedets meldingsansvarlig
                        if (PasientenHarKunEnAktivJournalPaaStedet(person, instans, out barn))
                        {
                            rolle = Meldingsrolle.BEH;
                        }
                        else
                        {
                            rolle = Meldingsrolle.SMA;
                            _avvik = "Finner ikke journal";
                        }
                    }
                    else if (MeldingenErAdressertTilJournaltype(idType, id, out journaltypeInstans, out instans))
                    {
                        if (PasientenHarKunEnAktivJournalAvJournaltype(person, journaltypeInstans, out barn))
                        {
                            rolle = Meldingsrolle.BEH;
                        }
                        else
                        {
                            // In the journal type route a missing journal falls back to KMA rather
                            // than SMA, so the KMA case below also clears instans and
                            // journaltypeInstans.
                            rolle = Meldingsrolle.KMA;
                            _avvik = "Finner ikke journal";

                        }
                    }
                    else if(PasientenHarAktiveJournalerPaaKunEttSted(person, out instans))
                    {
                        // Here the instance comes from the patient's single place, not from the
                        // message address.
                        if (PasientenHarKunEnAktivJournalPaaStedet(person, instans, out barn))
                        {
                            rolle = Meldingsrolle.BEH;
                        }
                        else
                        {
                            rolle = Meldingsrolle.SMA;
                            _avvik = "Finner ikke journal";
                        }
                    }
                    else
                    {
                        rolle = Meldingsrolle.KMA;
                        _avvik = "Finner ikke journal";
                    }
                }
                else
                {
                    // Reached when the fnr has no match or the person has no active journal;
                    // because of the && the journal check runs only once a person was found.
                    rolle = Meldingsrolle.KMA;
                    _avvik = "Finner ikke person";
                }

                // BEH also needs a reachable employee: the journal's Ansvarlig must load as an
                // Ansatt through the session, otherwise the role drops to SMA. For example, an
                // Ansvarlig value with no matching Ansatt leaves ansattId empty and gives SMA.
                if (rolle == Meldingsrolle.BEH && barn != null)
                {
                    //Sjekker om ansvarlig finnes i HsPro
                    Ansatt ansattIHsPro = barn.Ansvarlig != null ? _session.Get<Ansatt>(barn.Ansvarlig) : null;
                    if (ansattIHsPro != null)
                    {
                        ansattId = barn.Ansvarlig;
                    }
                    if (string.IsNullOrEmpty(ansattId))
                    {
                        rolle = Meldingsrolle.SMA;
                        AddToLog(string.Format("Kunne ikke finne ansvarlig for journal med nr: [{0}]", barn.Id));
                    }
                }
                
                // Clears the outputs that do not fit the final role: SMA keeps person, instans and
                // journaltypeInstans but drops ansattId and barn, while KMA keeps only person.
                switch (rolle)
                {
                    case Meldingsrolle.BEH:
                        AddToLog(string.Format("Meldingen sendt til behandler med id: [{0}]",ansattId));
                        break;
                    case Meldingsrolle.SMA:
                        // Reads instans.Id, so the SMA case relies on the chosen route having set
                        // an instance.
                        AddToLog(string.Format("Meldingen sendt til meldingsansvarlig for sted med instans nr: [{0}]",
                                               instans.Id));
                        ansattId = string.Empty;
                        barn = null;
                        break;
                    case Meldingsrolle.KMA:
                        AddToLog(string.Format("Meldingen sendt kommunens meldingsansvarlig"));
                        ansattId = string.Empty;
                        barn = null;
                        journaltypeInstans = null;
                        instans = null;
                        break;

                }
            }
            catch (Exception e)
            {
                // Any failure in the checks, including the duplicate errors they throw, is logged
                // and rethrown under a fixed text with the original as inner exception.
                string feilmelding = "Feil under mottak av melding";
                AddToLog(string.Format("{0}:\r\n{1}",feilmelding,e.Message));
                throw new Exception(feilmelding,e);
            }
        }


        /// <summary>
        /// Hands out the helper's own list instance, so entries added later show up in it and
        /// changes by a caller affect the helper.
        /// </summary>
        public IList<MessageLog> MesageLog
        {
            get { return _messageLogList; }
        }

        /// <summary>
        /// Each entry gets the constructor's employee id and the local time of the call.
        /// </summary>
        private void AddToLog(string tekst)
        {
            MessageLog messageLog = new MessageLog();
            messageLog.AnsattId = _ansattId;
            messageLog.Dato = DateTime.Now;
            messageLog.Tekst = tekst;
            _messageLogList.Add(messageLog);
        }
    }
}
