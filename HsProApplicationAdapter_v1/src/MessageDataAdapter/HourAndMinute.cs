/*
 * Carries hour and minute values and a combined time between the steps of the conversions in
 * TimeConversionFromClarion.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.MessageDataAdapter
{
    public class HourAndMinute
    {
        
        public virtual int ClarionHour { get; set; }
        
        public virtual int ClarionMinute { get; set; }
        
        public virtual int ClarionTime { get; set; }
    }
}
