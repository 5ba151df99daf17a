/*
 * Extends ISysvakHandlerBase with Add/Get methods for vaksinand entries and their adresse. It also
 * has the bool-returning TargetNextVaksinand and TargetAdresse, beside a void TargetSokResponse.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.Interfaces;
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokResponse.Interfaces
{
	public interface ISysvakSokResponse : ISysvakHandlerBase
	{
		void TargetSokResponse();

		/// <summary>
		/// One call carries the whole vaksinand: the identity triple, fodselsdato, kjonn, three
		/// name parts, and both registerstatus and registerstatusKode.
		/// </summary>
		void AddVaksinandTarget(string id, string idType, string idKodeverk, DateTime fodselsdato, string kjonn, string fornavn, string mellomnavn, string etternavn, string registerstatus, string registerstatusKode);
		void GetVaksinand(out string id, out string idType, out string idKodeverk, out DateTime fodselsdato, out string kjonn, out string fornavn, out string mellomnavn, out string etternavn, out string registerstatus, out string registerstatusKode);
		/// <summary>
		/// Returns bool rather than void, unlike TargetSokResponse, so a caller can branch on it.
		/// </summary>
		bool TargetNextVaksinand();

		void AddAdresseTarget(string brevpostAdresse, DateTime flyttedato);
		void GetAdresse(out string brevpostAdresse, out DateTime flyttedato);
		bool TargetAdresse(); 

	}
}
