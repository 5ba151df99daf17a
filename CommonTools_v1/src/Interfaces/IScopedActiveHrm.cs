/*
 * Exposes an optional start and end of an active period, typed as the library's own Date value,
 * aliased HrmDate.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Interfaces
{
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ValueObjects;
    using HrmDate = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ValueObjects.Date;

    public interface IScopedActiveHrm
    {
        HrmDate? ActiveStart { get; }
        HrmDate? ActiveEnd { get; }
    }
}
