/*
 * A table node holding its columns, primary key column names, foreign keys and indexes, all in
 * list order.
 */
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric
{
  /// <summary>
  /// Normal database table
  /// </summary>
  public class Table : Entity
  {
    public List<Column> Columns
    {
      get;
      set;
    }
    public List<string> PrimaryKeys
    {
      get;
      set;
    }
    public List<ForeignKey> ForeignKeys
    {
      get;
      set;
    }

    public List<Index> Indexes
    {
      get;
      set;
    }

    /// <summary>
    /// Every list starts out empty, never null, so the diff code can use Count and index into the
    /// lists directly.
    /// </summary>
    public Table()
    {
      Columns = new List<Column>();
      PrimaryKeys = new List<string>();
      ForeignKeys = new List<ForeignKey>();
      Indexes = new List<Index>();
    }
  }
}
