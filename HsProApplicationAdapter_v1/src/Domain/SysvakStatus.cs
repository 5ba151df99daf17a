/*
 * Lists the Sysvak states as byte-sized values, numbered 0 through 4 in declared order.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
{
    public enum SysvakStatus : byte
    {
        SkalIkkeSendes = 0,
        KlarForSending = 1,
        Avvist = 2,
        SendtVenterPaSvar = 3,
        Oppdatert = 4,
    }
}
