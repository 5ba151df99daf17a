/*
 * Numbers the message folders with explicit integer values, from Kladd at 0 to Avvist at 6.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
{
    public enum MessageFolder
    {
        Kladd = 0,
        Innboks = 1,
        Behandlet = 2,
        Sendt = 3,
        Slettet = 4,
        Utboks = 5,
        Avvist = 6
    }
}
