/*
 * Builds a fixed catalogue of message types, each pairing a keyword with a human-readable
 * Norwegian description, and returns it sorted by description. The single static method needs no
 * database context or prior setup. It fills a scratch collection in arbitrary order, then copies
 * the entries into a second collection in description order, so callers receive alphabetised
 * entries suitable for direct binding to a list or picker.
 */
using System.Collections.ObjectModel;
using System.Linq;

using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    public partial class DataLayerUL : DataLayerBase<linqUniqueLinkDataContext>
    {
        /// <summary>
        /// Each call allocates and returns a brand-new collection with new item instances. One
        /// caller can add, remove or edit entries without affecting what another call returns. The
        /// result always holds the 51 entries listed below, with nothing read from storage.
        /// </summary>
        public static ObservableCollection<ULmessageType> GetMessageTypes()
        {
            // Scratch collection filled in insertion order only. It is never returned; its entries
            // are re-sorted into the collection that is.
            var l = new ObservableCollection<ULmessageType>();

            // Keywords mix upper-case codes, lower-case codes, versioned names and namespace-like
            // strings. They are stored exactly as written, so any lookup against them must use the
            // same spelling and case.
            l.Add(new ULmessageType() { Keyword = "APPREC", Description = "Applikasjonskvittering" });
            l.Add(new ULmessageType() { Keyword = "LOG_AVMELDING", Description = "Avmelding av utskrivningsklar pasient" });
            l.Add(new ULmessageType() { Keyword = "DIALOG_AVVIK", Description = "Dialogmelding Avviksmelding" });
            l.Add(new ULmessageType() { Keyword = "EPIKRISE", Description = "Epikrise" });
            l.Add(new ULmessageType() { Keyword = "DIALOG_FORESPORSEL", Description = "Dialogmelding Forespørsel" });
            l.Add(new ULmessageType() { Keyword = "FRAVARSMELDING", Description = "Fraværsmelding" });
            l.Add(new ULmessageType() { Keyword = "HELSEOPPL_SOKNAD", Description = "Helseopplysning ved søknad" });
            l.Add(new ULmessageType() { Keyword = "HENVISNING", Description = "Henvisning" });
            l.Add(new ULmessageType() { Keyword = "HENVISNING11", Description = "Henvisning v1.1" });
            l.Add(new ULmessageType() { Keyword = "INNLEGGELSESRAPPORT", Description = "Innleggelsesrapport" });
            l.Add(new ULmessageType() { Keyword = "KONSULTASJON", Description = "Konsultasjon hos lege" });
            l.Add(new ULmessageType() { Keyword = "LEGEMIDDELHANDTERING", Description = "Legemiddelhåndtering" });
            l.Add(new ULmessageType() { Keyword = "LOG_UTSKREVET", Description = "Melding om utskrevet pasient" });
            l.Add(new ULmessageType() { Keyword = "LOG_UTSKRIVNINGSKLAR", Description = "Melding om utskrivningsklar pasient" });
            l.Add(new ULmessageType() { Keyword = "DIALOG_NOTAT", Description = "Dialogmelding Notat" });
            l.Add(new ULmessageType() { Keyword = "LOG_DOD", Description = "Orientering om dødsfall" });
            l.Add(new ULmessageType() { Keyword = "ORIENTERING_TJENESTETILBUD", Description = "Orientering om tjenestetilbud" });
            l.Add(new ULmessageType() { Keyword = "HELSEOPPLYSNINGER_LEGE", Description = "Helseopplysninger til lege" });
            l.Add(new ULmessageType() { Keyword = "DIALOG_SVAR", Description = "Dialogmelding Svar på forespørsel" });
            l.Add(new ULmessageType() { Keyword = "SVAR_KKL", Description = "Svarrapport klinisk kjemi" });
            l.Add(new ULmessageType() { Keyword = "SVAR_MBIO", Description = "Svarrapport mikrobiologi" });
            l.Add(new ULmessageType() { Keyword = "SVAR_RTG", Description = "Svarrapport radiologi" });
            l.Add(new ULmessageType() { Keyword = "SVAR_CYT", Description = "Svarrapport-Cytologi" });
            l.Add(new ULmessageType() { Keyword = "SVAR_HIST", Description = "Svarrapport-Histologi" });
            l.Add(new ULmessageType() { Keyword = "TVERRFAGLIG_EPIKRISE", Description = "Tverrfaglig epikrise" });
            // This keyword and the one a few entries further down ("FENREREL SMS") differ in case
            // and suffix. They are kept as two distinct entries with separate descriptions.
            l.Add(new ULmessageType() { Keyword = "fenrerel", Description = "FenreRel Message" });
            l.Add(new ULmessageType() { Keyword = "smslink", Description = "SMSLink Message" });
            // This entry and the next use namespace URI strings as keywords rather than short
            // codes. The two differ only in path and are distinct entries.
            l.Add(new ULmessageType() { Keyword = "http://www.arkivverket.no/Noark4-1-WS-WD/types", Description = "Noark Exchange Melding" });
            l.Add(new ULmessageType() { Keyword = "http://www.arkivverket.no/Noark/Exchange/types", Description = "Noark Exchange AppRec" });
            l.Add(new ULmessageType() { Keyword = "OVERF_HELSEOPP", Description = "Overføring av helseopplysninger" });
            l.Add(new ULmessageType() { Keyword = "EDIFACT", Description = "Generelle EDIFact-meldinger" });
            l.Add(new ULmessageType() { Keyword = "FENREREL SMS", Description = "FenreRel SMS Message" });
            l.Add(new ULmessageType() { Keyword = "MFR_FODSEL-1.0", Description = "Fødselsmelding" });
            l.Add(new ULmessageType() { Keyword = "MFR_ABORT-3.0", Description = "Abortmelding" });
            l.Add(new ULmessageType() { Keyword = "NEO", Description = "Neonatal" });
            l.Add(new ULmessageType() { Keyword = "OPPGJORSKRAVEDIFACT", Description = "Oppgjørskrav (EDIFACT)" });
            l.Add(new ULmessageType() { Keyword = "SVARMELDING", Description = "Svarmelding (EDIFACT)" });
            l.Add(new ULmessageType() { Keyword = "KODEVERKREQUEST", Description = "Sysvak kodeverk request" });
            l.Add(new ULmessageType() { Keyword = "KODEVERKRESPONSE", Description = "Sysvak kodeverk response" });
            l.Add(new ULmessageType() { Keyword = "HENDELSEREQUEST", Description = "Sysvak hendelse request" });
            l.Add(new ULmessageType() { Keyword = "HENDELSERESPONSE", Description = "Sysvak hendelse response" });
            l.Add(new ULmessageType() { Keyword = "SOKREQUEST", Description = "Sysvak sok request" });
            l.Add(new ULmessageType() { Keyword = "SOKRESPONSE", Description = "Sysvak sok response" });
            l.Add(new ULmessageType() { Keyword = "BEHANDLERKRAV", Description = "Behandlerkrav" });
            l.Add(new ULmessageType() { Keyword = "SOMO_MAMMA", Description = "Brystkreft" });
            l.Add(new ULmessageType() { Keyword = "NPRUTVEKSLING", Description = "Gjestepasientdata NPR" });
            l.Add(new ULmessageType() { Keyword = "TOM", Description = "Tannlege oppgjørsmelding (TOM)" });
            l.Add(new ULmessageType() { Keyword = "HOM", Description = "Helsestasjon oppgjør meldinger, jordmorsoppgjør (HOM)" });
            l.Add(new ULmessageType() { Keyword = "LOM", Description = "Legeoppgjørsmelding (LOM)" });
            l.Add(new ULmessageType() { Keyword = "INNRAPPORTERING_TREKK", Description = "Vederlagstrekk" });
            l.Add(new ULmessageType() { Keyword = "SYKMELD", Description = "Sykemeldingsskjema (SYKMELD)" });

            // ObservableCollection offers no in-place sort. A second collection is therefore built
            // and populated in sorted order rather than reordering the first.
            var list = new ObservableCollection<ULmessageType>();

            // OrderBy uses the default string comparer, which is culture-sensitive. Placement of
            // letters such as "ø" or "å" and of mixed-case text can therefore vary with the
            // thread's current culture. Under ordinary alphabetic ordering, "Abortmelding" lands
            // first and "Applikasjonskvittering" follows it, despite being added first. OrderBy is
            // stable, so entries with equal descriptions would keep their insertion order.
            foreach (var item in l.OrderBy(a => a.Description))
                list.Add(item);

            // The returned collection contains the same item instances as the scratch list, now in
            // description order. The scratch list is simply discarded.
            return list;
        }
    }
}
