/*
 * Describes a foreign key as the name of a referenced table, an ordered list of
 * local-to-referenced column pairs, and its update and delete rules. IsEqual compares two keys by
 * content so the diff code can tell whether keys with the same name really differ.
 */
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric
{
  /// <summary>
  /// Foreign key of a database table
  /// </summary>
  public class ForeignKey : Entity
  {
    public Table Table
    {
      get;
      set;
    }

    public string ReferenceTable
    {
      get;
      set;
    }

    public List<ForeignKeyReference> KeyColumns
    {
      get;
      set;
    }

    public ForeignKeyOptions OnUpdate
    {
      get;
      set;
    }

    public ForeignKeyOptions OnDelete
    {
      get;
      set;
    }

    public ForeignKey(Table table)
    {
      // The list is created here so callers can add pairs without a null check.
      KeyColumns = new List<ForeignKeyReference>();
      Table = table;
    }

    /// <summary>
    /// Name and Table are not compared, so keys on different tables can be equal. The column pairs
    /// are compared by position, so the same pairs in another order count as different.
    /// </summary>
    public static bool IsEqual(ForeignKey a, ForeignKey b)
    {
      if (a.ReferenceTable != b.ReferenceTable)
      {
        return false;
      }
      if (a.KeyColumns.Count != b.KeyColumns.Count)
      {
        return false;
      }
      for (int index = 0; index < a.KeyColumns.Count; index++)
      {
        if (a.KeyColumns[index].LocalColumn != b.KeyColumns[index].LocalColumn)
        {
          return false;
        }
        if (a.KeyColumns[index].ReferenceColumn != b.KeyColumns[index].ReferenceColumn)
        {
          return false;
        }
      }
      if (a.OnUpdate != b.OnUpdate)
      {
        return false;
      }
      if (a.OnDelete != b.OnDelete)
      {
        return false;
      }

      return true;
    }
  }

  /// <summary>
  /// One column mapping inside a foreign key: the column on the owning table and the column it
  /// points to.
  /// </summary>
  public class ForeignKeyReference
  {
    public string LocalColumn
    {
      get;
      set;
    }

    public string ReferenceColumn
    {
      get;
      set;
    }
  }
}
