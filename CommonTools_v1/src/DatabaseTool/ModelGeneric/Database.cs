/*
 * Holds the list of tables for one schema and can trim that list to the tables whose names share a
 * common leading string.
 */
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric
{
  /// <summary>
  /// Root node of the database model structure
  /// </summary>
  public class Database
  {
    public List<Table> Tables
    {
      get;
      set;
    }

    public Database()
    {
      Tables = new List<Table>();
    }

    /// <summary>
    /// Finds the longest matching prefix of the Table names
    /// </summary>
    public string FindMyPrefix()
    {
      // With no tables there is no prefix to compare against, so null is returned.
      if (Tables.Count == 0)
      {
        return null;
      }

      // The first table's name is the longest possible prefix, and it is shortened one character
      // at a time. For example, with "app_user" and "app_order" it shrinks until it reaches
      // "app_", which both names start with.
      string prefix = Tables[0].Name;
      while (prefix.Length > 0)
      {
        bool foundDissimilarity = false;
        foreach (Table table in Tables)
        {
          if (!table.Name.StartsWith(prefix))
          {
            // After each shortening, the break restarts the scan over every table. If the tables
            // share no prefix, the loop ends at length zero.
            prefix = prefix.Substring(0, prefix.Length - 1);
            foundDissimilarity = true;
            break;
          }
        }

        if (!foundDissimilarity)
        {
          return prefix;
        }
      }

      return prefix;
    }

    public void RemoveTablesNotMatchingPrefix(string prefix)
    {
      // A null or empty prefix keeps every table.
      if (string.IsNullOrEmpty(prefix))
      {
        return;
      }
      // Walking backward keeps RemoveAt from shifting tables that have not been checked yet.
      for (int index = Tables.Count - 1; index >= 0; index--)
      {
        if (!Tables[index].Name.StartsWith(prefix))
        {
          Tables.RemoveAt(index);
        }
      }
    }
  }
}
