/*
 * Internal contract, extending IMessage, for writing and reading a message built around
 * InnrapporteringTrekk. It covers an aksjonskode, two identifisering ids, trekk lines, a periode,
 * a kreditor, a debitor id, OrgNr and addresses. Values go in through Add or Create methods and
 * come back through out parameters.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Vederlagstrekk.Interfaces
{
	/// <summary>
	/// Being internal, this interface can be used only inside its own assembly.
	/// </summary>
	internal interface IVederlagstrekkHandler : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IMessage
	{
		void TargetInnrapporteringTrekk();
		void CreateInnrapporteringTrekk(string aksjonskodeValue);
		void GetInnrapporteringTrekk(out string aksjonskodeValue);
		void AddIdentifiseringTarget(string kreditorTrekkId, string navTrekkId);
		void GetIdentifisering(out string kreditorTrekkId, out string navTrekkId);
		void TargetIdentifisering();
		/// <summary>
		/// Sats and saldo are nullable decimals, each with its own unit string, and gyldigTomDato
		/// is an optional DateTime, so any of these can be null.
		/// </summary>
		void AddTrekk(string kodeTrekktypeValue, string kodeTrekkAlternativValue, decimal? satsValue, string satsUnit, decimal? saldoValue, string saldoUnit, DateTime? gyldigTomDato);
		/// <summary>
		/// GetTrekk, GetOrgNr and GetAddress return bool, while the other getters here are void.
		/// </summary>
		bool GetTrekk(out string kodeTrekktypeValue, out string kodeTrekkAlternativValue, out decimal? satsValue, out string satsUnit, out decimal? saldoValue, out string saldoUnit, out DateTime? gyldigTomDato);
		/// <summary>
		/// PeriodeFomDato is required, while periodeTomDato may be null.
		/// </summary>
		void AddPeriode(DateTime periodeFomDato, DateTime? periodeTomDato);
		void GetPeriode(out DateTime periodeFomDato, out DateTime? periodeTomDato);
		/// <summary>
		/// The parameter ref_ has a trailing underscore because ref is a C# keyword.
		/// </summary>
		void AddKreditorTarget(string TSSId, string navn, string ref_, string kontonr, string kid);
		void GetKreditor(out string TSSId, out string navn, out string ref_, out string kontonr, out string kid);
		void TargetKreditor();
		void AddDebitorId(string id, string idType, string idKodeverk);
		void GetDebitorId(out string id, out string idType, out string idKodeverk);
		void AddOrgNr(string id, string idType, string idKodeverk);
		bool GetOrgNr(out string id, out string idType, out string idKodeverk);
		bool GetAddress(out string type, out string streetAdr, out string postalCode, out string city, out string postbox, out string county, out string country);
		void AddAddress(string type, string streetAdr, string postalCode, string city, string postbox, string county, string country);
	}

}
