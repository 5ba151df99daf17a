/*
 * Holds one table column's type, length, nullability, default value and auto-increment flag,
 * linked back to the table that owns it.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric
{
  /// <summary>
  /// Column of a database table
  /// </summary>
  public class Column : Entity
  {
    public Table Table
    {
      get;
      set;
    }
    
    public ColumnType ColumnType
    {
      get;
      set;
    }
    public int Length
    {
      get;
      set;
    }
    public bool IsNullable
    {
      get;
      set;
    }
    public string DefaultValue
    {
      get;
      set;
    }
    public string Parameter
    {
      get;
      set;
    }
    public bool IsAutoIncrement
    {
      get;
      set;
    }

    /// <summary>
    /// The owning table is fixed here, but the column is not added to that table's Columns list.
    /// </summary>
    public Column(Table table)
    {
      Table = table;
    }
  }
}
