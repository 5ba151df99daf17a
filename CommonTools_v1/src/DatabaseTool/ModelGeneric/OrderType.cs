/*
 * Sort direction in the generic database model: ascending or descending.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric
{
    public enum OrderType
    {
        ASCENDING,
        DESCENDING
    }
}
