/*
 * Declares the calls for a medication message, grouped around Legemidler, Legemiddelinfo,
 * ForenkletForskrivning, Forskrivningsinfo and LegemidlerAdministrertVedOverforing, which has two
 * administration kinds. Parameterless Target members return void or bool, and some Add...Target
 * members return a string. Get members hand fields back through out parameters, and Add members
 * take them as arguments. DateTime? marks the dates whose types allow null.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.Interfaces
{
    public interface IEPJLegemiddelMessage
    {
        void TargetLegemidler();
        string AddLegemidlerTarget();
        bool TargetLegemiddelinfo();
        bool TargetNextLegemiddelinfo();
        string AddLegemiddelinfoTarget();
        void TargetForenkletForskrivning();
        void GetForenkletForskrivning(out string statusTilForskrivningen, out string inngaarIMultidose, out string reseptId, out string merknad);
        void AddForenkletForskrivningTarget(string statusTilForskrivningen, string inngaarIMultidose, string reseptId, string merknad);
        /// <summary>
        /// This getter returns bool and gives back a single atc value, while AddForskrivningsinfo
        /// below takes atcKode and atcDN separately, so the two signatures do not match field for
        /// field.
        /// </summary>
        bool GetForskrivningsinfo(out string bruksomradeTekst, out string dosVeiledEnkel, out string nr, out string navn,out  string generiskNavn,out string atc, out string legemiddelform, out string styrkeValue, out string styrkeUnit,out string bruk, out DateTime? doseringStarttidspunkt,out DateTime? doseringSluttidspunkt, out bool skalIkkeTasSammenMedAnnetLegemiddel);
        void AddForskrivningsinfo(string bruksomradeTekst, string dosVeiledEnkel, string nr, string navn, string generiskNavn,string atcKode,string atcDN, string legemiddelform, string styrkeValue, string styrkeUnit, string bruk, DateTime? doseringStarttidspunkt, DateTime? doseringSluttidspunkt, bool skalIkkeTasSammenMedAnnetLegemiddel);
        bool TargetLegemidlerAdministrertVedOverforing();
        bool TargetNextLegemidlerAdministrertVedOverforing();
        string AddLegemidlerAdministrertVedOverforingTarget();
        /// <summary>
        /// Gives one out flag for each of the two administration kinds declared below,
        /// AdmAvHelsepersonell and Egenadministrering.
        /// </summary>
        void GetLegemidlerAdministrertVedOverforing(out bool isAdmAvHelsepersonell, out bool isEgenadministrering);
        bool TargetNextAdmAvHelsepersonell();
        /// <summary>
        /// admStart is a non-nullable DateTime and admSlutt is DateTime?, so by type a start must
        /// always be given and an end may be null; the Egenadministrering getter and adder below
        /// follow the same rule but have no admStatus.
        /// </summary>
        void GetAdmAvHelsepersonell(out string admEnkeltdoseValue,out  string admEnkeltdoseUnit,out  DateTime admStart,out  DateTime? admSlutt,out  string admStatus);
        void AddAdmAvHelsepersonellTarget(string admEnkeltdoseValue, string admEnkeltdoseUnit, DateTime admStart, DateTime? admSlutt, string admStatus);
        bool TargetNextEgenadministrering();
        void AddEgenadministreringTarget(string admEnkeltdoseValue, string admEnkeltdoseUnit, DateTime admStart, DateTime? admSlutt);
        void GetEgenadministrering(out string admEnkeltdoseValue,out string admEnkeltdoseUnit,out DateTime admStart,out DateTime? admSlutt);
        void AddAdministrertLegemiddel(string kvantum);
        bool GetAdministrertLegemiddel(out string kvantum);
        /// <summary>
        /// Utlevert entries are added and read one AntEnkeltdoser string per call, with the getter
        /// returning bool.
        /// </summary>
        void AddNextUtlevertLegemiddel(string AntEnkeltdoser);
        bool GetNextUtlevertLegemiddel(out string AntEnkeltdoser);
    }
}
