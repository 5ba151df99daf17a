/*
 * Describes how one table changed: its column, foreign key and index diffs, plus a primary key
 * check computed on demand from Source and Target.
 */
using System.Collections.Generic;

using DatabaseObjects = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGenericDiff
{
  public class TableDiff : DiffEntity<DatabaseObjects.Table>
  {
    public List<ColumnDiff> ChangedColumns { get; set; }
    /// <summary>
    /// Nothing is cached; the lists are compared again on every call. Source and Target must both
    /// be set, as they are on Update entries.
    /// </summary>
    public bool ChangedPrimaryKey()
    {
      return CompareTableChangedPrimaryKey(Source, Target); 
    }

    public List<ForeignKeyDiff> ChangedForeignKey { get; set; }
    public List<IndexDiff> ChangedIndex { get; set; }

    public TableDiff()
    {
      ChangedColumns = new List<ColumnDiff>();
      ChangedForeignKey = new List<ForeignKeyDiff>();
      ChangedIndex = new List<IndexDiff>();
    }

    public bool HasDiffs()
    {
      // The checks stop at the first true result, so the primary key comparison only runs when
      // names and columns are unchanged.
      return HasChangedName() ||
             ChangedColumns.Count > 0 ||
             ChangedPrimaryKey() ||
             ChangedForeignKey.Count > 0 ||
             ChangedIndex.Count > 0;
    }

    /// <summary>
    /// The keys are compared by position with a culture-sensitive, case-sensitive compare, so [id,
    /// code] versus [code, id] counts as a change.
    /// </summary>
    private static bool CompareTableChangedPrimaryKey(DatabaseObjects.Table source, DatabaseObjects.Table target)
    {
      if (source.PrimaryKeys.Count != target.PrimaryKeys.Count)
      {
        return true;
      }

      for (int index = 0; index < source.PrimaryKeys.Count; index++)
      {
        if (string.Compare(source.PrimaryKeys[index], target.PrimaryKeys[index]) != 0)
        {
          return true;
        }
      }

      return false;
    }
  }
}
