/*
 * Kind of change a model difference records: delete, create or update.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGenericDiff
{
    public enum DiffAction
    {
        Delete, Create, Update
    }
}
