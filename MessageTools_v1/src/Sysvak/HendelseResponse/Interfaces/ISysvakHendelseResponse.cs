/*
 * Extends ISysvakHandlerBase with a parameterless TargetHendelseResponse and an Add/Get pair for a
 * vaksinand identity given as id, idType and idKodeverk strings.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.HendelseResponse.Interfaces
{
	public interface ISysvakHendelseResponse : ISysvakHandlerBase
	{
		void TargetHendelseResponse();
		void AddVaksinandIdent(string id, string idType, string idKodeverk);
		void GetVaksinandIdent(out string id, out string idType, out string idKodeverk);
	}
}
