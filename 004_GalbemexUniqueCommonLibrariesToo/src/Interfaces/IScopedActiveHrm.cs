namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Interfaces
{
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ValueObjects;

    public interface IScopedActiveHrm
    {
        /// <summary>
        /// Same range as IScopedActive, but held as HrmDate values.
        /// </summary>
        HrmDate? ActiveStart { get; }
        HrmDate? ActiveEnd { get; }
    }
}
