/*
 * Declares reading and writing of Dialogmelding content on top of IPartialMessage: the
 * Dialogmelding itself, its Foresporsel and Notat entries, and RollerRelatertNotat. Most parts
 * have a Get method with out parameters and a Create or Add...Target method taking the same values
 * in the same order. The bool TargetNext methods step through repeated entries.
 */
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.Interfaces
{
    /// <summary>
    /// Contains methods for manipulating the Dialogmelding message.
    /// </summary>
    public interface IDialogmeldingHandler : IPartialMessage
    {
        // Targets
        void GetDialogmelding(out string sakstypeKodet, out string sakstypeKodeverk, out string sakstype);

        void CreateDialogmelding(string sakstypeKodet, string sakstypeKodeverk, string sakstype);

        // Getters and setters
        void GetForesporsel(out string typeForesp,
                            out string typeForespKodeverk,
                            out string sporsmaal,
                            out string formaal,
                            out string begrunnelse,
                            out string hastegrad,
                            out DateTime? fraDato,
                            out DateTime? tilDato,
                            out string typeJournalinfo,
                            out string dokIdForesp);

        /// <summary>
        /// fraDato and tilDato are nullable and accept null.
        /// </summary>
        void AddForesporselTarget(string typeForesp,
                            string typeForespKodeverk,
                            string sporsmaal,
                            string formaal,
                            string begrunnelse,
                            string hastegrad,
                            DateTime? fraDato,
                            DateTime? tilDato,
                            string typeJournalinfo,
                            string dokIdForesp);

        /// <summary>
        /// Besides the three role values, this returns two flags, hcp and person.
        /// AddRollerRelatertNotatTarget takes only the role values.
        /// </summary>
        void GetRollerRelatertNotat(out string rolleNotat, out string rolleToPatient, out string rolleToPatientKodeverk, out bool hcp, out bool person);

        void AddRollerRelatertNotatTarget(string rolleNotat, string rolleToPatient, string rolleToPatientKodeverk);

        void GetNotat(out string temaKodet,
                        out string temaKodetKodeverk,
                        out string tema,
                        out string tekstNotatInnhold,
                        out string merknad,
                        out string dokIdNotat,
                        out DateTime? datoNotat);

        /// <summary>
        /// datoNotat is the only nullable value here.
        /// </summary>
        void AddNotatTarget(string temaKodet,
                        string temaKodetKodeverk,
                        string tema,
                        string tekstNotatInnhold,
                        string merknad,
                        string dokIdNotat,
                        DateTime? datoNotat);

        bool TargetNextForesporsel();

        bool TargetNextNotat();

        bool TargetNextRollerRelatertNotat();

        /// <summary>
        /// Unlike the TargetNext methods, this returns void and so reports no result.
        /// </summary>
        void TargetDialogmelding();
    }
}
