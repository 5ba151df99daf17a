/*
 * Decides which recipient role, Meldingsrolle BEH, SMA or KMA, an incoming message gets by looking
 * up the patient and the patient's active Barn records through NHibernate queries on one shared
 * session. HandleMessage drives the flow: it first checks that the person exists and has an active
 * Barn. It then tries routing by journaltype addressing, then by sted addressing, and then by the
 * patient's single active sted. Each check appends a MessageLog entry to an in-memory list exposed
 * through MesageLog, and each entry is stamped with the ansattId given at construction. Avvik
 * holds the deviation text set by HandleMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NHibernate;

using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.MessageDataAdapter;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Queries;

namespace Galbemex.Unique.HsPro.BusinessLogic.Helpers
{
    public class HsProAdapterHelper : IHsProAdapterHelper
    {
        /// <summary>
        /// Used for every query and for the Ansatt lookup in HandleMessage; this class neither
        /// opens nor disposes it.
        /// </summary>
        private ISession _session;
        /// <summary>
        /// Grows across every call on the same instance; nothing here clears it.
        /// </summary>
        private IList<MessageLog> _messageLogList;
        /// <summary>
        /// Stamped on each log entry and empty when the one-argument constructor is used; it is
        /// separate from the ansattId out parameter of HandleMessage.
        /// </summary>
        private string _ansattId;
        private string _avvik;

        #region Constructors

        public HsProAdapterHelper(ISession session)
        {
            _session = session;
            _messageLogList = new List<MessageLog>();
            _ansattId = string.Empty;
        }

        public HsProAdapterHelper(ISession session, string ansattId) : this(session)
        {
            _ansattId = ansattId;
        }

        #endregion Constructors

        #region Public methods

        /// <summary>
        /// HandleMessage sets this only on a KMA outcome or an unsuccessful sted-based routing, and
        /// never resets it, so a later BEH call on the same instance leaves the earlier text in
        /// place.
        /// </summary>
        public string Avvik
        {
            get { return _avvik; }
            set { _avvik = value; }
        }

        /// <summary>
        /// The query is chosen by patientIdType, matched case-sensitively against FNR, DNR and DUF.
        /// An unknown type builds no query, so the list stays empty and the result is false. Two or
        /// more matches throw, and the catch below logs the message before rethrowing.
        /// </summary>
        public bool PasientenFinnes(string fnr, string patientIdType, out Person person)
        {
            var tekst = string.Format("Personen med fnr: [{0}] finnes", fnr);
            person = null;
            try
            {
                Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Queries.IQuery query = null;
                switch (patientIdType)
                {
                    case "FNR":
                        query = new PersonByFnrQuery() { Fnr = fnr };
                        break;
                    case "DNR":
                        query = new PersonByDnrQuery() { Dnr = fnr };
                        break;
                    case "DUF":
                        query = new PersonByDufQuery() { DufNr = fnr };
                        break;
                    default:
                        query = null;
                        break;
                }

                IList<Person> personer = new List<Person>();
                if (query != null)
                {
                    personer = query.GetQuery(_session).List<Person>();
                }

                if (personer.Count > 1)
                {
                    throw new Exception(string.Format("Finner flere enn en person med fnr: [{0}]", fnr));
                }

                if (personer.Count == 1)
                {
                    person = personer[0];
                    AddToLog(string.Format("{0}: {1}", tekst, "JA"));
                    return true;
                }
                
                AddToLog(string.Format("{0}: {1}", tekst, "NEI"));
                return false;
            }
            catch (Exception e)
            {
                AddToLog(e.Message);
                throw;
            }
        }

        /// <summary>
        /// person must be non-null because person.Id is read before the query runs.
        /// </summary>
        public bool PasientenHarMinstEnAktivJournal(Person person)
        {
            var tekst = string.Format("Personen med personnr: [{0}] har minst en aktiv journal", person.Id);
            var query = new AktiveBarnByPersonQuery() { Person = person };
            var barnList = query.GetQuery(_session).List<Barn>();
            if (barnList.Count > 0)
            {
                AddToLog(string.Format("{0}: {1}", tekst, "JA"));
                return true;
            }

            AddToLog(string.Format("{0}: {1}", tekst, "NEI"));
            return false;
        }

        /// <summary>
        /// Returns true when at least one HsKomConfig row matches the id and type. The out list
        /// holds one RelatedInstans per row, without removing duplicates, and stays null on false.
        /// </summary>
        public bool MeldingenErAdressertTilSted(string idType, string id, out IList<Instans> instans)
        {
            var tekst = string.Format("Meldingen med id-type: [{0}] og id: [{1}] er adressert til sted", idType, id);
            instans = null;
            var query = new HsKomConfigByIdAndTypeQuery() { HcpId = id, HcpType = idType };
            var configList = query.GetQuery(_session).List<HsKomConfig>();
            if (configList.Count >= 1)
            {
                instans = configList.Select(o => o.RelatedInstans).ToList();
                AddToLog(string.Format("{0}: {1}", tekst, "JA"));
                return true;
            }

            AddToLog(string.Format("{0}: {1}", tekst, "NEI"));
            return false;
        }

        /// <summary>
        /// Counts every matching (Instans, Barn) pair where both Sted values are set and equal, so
        /// one Barn matched by two Instans on the same Sted counts twice. For example, two Instans
        /// with Sted 5 and one Barn at Sted 5 give a return value of 2 and a distinct-sted count of
        /// 1. The out instans keeps the last match even when the count is not 1.
        /// </summary>
        public int PasientenHarKunEnAktivJournalPaaStedet(Person person, IList<Instans> instansList, out int uniqueActivejournalStedCount, out Instans instans, out Barn barn)
        {
            barn = null;
            int journalCount = 0;
            Barn journalFunnet = null;
            instans = null;
            var query = new AktiveBarnByPersonQuery() { Person = person };
            var barnList = query.GetQuery(_session).List<Barn>();
            var uniqueActiveJournalSteder = new List<int>();
            foreach (var thisInstans in instansList)
            {
                foreach (var thisBarn in barnList)
                {
                    if (thisInstans.Sted != null && thisBarn.Sted != null && thisInstans.Sted == thisBarn.Sted)
                    {
                        if (thisInstans.Sted != null)
                        {
                            if (uniqueActiveJournalSteder.Contains(thisInstans.Sted.Value) == false)
                            {
                                uniqueActiveJournalSteder.Add(thisInstans.Sted.Value);
                            }
                        }

                         //funnet en aktiv journal på rett sted
                        journalFunnet = thisBarn;
                        journalCount ++;
                        instans = thisInstans;
                    }
                }
            }

            // Counts the distinct Sted values among the matches. It is 0 whenever journalCount is
            // 0, because values are added only on a match.
            uniqueActivejournalStedCount = uniqueActiveJournalSteder.Count;
            
            // barn is handed out only for exactly one match; otherwise it stays null.
            if (journalCount == 1)
            {
                var tekstOk = string.Format("Personen med personnr: [{0}] har kun en aktiv journal på stedet med instansnr: [{1}]", person.Id, instans.Id);
                barn = journalFunnet;
                AddToLog(string.Format("{0}: {1}", tekstOk, "JA"));
            }
            else
            {
                var tekst = string.Format("Personen med personnr: [{0}] har kun en aktiv journal", person.Id);
                AddToLog(string.Format("{0}: {1}", tekst, "NEI"));
            }
            return journalCount;
        }

        public bool MeldingenErAdressertTilJournaltype(string idType, string id, out IList<JournaltypeInstans> journaltypeInstans)
        {
            var tekst = string.Format("Meldingen med id-type: [{0}] og id: [{1}] er adressert til journaltype", idType, id);
            journaltypeInstans = null;
            var query = new JournaltypeInstansByHcpTypeAndHcpIdQuery() { HcpId = id, HcpType = idType };
            var journaltypeInstansList = query.GetQuery(_session).List<JournaltypeInstans>();
            if (journaltypeInstansList.Count > 0)
            {
                journaltypeInstans = journaltypeInstansList.ToList();
                AddToLog(string.Format("{0}: {1}", tekst, "JA"));
                return true;
            }

            AddToLog(string.Format("{0}: {1}", tekst, "NEI"));
            return false;
        }

        /// <summary>
        /// A Barn matches when its Journal equals the journaltype's Id and its Sted equals the
        /// related Instans's Sted. RelatedInstans and RelatedJournaltype are dereferenced, so both
        /// must be set on every entry. The out journaltypeInstans and instans hold the last match
        /// even when the count is not 1.
        /// </summary>
        public int PasientenHarKunEnAktivJournalAvJournaltype(Person person, IList<JournaltypeInstans> journaltypeInstansList, out JournaltypeInstans journaltypeInstans, out Instans instans, out Barn barn)
        {
            barn = null;
            journaltypeInstans = null;
            instans = null;
            Barn funnetBarn = null;
            var funnetJournalCount = 0;
            var query = new AktiveBarnByPersonQuery() { Person = person };
            var barnList = query.GetQuery(_session).List<Barn>();
            foreach (var thisJournaltypeInstans in journaltypeInstansList)
            {
                var thisInstans = thisJournaltypeInstans.RelatedInstans;
                var thisSted = thisInstans.Sted;
                var thisJournaltypeId = thisJournaltypeInstans.RelatedJournaltype.Id;
                foreach (var thisBarn in barnList)
                {
                    // The HasValue check stops a Barn with a null Sted from matching an Instans
                    // whose Sted is also null, which the lifted == would otherwise treat as equal.
                    if (thisBarn.Journal != null && thisBarn.Sted.HasValue && thisBarn.Journal == thisJournaltypeId && thisBarn.Sted == thisSted)
                    {
                        funnetBarn = thisBarn;
                        journaltypeInstans = thisJournaltypeInstans;
                        instans = thisInstans;
                        funnetJournalCount++;
                    }
                }
            }

            if (funnetJournalCount == 1)
            {
                barn = funnetBarn;
                var tekstOk = string.Format("Personen med personnr: [{0}] har kun en aktiv journal av journaltype_instansNr: [{1}]", person.Id, journaltypeInstans.Id);
                AddToLog(string.Format("{0}: {1}", tekstOk, "JA"));
            }
            else
            {
                var tekst = string.Format("Personen med personnr: [{0}] har kun en aktiv journal", person.Id);
                AddToLog(string.Format("{0}: {1}", tekst, "NEI"));
            }

            return funnetJournalCount;
        }

        /// <summary>
        /// Collects the distinct non-null Sted values of the active Barn records. For example, Sted
        /// 3, 3 and null give {3}, so the method returns true and loads every Instans with Sted 3.
        /// With zero or several distinct Sted values it returns false and instans stays null.
        /// </summary>
        public bool PasientenHarAktiveJournalerPaaKunEttSted(Person person, out IList<Instans> instans)
        {
            var tekst = string.Format("Personen med personnr: [{0}] har aktiv journal på kun ett sted", person.Id);
            instans = null;
            var uniqueActivejournalStedList = new List<int>();
            var query = new AktiveBarnByPersonQuery() { Person = person };
            var barnList = query.GetQuery(_session).List<Barn>();
            foreach (var barn in barnList)
            {
                if (barn.Sted != null)
                {
                    if (uniqueActivejournalStedList.Contains(barn.Sted.Value) == false)
                    {
                        uniqueActivejournalStedList.Add(barn.Sted.Value);
                    }
                }
            }

            if (uniqueActivejournalStedList.Count == 1)
            {
                var queryInstans = new InstansByStedQuery() { Sted = uniqueActivejournalStedList[0] };
                var instansList = queryInstans.GetQuery(_session).List<Instans>();
                if (instansList.Count == 0)
                {
                    // This is not caught here; the catch in HandleMessage logs it and wraps it.
                    throw new Exception(string.Format("Fant ingen instanser med sted: [{0}]", uniqueActivejournalStedList[0]));
                }

                if (instansList.Count == 1)
                {
                    instans = instansList.ToList();
                }
                else
                {
                    instans = instansList.ToList();
                }
                AddToLog(string.Format("{0}: {1}", tekst, "JA"));
                return true;
            }

            AddToLog(string.Format("{0}: {1}", tekst, "NEI"));
            return false;
        }

        /// <summary>
        /// The routing order matters: journaltype addressing is tried before sted addressing, which
        /// is tried before the patient's single active sted. The first branch whose check succeeds
        /// decides the role, and KMA is the default.
        /// </summary>
        public void HandleMessage(string fnr, Id? patientId, string idType, string id, out Person person, out Instans instans, out string ansattId, out JournaltypeInstans journaltypeInstans, out Barn barn)
        {
            person = null;
            barn = null;
            instans = null;
            journaltypeInstans = null;
            ansattId = string.Empty;
            var meldingsrolle = Meldingsrolle.KMA;
            IList<Instans> instansList = null;
            // IdType is upper-cased so that lower-case values still match the FNR, DNR and DUF
            // cases. A missing patientId or a null IdType becomes empty, which finds no person.
            var thisPatientIdType = patientId != null && patientId.HasValue ? patientId.Value.IdType : string.Empty;
            thisPatientIdType = (thisPatientIdType ?? string.Empty).ToUpper();
            try
            {
                // The && short-circuits, so the active-journal query runs only when a person was
                // found.
                if (PasientenFinnes(fnr, thisPatientIdType, out person) && PasientenHarMinstEnAktivJournal(person))
                {
                    var uniqueActiveJournalStedCount = 0;
                    var journalAvJournalTypeStedCount = 0;
                    IList<JournaltypeInstans> journalTypeInstansList = null;
                    if (MeldingenErAdressertTilJournaltype(idType, id, out journalTypeInstansList))
                    {
                        var journalAvJournaltypeFunnetCount = PasientenHarKunEnAktivJournalAvJournaltype(person, journalTypeInstansList, out journaltypeInstans, out instans, out barn);
                        if (journalAvJournaltypeFunnetCount == 1)
                        {
                            meldingsrolle = Meldingsrolle.BEH;
                        }
                        else
                        {
                            meldingsrolle = Meldingsrolle.KMA;
                            _avvik = "Finner ikke journal";
                        }
                    }
                    else if (MeldingenErAdressertTilSted(idType, id, out instansList))
                    {
                        journalAvJournalTypeStedCount = PasientenHarKunEnAktivJournalPaaStedet(person, instansList, out uniqueActiveJournalStedCount, out instans, out barn);
                        if (journalAvJournalTypeStedCount == 1)
                        {
                            meldingsrolle = Meldingsrolle.BEH;
                        }
                        else
                        {
                            // A distinct-sted count of 1 with journalCount not equal to 1 means
                            // several matches on one Sted, so instans is non-null for the SMA log
                            // below.
                            if (uniqueActiveJournalStedCount == 1)
                            {
                                meldingsrolle = Meldingsrolle.SMA;
                                _avvik = "Finner ikke journal";
                            }
                            else
                            {
                                instans = null;
                                meldingsrolle = Meldingsrolle.KMA;
                                _avvik = "Finner ikke journal";
                            }
                        }
                    }
                    else if (PasientenHarAktiveJournalerPaaKunEttSted(person, out instansList))
                    {
                        journalAvJournalTypeStedCount = PasientenHarKunEnAktivJournalPaaStedet(person, instansList, out uniqueActiveJournalStedCount, out instans, out barn);
                        if (journalAvJournalTypeStedCount == 1)
                        {
                            meldingsrolle = Meldingsrolle.BEH;
                        }
                        else
                        {
                            meldingsrolle = Meldingsrolle.SMA;
                            // instansList is non-empty here because
                            // PasientenHarAktiveJournalerPaaKunEttSted returns true only after
                            // loading at least one Instans, and throws when none exist.
                            instans = instansList[0];
                            _avvik = "Finner ikke journal";
                        }
                    }
                    else
                    {
                        meldingsrolle = Meldingsrolle.KMA;
                        _avvik = "Finner ikke journal";
                    }
                }
                else
                {
                    meldingsrolle = Meldingsrolle.KMA;
                    _avvik = "Finner ikke person";
                }

                // A BEH outcome is kept only if the Barn's Ansvarlig resolves to a stored Ansatt
                // through session.Get. Otherwise it falls to SMA, and instans still holds the
                // matched entry for the log.
                if (meldingsrolle == Meldingsrolle.BEH && barn != null)
                {
                    var ansatt = barn.Ansvarlig != null ? _session.Get<Ansatt>(barn.Ansvarlig) : null;
                    if (ansatt != null)
                    {
                        ansattId = barn.Ansvarlig;
                    }

                    if (string.IsNullOrEmpty(ansattId))
                    {
                        meldingsrolle = Meldingsrolle.SMA;
                        AddToLog(string.Format("Kunne ikke finne ansvarlig for journal med nr: [{0}]", barn.Id)); 
                    }
                }

                
                // Trims the outputs to the role. SMA keeps person, instans and journaltypeInstans.
                // KMA clears everything but person.
                switch (meldingsrolle)
                {
                    case Meldingsrolle.BEH:
                        AddToLog(string.Format("Meldingen sendt til behandler med id: [{0}]", ansattId));
                        break;
                    case Meldingsrolle.SMA:
                        AddToLog(string.Format("Meldingen sendt til meldingsansvarlig for sted med instans nr: [{0}]", instans.Id));
                        ansattId = string.Empty;
                        barn = null;
                        break;
                    case Meldingsrolle.KMA:
                        AddToLog(("Meldingen sendt kommunens meldingsansvarlig"));
                        ansattId = string.Empty;
                        barn = null;
                        journaltypeInstans = null;
                        instans = null;
                        break;
                }

            }
            catch (Exception e)
            {
                // Every exception is logged again here and rethrown wrapped. A duplicate-person
                // error therefore leaves two log entries: the raw message from PasientenFinnes and
                // this combined text.
                const string errorText = "Feil under mottak av melding";
                AddToLog(string.Format("{0}:\r\n{1}", errorText, e.Message));
                throw new Exception(errorText, e);
            }
        }

        #endregion Public methods

        #region Public properties

        /// <summary>
        /// Returns the live list rather than a copy, so callers see later entries and can change
        /// it.
        /// </summary>
        public IList<MessageLog> MesageLog
        {
            get { return _messageLogList; }
        }
        #endregion Public properties

        #region Private methods

        private void AddToLog(string tekst)
        {
            // Dato uses the local clock through DateTime.Now.
            var messageLog = new MessageLog();
            messageLog.AnsattId = _ansattId;
            messageLog.Dato = DateTime.Now;
            messageLog.Tekst = tekst;
            _messageLogList.Add(messageLog);
        }

        #endregion Private methods
    }
}
