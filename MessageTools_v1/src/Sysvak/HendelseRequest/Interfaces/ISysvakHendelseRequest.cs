/*
 * Extends ISysvakHandlerBase with methods for a request holding a vaksinand, an adresse, an
 * omsorgsperson, dokumentasjon and a hendelse. Each identity goes in as id, idType and idKodeverk
 * strings and comes back through out parameters of the same shape.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.Interfaces;
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.HendelseRequest.Interfaces
{
	public interface ISysvakHendelseRequest: ISysvakHandlerBase
	{
		void TargetHendelseRequest();
		/// <summary>
		/// Both vaksinand forms are reported through separate out flags rather than a return value,
		/// so the caller checks each one.
		/// </summary>
		void TargetVaksinand(out bool vaksinandIdent, out bool vaksinandUtenIdent);
		void AddVaksinandTarget();
		void AddVaksinandIdent(string id, string idType, string idKodeverk);
		void GetVaksinandIdent(out string id, out string idType, out string idKodeverk);
		void TargetVaksinandUtenIdent();
		/// <summary>
		/// Without an ident, the vaksinand is given by fodselsdato, kjonn and three name parts.
		/// </summary>
		void AddVaksinandUtenIdentTarget(DateTime fodselsdato, string kjonn, string fornavn, string mellomnavn, string etternavn);
		void GetVaksinandUtenIdent(out DateTime fodselsdato, out string kjonn, out string fornavn, out string mellomnavn, out string etternavn);
		/// <summary>
		/// Unlike the other Target methods, which are void, TargetAdresse returns bool.
		/// </summary>
		bool TargetAdresse(); 
		void AddAdresseTarget();
		void AddOmsorgspersonIdent(string id, string idType, string idKodeverk);
		void GetOmsorgspersonIdent(out string id, out string idType, out string idKodeverk);
		void AddDokumentasjonIdent(string id, string idType, string idKodeverk);
		void GetDokumentasjonIdent(out string id, out string idType, out string idKodeverk);
		void TargetHendelse();
		void AddHendelseTarget();
	}
}
