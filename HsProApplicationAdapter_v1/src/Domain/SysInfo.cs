/*
 * Holds only a short Id with a public setter.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
{
    public class Sysinfo
    {
        public virtual short Id { get; set; }
    }
}
