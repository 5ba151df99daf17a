/*
 * A diff entry for one foreign key, using the Action, Source and Target of its base.
 */
using DatabaseObjects = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGenericDiff
{
  public class ForeignKeyDiff : DiffEntity<DatabaseObjects.ForeignKey>
  {
  }
}
