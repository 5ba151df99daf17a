/*
 * Statuses for a record; SkalIkkeSendes is value zero and therefore the default.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain {
    public enum SysvakStatus {
        SkalIkkeSendes,
        KlarForSending,
        Avvist,
        SendtVenterPaSvar,
        Oppdatert
    }
}
