/*
 * Adds to ISysvakHandlerBase a way to append kodetype strings and read them back one at a time.
 * GetNextKodeverkType returns a bool alongside the out value.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest.Interfaces
{
	public interface ISysvakKodeverkRequest : ISysvakHandlerBase
	{
		void TargetKodeverkRequest();
		void AddKodeverkType(string kodetype);
		bool GetNextKodeverkType(out string kodetype);
	}
}
