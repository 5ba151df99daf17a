/*
 * Extends ISysvakHandlerBase with Add/Get pairs for the parts of a search. These are a top-level
 * set of filters, FodtFraOgMed and FodtTilOgMed bounds, identity triples for helseenhet, the
 * person and an omsorgsperson, and operator-plus-value pairs for four name fields.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokRequest.Interfaces
{

	public interface ISysvakSokRequest : ISysvakHandlerBase
	{
		/// <summary>
		/// The nullable bool lets sokOmbytteAvFornavnOgEtternavn stay unset as well as true or
		/// false. The location and kjonn filters are plain strings.
		/// </summary>
		void AddSokRequestTarget(string kjonnKode, bool? sokOmbytteAvFornavnOgEtternavn, string fylkenummer, string kommunenummer, string bydelnummer, string postnummer);
		void GetSokRequest(out string kjonnKode, out bool? sokOmbytteAvFornavnOgEtternavn, out string fylkenummer, out string kommunenummer, out string bydelnummer, out string postnummer);
		void TargetSokRequest();
		/// <summary>
		/// A bound has a required year, with month and dayInMonth optional. It can be as coarse as
		/// a year, for example (2015, null, null), or a full date such as (2015, 6, 1).
		/// </summary>
		void AddFodtFraOgMed(int year, int? month, int? dayInMonth);
		void AddFodtTilOgMed(int year, int? month, int? dayInMonth);
		/// <summary>
		/// Unlike the other getters here, the two date-bound getters return bool alongside their
		/// out parts.
		/// </summary>
		bool GetFodtFraOgMed(out int year, out int? month, out int? dayInMonth);
		bool GetFodtTilOgMed(out int year, out int? month, out int? dayInMonth);
		void AddUtfortAvHelseenhet(string id, string idType, string idKodeverk);
		void GetUtfortAvHelseenhet(out string id, out string idType, out string idKodeverk);
		void AddIdent(string id, string idType, string idKodeverk);
		void GetIdent(out string id, out string idType, out string idKodeverk);
		/// <summary>
		/// Etternavn and fornavn take an operator named sokOperatorUtvidet, after the three-value
		/// enum. Mellomnavn and poststednavn take sokOperator, after the two-value one. Both are
		/// passed as strings.
		/// </summary>
		void AddEtternavn(string sokOperatorUtvidet, string sokVerdi);
		void GetEtternavn(out string sokOperatorUtvidet, out string sokVerdi);
		void AddFornavn(string sokOperatorUtvidet, string sokVerdi);
		void GetFornavn(out string sokOperatorUtvidet, out string sokVerdi);
		void AddMellomnavn(string sokOperator, string sokVerdi);
		void GetMellomnavn(out string sokOperator, out string sokVerdi);
		void AddPoststednavn(string sokOperator, string sokVerdi);
		void GetPoststednavn(out string sokOperator, out string sokVerdi);
		void AddOmsorgspersonIdent(string id, string idType, string idKodeverk);
		void GetOmsorgspersonIdent(out string id, out string idType, out string idKodeverk);
	}
}
