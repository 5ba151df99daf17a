/*
 * Declares the internal operations for building and reading BehandlerKrav messages, layered on
 * IMessage. Most parts come as an Add or Create method, a Get method whose out parameters follow
 * the same order, and a Target method that selects the part. TargetNextEnkeltregning,
 * GetNextDiagnose, GetNextTakst and GetNextTann return bool, so repeated items can be read in a
 * loop. Several date and number parameters are nullable and accept null.
 */
using System;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.BehandlerKrav.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.BehandlerKrav.Interfaces
{
    internal interface IBehandlerKravHandler : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IMessage
    {
        //MsgHead interface methods for BehandlerKrav messsages
        void TargetBehandlerKrav();

        /// <summary>
        /// Takes praksisType and konto. GetBehandlerKrav hands back the same pair in the same
        /// order.
        /// </summary>
        void CreateBehandlerKrav(string praksisType, string konto);

        void GetBehandlerKrav(out string praksisType, out string konto);

        //Krav
        void AddKrav(int antallRegninger, double sumKravSamlet, string sumKravSamletUnit);

        /// <summary>
        /// Mirrors AddKrav's parameters. sumKravSamletUnit carries the unit of sumKravSamlet as a
        /// separate string.
        /// </summary>
        void GetKrav(out int antallRegninger, out double sumKravSamlet, out string sumKravSamletUnit);

        // Enkeltregning
        bool TargetNextEnkeltregning();

        /// <summary>
        /// kreditering and datoTid are nullable, so the caller may pass null for either.
        /// </summary>
        void AddEnkeltregningTarget(string guid, bool? kreditering, string regningNr, DateTime? datoTid, string merknad);

        void GetEnkeltregning(out string guid, out bool? kreditering, out string regningNr, out DateTime? datoTid, out string merknad);

        //Patient
        bool TargetPatient();

        /// <summary>
        /// Eleven values. GetPatient returns them in the same order, and only dateOfBirth is
        /// nullable.
        /// </summary>
        void AddPatientTarget(string familyName, string middleName, string givenName, string sex, string nationality, string ident, string identType, string identTypeKodeverk, DateTime? dateOfBirth, string arbeidstagerNorge, string phone);

        void GetPatient(out string familyName, out string middleName, out string givenName, out string sex, out string nationality, out string ident, out string identType, out string identTypeKodeverk, out DateTime? dateOfBirth, out string arbeidstagerNorge, out string phone);

        //Behandling
        bool TargetBehandling();

        void AddBehandlingTarget(string kodeEgenandel, string tilsagnTK, string sykdomListepunkt, DateTime? henvisningsDato, string henvisningsId, DateTime? operasjonsDato, int? behandlingsNr, string relatertBehandler, string moderasjonskode, string moderasjonskodeDN, string behandlingsform, string behandlingsformDN, double? egenandelHonorar, string egenandelHonorarUnit, double? refusjon, string refusjonUnit);

        void GetBehandling(out string kodeEgenandel, out string tilsagnTK, out string sykdomListepunkt, out DateTime? henvisningsDato, out string henvisningsId, out DateTime? operasjonsDato, out int? behandlingsNr, out string relatertBehandler, out string moderasjonskode, out string moderasjonskodeDN, out string behandlingsform, out string behandlingsformDN, out double? egenandelHonorar, out string egenandelHonorarUnit, out double refusjon, out string refusjonUnit);

        void AddDiagnose(string diagnose, string diagnoseKodeverk);

        /// <summary>
        /// This overload also takes diagnoseDN. The two-argument form takes no DN.
        /// </summary>
        void AddDiagnose(string diagnose, string diagnoseDN, string diagnoseKodeverk);

        void AddHenvisningsDiagnose(string henvisningsDiagnose, string diagnoseKodeverk);

        /// <summary>
        /// The bool result serves as a loop condition. Only the code and kodeverk come back, with
        /// no DN.
        /// </summary>
        bool GetNextDiagnose(out string diagnose, out string diagnoseKodeverk);

        // Betalt Egenandel
        void AddBetaltEgenandel(bool korrigering, bool erBetalt);

        bool GetBetaltEgenandel(out bool korrigering, out bool erBetalt);

        // Europeisk helsetrygdekort
        void AddEEA(string eeaDok, string eeaDokDn, string eeaCardId, string eeaId, string eeaTrygdekontorNavn, string eeaTrygdekontorNr, DateTime? eeaGyldighetFra, DateTime? eeaGyldighet);

        bool GetEEA(out string eeaDok, out string eeaDokdn, out string eeaCardId, out string eeaId, out string eeaTrygdekontorNavn, out string eeaTrygdekontorNr, out DateTime? eeaGyldighetFra, out DateTime? eeaGyldighet);

        /// <summary>
        /// verdiUnit names the unit of verdi, kept as a separate string. antall is an int count.
        /// </summary>
        void AddTakst(double verdi, string verdiUnit, string kode, int antall);

        /// <summary>
        /// The bool result serves as a loop condition. The out values follow AddTakst's parameter
        /// order.
        /// </summary>
        bool GetNextTakst(out double verdi, out string verdiUnit, out string kode, out int antall);

        void AddTann(string tann, string tannDN);

        bool GetNextTann(out string tann, out string tannDN);
    }
}
