/*
 * Describes an index as an ordered list of column names with a sort order for each, plus a
 * uniqueness flag. IsEqual compares indexes by content for the diff code.
 */
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric
{
  public class Index : Entity
  {
    public Table Table
    {
      get;
      set;
    }
    public List<IndexColumn> Columns
    {
      get;
      set;
    }
    public bool IsUnique
    {
      get;
      set;
    }

    public Index(Table table)
    {
      Columns = new List<IndexColumn>();
      Table = table;
    }

    /// <summary>
    /// Name and Table are ignored. Columns must match by position, so [a, b] and [b, a] are
    /// different, and so is the same column with a different Order.
    /// </summary>
    public static bool IsEqual(Index a, Index b)
    {
      if (a.Columns.Count != b.Columns.Count)
      {
        return false;
      }
      for (int index = 0; index < a.Columns.Count; index++)
      {
        if (a.Columns[index].ColumnName != b.Columns[index].ColumnName)
        {
          return false;
        }
        if (a.Columns[index].Order != b.Columns[index].Order)
        {
          return false;
        }
      }
      if (a.IsUnique != b.IsUnique)
      {
        return false;
      }
      return true;
    }
  }

  public class IndexColumn
  {
    public string ColumnName
    {
      get;
      set;
    }

    public OrderType Order
    {
      get;
      set;
    }
  }
}
