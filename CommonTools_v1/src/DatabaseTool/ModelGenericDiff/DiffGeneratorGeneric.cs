/*
 * Compares two Database models and builds a DatabaseDiff. Tables are paired by name through
 * DiffSet, and the optional RenameAction can then pair tables that are still unmatched.
 * Source-only tables become Delete entries, target-only tables become Create entries, and paired
 * tables become Update entries if anything differs. Paired tables have their columns diffed the
 * same way, including renames, while foreign keys and indexes are paired by name only; a changed
 * key or index is written as a Delete followed by a Create. Column warnings build up in a
 * StringBuilder shared across all GetDiff calls on the same instance.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

using DatabaseObjects = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGenericDiff
{
  /// <summary>
  /// Generates the difference between two versions of a database schema.
  /// </summary>
  public class DiffGeneratorGeneric
  {
    /// <summary>
    /// Receives one unmatched source name and the names of all target entities that are still
    /// unmatched. It returns an index into that array to pair the two, or null to leave the source
    /// unmatched.
    /// </summary>
    public delegate int? RenameActionDelegate(string sourceName, string[] targetNames);
    public RenameActionDelegate RenameAction
    {
      get;
      set;
    }

    /// <summary>
    /// This builder is never cleared, so warnings from earlier GetDiff calls stay in Warnings.
    /// </summary>
    private readonly StringBuilder _warnings = new StringBuilder();
    public string Warnings
    {
      get
      {
        return _warnings.ToString();
      }
    }

    /// <summary>
    /// Compares the source and target databases.
    /// </summary>
    /// <param name="source">Source Database/schema</param>
    /// <param name="target">Target Database/schema</param>
    public DatabaseDiff GetDiff(DatabaseObjects.Database source, DatabaseObjects.Database target)
    {
      // Pairing by exact name comes first; RenameAction only sees the tables left over after that.
      DiffSet<DatabaseObjects.Table> diffSetTables = DiffSet<DatabaseObjects.Table>.GetDiffSet(source.Tables, target.Tables);
      // This must run before the lists below are built, so a renamed table becomes one Update
      // instead of a Delete plus a Create.
      ModifyDiffSetWithRenameActionForTable(diffSetTables);

      DatabaseDiff databaseDiff = new DatabaseDiff();
      databaseDiff.Source = source;
      databaseDiff.Target = target;
      // The call order fixes the order of ChangedTables: all deletes, then all creates, then the
      // updated tables.
      AddTableDiffForDeletedTables(databaseDiff, diffSetTables);
      AddTableDiffForAddedTables(databaseDiff, diffSetTables);
      AddTableDiffForChangedTables(databaseDiff, diffSetTables);

      return databaseDiff;
    }

    private void ModifyDiffSetWithRenameActionForTable(DiffSet<DatabaseObjects.Table> diffSet)
    {
      // Without a callback, pairing is by name alone.
      if (RenameAction == null)
      {
        return;
      }

      // The loop walks backward because RemoveAt(index) at the end of each pass would otherwise
      // shift source items that have not been visited yet.
      for (int index = diffSet.InSource.Count - 1; index >= 0; index--)
      {
        // Once every target is matched, no remaining source can be paired, so the loop stops.
        if (diffSet.InTarget.Count == 0)
        {
          return;
        }

        DatabaseObjects.Table sourceTable = diffSet.InSource[index];
        // The name array is rebuilt on every pass because matched targets are removed. For
        // example, with targets [orders, clients], returning 1 pairs clients, and the next source
        // sees only [orders].
        string[] targetTableNames = diffSet.InTarget.Select(a => a.Name).ToArray();
        // The returned index is applied to InTarget, which has the same order as the array just
        // passed in. An index outside that range makes the list indexer throw.
        int? selectedTableIndex = RenameAction(sourceTable.Name, targetTableNames);
        if (selectedTableIndex == null)
        {
          continue;
        }
        DatabaseObjects.Table targetTable = diffSet.InTarget[selectedTableIndex.Value];
        diffSet.InBoth.Add(new DiffSet<DatabaseObjects.Table>.DiffSetPair { Source = sourceTable, Target = targetTable });
        diffSet.InTarget.Remove(targetTable);
        diffSet.InSource.RemoveAt(index);
      }
    }

    private void ModifyDiffSetWithRenameActionForColumn(string sourceTableName, string targetTableName, DiffSet<DatabaseObjects.Column> diffSet)
    {
      if (RenameAction == null)
      {
        return;
      }

      for (int index = diffSet.InSource.Count - 1; index >= 0; index--)
      {
        if (diffSet.InTarget.Count == 0)
        {
          return;
        }

        DatabaseObjects.Column sourceColumn = diffSet.InSource[index];
        // Names are qualified as "table.column" so the callback can tell columns of different
        // tables apart. Targets use the target table's name, so for a renamed table it might see
        // "users.mail" offered ["accounts.email"].
        string sourceName = sourceTableName + "." + sourceColumn.Name;
        string[] targetNames = diffSet.InTarget.Select(a => targetTableName + "." + a.Name).ToArray();
        int? selectedColumnIndex = RenameAction(sourceName, targetNames);
        if (selectedColumnIndex == null)
        {
          continue;
        }
        DatabaseObjects.Column targetColumn = diffSet.InTarget[selectedColumnIndex.Value];
        diffSet.InBoth.Add(new DiffSet<DatabaseObjects.Column>.DiffSetPair { Source = sourceColumn, Target = targetColumn });
        diffSet.InTarget.Remove(targetColumn);
        diffSet.InSource.RemoveAt(index);
      }
    }


    /// <summary>
    /// A Delete entry carries only Source; its Target is left unset.
    /// </summary>
    private static void AddTableDiffForDeletedTables(DatabaseDiff diff, DiffSet<DatabaseObjects.Table> diffSet)
    {
      foreach (DatabaseObjects.Table sourceTable in diffSet.InSource)
      {
        TableDiff tableDiff = new TableDiff();
        diff.ChangedTables.Add(tableDiff);

        tableDiff.Action = DiffAction.Delete;
        tableDiff.Source = sourceTable;
      }
    }

    /// <summary>
    /// A Create entry carries only Target; its Source is left unset.
    /// </summary>
    private static void AddTableDiffForAddedTables(DatabaseDiff diff, DiffSet<DatabaseObjects.Table> diffSet)
    {
      foreach (DatabaseObjects.Table targetTable in diffSet.InTarget)
      {
        TableDiff tableDiff = new TableDiff();
        diff.ChangedTables.Add(tableDiff);

        tableDiff.Action = DiffAction.Create;
        tableDiff.Target = targetTable;
      }
    }

    /// <summary>
    /// Paired tables are fully compared, but an entry is kept only if HasDiffs finds something, so
    /// identical tables leave no trace.
    /// </summary>
    private void AddTableDiffForChangedTables(DatabaseDiff diff, DiffSet<DatabaseObjects.Table> diffSet)
    {
      foreach (DiffSet<DatabaseObjects.Table>.DiffSetPair tablePair in diffSet.InBoth)
      {
        TableDiff tableDiff = new TableDiff();

        tableDiff.Action = DiffAction.Update;
        tableDiff.Source = tablePair.Source;
        tableDiff.Target = tablePair.Target;
        // Besides returning the column diffs, this call appends column warnings to _warnings.
        tableDiff.ChangedColumns = CompareTableChangedColumns(tableDiff.Source, tableDiff.Target);
        tableDiff.ChangedForeignKey = CompareTableChangedForeignKey(tableDiff.Source, tableDiff.Target);
        tableDiff.ChangedIndex = CompareTableChangedIndex(tableDiff.Source, tableDiff.Target);
        if (tableDiff.HasDiffs())
        {
          diff.ChangedTables.Add(tableDiff);
        }
      }
    }


    private List<ColumnDiff> CompareTableChangedColumns(DatabaseObjects.Table source, DatabaseObjects.Table target)
    {
      DiffSet<DatabaseObjects.Column> diffSetColumns = DiffSet<DatabaseObjects.Column>.GetDiffSet(source.Columns, target.Columns);
      // Column renames are offered with both table names, because the table itself may have been
      // matched through RenameAction.
      ModifyDiffSetWithRenameActionForColumn(source.Name, target.Name, diffSetColumns);

      List<ColumnDiff> diff = new List<ColumnDiff>();
      AddColumnDiffForDeletedColumns(diff, diffSetColumns);
      AddColumnDiffForAddedColumns(diff, diffSetColumns);
      AddColumnDiffForChangedColumns(diff, diffSetColumns);
      // Warnings are produced after the full column diff list is built. Only its Create and Delete
      // entries can add a warning.
      GenerateColumnWarnings(target, diff);

      return diff;
    }

    private static void AddColumnDiffForDeletedColumns(List<ColumnDiff> diff, DiffSet<DatabaseObjects.Column> diffSet)
    {
      foreach (DatabaseObjects.Column sourceColumn in diffSet.InSource)
      {
        ColumnDiff columnDiff = new ColumnDiff();
        diff.Add(columnDiff);

        columnDiff.Action = DiffAction.Delete;
        columnDiff.Source = sourceColumn;
      }
    }

    private static void AddColumnDiffForAddedColumns(List<ColumnDiff> diff, DiffSet<DatabaseObjects.Column> diffSet)
    {
      foreach (DatabaseObjects.Column targetColumn in diffSet.InTarget)
      {
        ColumnDiff columnDiff = new ColumnDiff();
        diff.Add(columnDiff);

        columnDiff.Action = DiffAction.Create;
        columnDiff.Target = targetColumn;
      }
    }

    /// <summary>
    /// Unlike foreign keys and indexes, a changed column stays a single Update entry. Pairs are
    /// kept only if ColumnDiff.HasDiffs reports a difference.
    /// </summary>
    private static void AddColumnDiffForChangedColumns(List<ColumnDiff> diff, DiffSet<DatabaseObjects.Column> diffSet)
    {
      foreach (DiffSet<DatabaseObjects.Column>.DiffSetPair columnPair in diffSet.InBoth)
      {
        ColumnDiff columnDiff = new ColumnDiff();

        columnDiff.Action = DiffAction.Update;
        columnDiff.Source = columnPair.Source;
        columnDiff.Target = columnPair.Target;
        if (columnDiff.HasDiffs())
        {
          diff.Add(columnDiff);
        }
      }
    }

    private void GenerateColumnWarnings(DatabaseObjects.Table targetTable, IEnumerable<ColumnDiff> diff)
    {
      foreach (ColumnDiff column in diff)
      {
        // Only a created column that is not nullable and whose DefaultValue is null is flagged;
        // any non-null default avoids the warning.
        if (column.Action == DiffAction.Create && !column.Target.IsNullable && column.Target.DefaultValue == null)
        {
          _warnings.AppendFormat("Adding NOT NULL column without default value: {0}.{1}", targetTable.Name, column.Target.Name);
          _warnings.AppendLine();
        }

        if (column.Action == DiffAction.Delete)
        {
          // The message uses the target table's name with the source column's name, so for a
          // renamed table it shows the new table name.
          _warnings.AppendFormat("Deleting a column can cause loss of data: {0}.{1}", targetTable.Name, column.Source.Name);
          _warnings.AppendLine();
        }
      }
    }

    /// <summary>
    /// Foreign keys are paired by exact name only; RenameAction is never called for them.
    /// </summary>
    private static List<ForeignKeyDiff> CompareTableChangedForeignKey(DatabaseObjects.Table source, DatabaseObjects.Table target)
    {
      DiffSet<DatabaseObjects.ForeignKey> diffSetForeignKeys = DiffSet<DatabaseObjects.ForeignKey>.GetDiffSet(source.ForeignKeys, target.ForeignKeys);

      List<ForeignKeyDiff> diff = new List<ForeignKeyDiff>();
      AddForeignKeyDiffForDeletedForeignKeys(diff, diffSetForeignKeys);
      AddForeignKeyDiffForAddedForeignKeys(diff, diffSetForeignKeys);
      AddForeignKeyDiffForChangedForeignKeys(diff, diffSetForeignKeys);

      return diff;
    }

    private static void AddForeignKeyDiffForDeletedForeignKeys(List<ForeignKeyDiff> diff, DiffSet<DatabaseObjects.ForeignKey> diffSet)
    {
      foreach (DatabaseObjects.ForeignKey sourceForeignKey in diffSet.InSource)
      {
        ForeignKeyDiff foreignKeyDiff = new ForeignKeyDiff();
        diff.Add(foreignKeyDiff);

        foreignKeyDiff.Action = DiffAction.Delete;
        foreignKeyDiff.Source = sourceForeignKey;
      }
    }

    private static void AddForeignKeyDiffForAddedForeignKeys(List<ForeignKeyDiff> diff, DiffSet<DatabaseObjects.ForeignKey> diffSet)
    {
      foreach (DatabaseObjects.ForeignKey targetForeignKey in diffSet.InTarget)
      {
        ForeignKeyDiff foreignKeyDiff = new ForeignKeyDiff();
        diff.Add(foreignKeyDiff);

        foreignKeyDiff.Action = DiffAction.Create;
        foreignKeyDiff.Target = targetForeignKey;
      }
    }

    private static void AddForeignKeyDiffForChangedForeignKeys(List<ForeignKeyDiff> diff, DiffSet<DatabaseObjects.ForeignKey> diffSet)
    {
      foreach (DiffSet<DatabaseObjects.ForeignKey>.DiffSetPair foreignKeyPair in diffSet.InBoth)
      {
        // A pair with the same name but different content is not written as an Update. It becomes
        // a Delete of the old key directly followed by a Create of the new one, placed after all
        // plain deletes and creates.
        if (!DatabaseObjects.ForeignKey.IsEqual(foreignKeyPair.Source, foreignKeyPair.Target))
        {
          // These throwaway DiffSets fill only the list the helper reads; the constructor leaves
          // the other lists empty, so nothing else is emitted.
          AddForeignKeyDiffForDeletedForeignKeys(diff, new DiffSet<DatabaseObjects.ForeignKey> { InSource = new List<DatabaseObjects.ForeignKey> { foreignKeyPair.Source } });
          AddForeignKeyDiffForAddedForeignKeys(diff, new DiffSet<DatabaseObjects.ForeignKey> { InTarget = new List<DatabaseObjects.ForeignKey> { foreignKeyPair.Target } });
        }
      }
    }




    /// <summary>
    /// Indexes follow the same flow as foreign keys: pairing by name only, and a changed index
    /// becomes a Delete plus a Create.
    /// </summary>
    private static List<IndexDiff> CompareTableChangedIndex(DatabaseObjects.Table source, DatabaseObjects.Table target)
    {
      DiffSet<DatabaseObjects.Index> diffSetIndexes = DiffSet<DatabaseObjects.Index>.GetDiffSet(source.Indexes, target.Indexes);

      List<IndexDiff> diff = new List<IndexDiff>();
      AddIndexDiffForDeletedIndexes(diff, diffSetIndexes);
      AddIndexDiffForAddedIndexes(diff, diffSetIndexes);
      AddIndexDiffForChangedIndexes(diff, diffSetIndexes);

      return diff;
    }

    private static void AddIndexDiffForDeletedIndexes(List<IndexDiff> diff, DiffSet<DatabaseObjects.Index> diffSet)
    {
      foreach (DatabaseObjects.Index sourceIndex in diffSet.InSource)
      {
        IndexDiff indexDiff = new IndexDiff();
        diff.Add(indexDiff);

        indexDiff.Action = DiffAction.Delete;
        indexDiff.Source = sourceIndex;
      }
    }

    private static void AddIndexDiffForAddedIndexes(List<IndexDiff> diff, DiffSet<DatabaseObjects.Index> diffSet)
    {
      foreach (DatabaseObjects.Index targetIndex in diffSet.InTarget)
      {
        IndexDiff indexDiff = new IndexDiff();
        diff.Add(indexDiff);

        indexDiff.Action = DiffAction.Create;
        indexDiff.Target = targetIndex;
      }
    }

    private static void AddIndexDiffForChangedIndexes(List<IndexDiff> diff, DiffSet<DatabaseObjects.Index> diffSet)
    {
      foreach (DiffSet<DatabaseObjects.Index>.DiffSetPair indexPair in diffSet.InBoth)
      {
        // IsEqual ignores the name, so only the column list, sort orders and uniqueness decide
        // whether an index with the same name is rebuilt.
        if (!DatabaseObjects.Index.IsEqual(indexPair.Source, indexPair.Target))
        {
          AddIndexDiffForDeletedIndexes(diff, new DiffSet<DatabaseObjects.Index> { InSource = new List<DatabaseObjects.Index> { indexPair.Source } });
          AddIndexDiffForAddedIndexes(diff, new DiffSet<DatabaseObjects.Index> { InTarget = new List<DatabaseObjects.Index> { indexPair.Target } });
        }
      }
    }
  }
}
