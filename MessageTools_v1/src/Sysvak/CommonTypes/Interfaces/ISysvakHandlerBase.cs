/*
 * Sets out the members a handler must provide to read and write Bostedsomrade, Gateadresse,
 * Behandlingsresultat, Valideringsmelding, Vaksinasjon and ManglendeVaksinering data, and inherits
 * ICommonMessage and IPartialMessage. Getters hand values back through out parameters. The
 * Vaksinasjon, ManglendeVaksinering and Valideringsmelding getters also return bool, while the
 * others return void. No Get or Add member names the element it acts on, so its effect depends on
 * state inside the implementing object and on the order of calls.
 */
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.Interfaces
{
    /// <summary>
    /// Summary description for ISysvakHandlerBase
    /// </summary>
    public interface ISysvakHandlerBase: ICommonMessage, IPartialMessage
    {
        /// <summary>
        /// Eight strings in code and name pairs for fylke, kommune, bydel and poststed;
        /// GetBostedsomrade returns them in the same order.
        /// </summary>
        void AddBostedsomrade(
            string fylkeKode,
            string fylkeNavn,
            string kommuneKode,
            string kommuneNavn,
            string bydelKode,
            string bydelNavn,
            string poststedKode,
            string poststedNavn
            );

        void GetBostedsomrade(
            out string fylkeKode,
            out string fylkeNavn,
            out string kommuneKode,
            out string kommuneNavn,
            out string bydelKode,
            out string bydelNavn,
            out string poststedKode,
            out string poststedNavn
            );

        /// <summary>
        /// husnummer is int? and may be null; bokstav is a separate string.
        /// </summary>
        void AddGateadresse(
            string gatenavn,
            int? husnummer,
            string bokstav
            );

        /// <summary>
        /// Returns the same three values as AddGateadresse takes; husnummer can come back null.
        /// </summary>
        void GetGateadresse(
            out string gatenavn,
            out int? husnummer,
            out string bokstav
            );

        /// <summary>
        /// Returns void, so its outcome is not reported; GetBehandlingsresultat reads the three
        /// flags afterwards.
        /// </summary>
        void TargetBehandlingsresultat();

        /// <summary>
        /// All three flags are plain bool, so each must be given and none can be left unstated.
        /// </summary>
        void AddBehandlingsresultatTarget(bool harValideringsFeil, bool harValideringsAdvarsel, bool harValideringsInformasjon);

        void GetBehandlingsresultat(
            out bool harValideringsFeil,
            out bool harValideringsAdvarsel,
            out bool harValideringsInformasjon
            );

        /// <summary>
        /// arsakDN sits in the position where GetNextValideringsmelding returns arsakNavn;
        /// otherwise the four values are in the same order.
        /// </summary>
        void AddValideringsmelding(string arsakKode, string arsakDN, string valideringsmeldingType, string felt);

        bool GetNextValideringsmelding(
            out string arsakKode,
            out string arsakNavn,
            out string valideringsmeldingType,
            out string felt
            );

        /// <summary>
        /// Both dates are plain DateTime, so each must carry a value; erVaksinasjonSattPaStedet is
        /// a plain bool.
        /// </summary>
        void AddVaksinasjon(
            string hendelseAksjon,
            DateTime konsultasjonsdato,
            DateTime registreringsdato,
            string vaksine,
            string vaksineKodeverk,
            string registrerendeHelseenhetId,
            string registrerendeHelseenhetTypeid,
            string registrerendeHelseenhetTypeidKodeverk,
            bool erVaksinasjonSattPaStedet,
            string preparat,
            string preparatKodeverk,
            string batchnummer,
            string dokumentasjon,
            string dokumentasjonKodeverk
        );

        /// <summary>
        /// Differs from the overload above only by vaksineDN, placed between vaksine and
        /// vaksineKodeverk, so positional callers of this overload must shift every later string by
        /// one.
        /// </summary>
        void AddVaksinasjon(
            string hendelseAksjon,
            DateTime konsultasjonsdato,
            DateTime registreringsdato,
            string vaksine,
            string vaksineDN,
            string vaksineKodeverk,
            string registrerendeHelseenhetId,
            string registrerendeHelseenhetTypeid,
            string registrerendeHelseenhetTypeidKodeverk,
            bool erVaksinasjonSattPaStedet,
            string preparat,
            string preparatKodeverk,
            string batchnummer,
            string dokumentasjon,
            string dokumentasjonKodeverk
        );
        /// <summary>
        /// Returns the same fourteen values as the first AddVaksinasjon overload takes; vaksineDN
        /// is not returned, and the plain DateTime outputs are always assigned even when the result
        /// is false.
        /// </summary>
        bool GetNextVaksinasjon(
            out string hendelseAksjon,
            out DateTime konsultasjonsdato,
            out DateTime registreringsdato,
            out string vaksine,
            out string vaksineKodeverk,
            out string registrerendeHelseenhetId,
            out string registrerendeHelseenhetTypeid,
            out string registrerendeHelseenhetTypeidKodeverk,
            out bool erVaksinasjonSattPaStedet,
            out string preparat,
            out string preparatKodeverk,
            out string batchnummer,
            out string dokumentasjon,
            out string dokumentasjonKodeverk
        );
        /// <summary>
        /// Same outputs as GetNextVaksinasjon, also with a bool result.
        /// </summary>
        bool GetVaksinasjon(
            out string hendelseAksjon,
            out DateTime konsultasjonsdato,
            out DateTime registreringsdato,
            out string vaksine,
            out string vaksineKodeverk,
            out string registrerendeHelseenhetId,
            out string registrerendeHelseenhetTypeid,
            out string registrerendeHelseenhetTypeidKodeverk,
            out bool erVaksinasjonSattPaStedet,
            out string preparat,
            out string preparatKodeverk,
            out string batchnummer,
            out string dokumentasjon,
            out string dokumentasjonKodeverk
        );

        /// <summary>
        /// varighet and its code system are strings, so duration is not a typed number; both dates
        /// are plain DateTime and required.
        /// </summary>
        void AddManglendeVaksinering(
            string hendelseAksjon,
            DateTime konsultasjonsdato,
            DateTime registreringsdato,
            string vaksine,
            string vaksineKodeverk,
            string registrerendeHelseenhetId,
            string registrerendeHelseenhetTypeid,
            string registrerendeHelseenhetTypeidKodeverk,
            string arsakTilManglendeVaksinering,
            string arsakTilManglendeVaksineringKodeverk,
            string varighet,
            string varighetKodeverk
        );

        /// <summary>
        /// Same twelve values as AddManglendeVaksinering, in the same order, with a bool result.
        /// </summary>
        bool GetNextManglendeVaksinering(
            out string hendelseAksjon,
            out DateTime konsultasjonsdato,
            out DateTime registreringsdato,
            out string vaksine,
            out string vaksineKodeverk,
            out string registrerendeHelseenhetId,
            out string registrerendeHelseenhetTypeid,
            out string registrerendeHelseenhetTypeidKodeverk,
            out string arsakTilManglendeVaksinering,
            out string arsakTilManglendeVaksineringKodeverk,
            out string varighet,
            out string varighetKodeverk
        );

        /// <summary>
        /// Same outputs as GetNextManglendeVaksinering, also with a bool result.
        /// </summary>
        bool GetManglendeVaksinering(
            out string hendelseAksjon,
            out DateTime konsultasjonsdato,
            out DateTime registreringsdato,
            out string vaksine,
            out string vaksineKodeverk,
            out string registrerendeHelseenhetId,
            out string registrerendeHelseenhetTypeid,
            out string registrerendeHelseenhetTypeidKodeverk,
            out string arsakTilManglendeVaksinering,
            out string arsakTilManglendeVaksineringKodeverk,
            out string varighet,
            out string varighetKodeverk
        );
    }
}
