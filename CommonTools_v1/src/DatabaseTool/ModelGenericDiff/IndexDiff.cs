/*
 * A diff entry for one index, adding nothing to its generic base.
 */
using DatabaseObjects = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGenericDiff
{
  public class IndexDiff : DiffEntity<DatabaseObjects.Index>
  {
  }
}
