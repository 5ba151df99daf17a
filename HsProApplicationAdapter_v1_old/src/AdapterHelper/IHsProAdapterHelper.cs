/*
 * Declares the checks that resolve an incoming message to a Person, an Instans, a
 * JournaltypeInstans and a Barn. Each check returns a bool and hands what it found back through
 * out parameters, so a Person or Instans from one check can be passed into the next. Avvik is a
 * readable and writable string, and MesageLog exposes a list of MessageLog entries.
 */
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain;
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.AdapterHelper {
    public interface IHsProAdapterHelper {
        bool PasientenFinnes(string fnr, out Person person);
        bool PasientenHarMinstEnAktivJournal(Person person);
        bool MeldingenErAdressertTilSted(string idType, string id,  out Instans instans);
        bool PasientenHarKunEnAktivJournalPaaStedet(Person person, Instans instans, out Barn barn);
        bool MeldingenErAdressertTilJournaltype(
            string idType, 
            string id,
            out JournaltypeInstans journaltypeInstans, 
            out Instans instans);
        bool PasientenHarKunEnAktivJournalAvJournaltype(
            Person person,
            JournaltypeInstans journaltypeInstans,
            out Barn barn);
        bool PasientenHarAktiveJournalerPaaKunEttSted(Person person, out Instans instans);
        /// <summary>
        /// Takes the fnr, idType and id inputs that the separate checks use, and yields every
        /// resolved object plus ansattId in one call.
        /// </summary>
        void HandleMessage(
            string fnr,
            string idType,
            string id,
            out Person person,
            out Instans instans,
            out string ansattId,
            out JournaltypeInstans journaltypeInstans,
            out Barn barn);
        string Avvik { get; set; }
        IList<MessageLog> MesageLog { get; }

    }
}
