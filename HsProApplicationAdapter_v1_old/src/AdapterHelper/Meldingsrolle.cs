/*
 * Message roles; UKJENT is value zero, so it is the default.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.AdapterHelper {
    public enum Meldingsrolle {
        UKJENT,
        BEH,
        SMA,
        KMA
    }
}
