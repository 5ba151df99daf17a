/*
 * Declares checks on a patient and on the place or journal type a message is addressed to. Each
 * check hands its results back through out parameters, and some take lists that other members
 * produce. HandleMessage takes the raw message identifiers and yields the person, instance,
 * employee id, journal type instance and child record in one call. Avvik can be read and written,
 * while MesageLog only has a getter over its list.
 */
namespace Galbemex.Unique.HsPro.BusinessLogic.Helpers
{
    using System.Collections.Generic;

    using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;
    using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.MessageDataAdapter;

    public interface IHsProAdapterHelper
    {
        /// <summary>
        /// Besides the bool, the matched person is returned through the out parameter.
        /// </summary>
        bool PasientenFinnes(string fnr, string patientIdType, out Person person);

        /// <summary>
        /// Controll if the patient have at least one active journal
        /// </summary>
        bool PasientenHarMinstEnAktivJournal(Person person);

        /// <summary>
        /// The out list can hold several instances, and PasientenHarKunEnAktivJournalPaaStedet
        /// accepts a list of this type.
        /// </summary>
        bool MeldingenErAdressertTilSted(string idType, string id, out IList<Instans> instans);

        /// <summary>
        /// Returns an int rather than a bool, so it can report more than two outcomes, and it also
        /// fills a configuration count, an instance and a child record.
        /// </summary>
        int PasientenHarKunEnAktivJournalPaaStedet(
            Person person, 
            IList<Instans> instansList, 
            out int uniqueStedConfigurationCount, 
            out Instans instans, 
            out Barn barn);

        /// <summary>
        /// Works like MeldingenErAdressertTilSted, but its out list holds journal type instances.
        /// </summary>
        bool MeldingenErAdressertTilJournaltype(string idType, string id, out IList<JournaltypeInstans> journaltypeInstans);

        int PasientenHarKunEnAktivJournalAvJournaltype(
            Person person, 
            IList<JournaltypeInstans> journaltypeInstansList,
            out JournaltypeInstans journaltypeInstans,
            out Instans instans,
            out Barn barn);

        /// <summary>
        /// Returns the instances through the out list.
        /// </summary>
        bool PasientenHarAktiveJournalerPaaKunEttSted(Person person, out IList<Instans> instans);

        /// <summary>
        /// patientId is nullable, unlike fnr, and every result comes back through out parameters.
        /// </summary>
        void HandleMessage(
            string fnr, 
            Id? patientId, 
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
