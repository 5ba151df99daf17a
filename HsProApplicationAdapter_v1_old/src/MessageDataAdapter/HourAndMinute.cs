/*
 * Holds an hour and minute pair, plus their combined time, as filled by the time conversion
 * helpers.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.MessageDataAdapter
{
    public class HourAndMinute
    {
        public virtual int ClarionHour { get; set; }
        public virtual int ClarionMinute { get; set; }
        public virtual int ClarionTime { get; set; }
    }
}
