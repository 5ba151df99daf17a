/*
 * Extends ISysvakHandlerBase with one Add/GetNext pair for each KodeverkType member. Each Add
 * takes one entry's fields. Each GetNext hands fields back as out strings and returns a bool, a
 * shape that suits a loop which stops once it returns false. The pairs differ only in which fields
 * an entry has, as noted below.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkResponse.Interfaces
{
	public interface ISysvakKodeverkResponse : ISysvakHandlerBase
	{
		void TargetKodeverkResponse();
		/// <summary>
		/// Fylke, Kommune, Bydel and Poststed entries each carry a code and a name.
		/// </summary>
		void AddFylke(string fylkeKode, string fylkeNavn);
		bool GetNextFylke(out string fylkeKode, out string fylkeNavn);
		void AddKommune(string kommuneKode, string kommuneNavn);
		bool GetNextKommune(out string kommuneKode, out string kommuneNavn);
		void AddBydel(string bydelKode, string bydelNavn);
		bool GetNextBydel(out string bydelKode, out string bydelNavn);
		void AddPoststed(string poststedKode, string poststedNavn);
		bool GetNextPoststed(out string poststedKode, out string poststedNavn);
        /// <summary>
        /// Kjonn is the only kind carried as a single string.
        /// </summary>
        void AddKjonn(string kjonn);
        bool GetNextKjonn(out string kjonn);
		/// <summary>
		/// Every kind from PersonTypeId through Varighet takes a typeId paired with a
		/// typeIdKodeverk, so all eight pairs share one signature shape.
		/// </summary>
		void AddPersonTypeId(string typeId, string typeIdKodeverk);
		bool GetNextPersonTypeId(out string typeId, out string typeIdKodeverk);
		void AddVaksinandDokumentasjonTypeId(string typeId, string typeIdKodeverk);
		bool GetNextVaksinandDokumentasjonTypeId(out string typeId, out string typeIdKodeverk);
		void AddHelseenhetTypeId(string typeId, string typeIdKodeverk);
		bool GetNextHelseenhetTypeId(out string typeId, out string typeIdKodeverk);
		void AddVaksinasjonDokumentasjonTypeId(string typeId, string typeIdKodeverk);
		bool GetNextVaksinasjonDokumentasjonTypeId(out string typeId, out string typeIdKodeverk);
		void AddVaksine(string typeId, string typeIdKodeverk);
		bool GetNextVaksine(out string typeId, out string typeIdKodeverk);
		void AddPreparat(string typeId, string typeIdKodeverk);
		bool GetNextPreparat(out string typeId, out string typeIdKodeverk);
        void AddArsakTilManglendeVaksinering(string typeId, string typeIdKodeverk);
        bool GetNextArsakTilManglendeVaksinering(out string typeId, out string typeIdKodeverk);
        void AddVarighet(string typeId, string typeIdKodeverk);
        bool GetNextVarighet(out string typeId, out string typeIdKodeverk);


	}
}
