/*
 * Enumerates message roles, with UKJENT as the zero default.
 */
namespace Galbemex.Unique.HsPro.BusinessLogic.Helpers
{
    public enum Meldingsrolle
    {
        UKJENT = 0,
        BEH = 1,
        SMA = 2,
        KMA = 3
    }
}
