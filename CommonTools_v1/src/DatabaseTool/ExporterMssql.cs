/*
 * Generates SQL Server T-SQL scripts from a generic database model: a CREATE DATABASE statement, a
 * full create script for a Database, or a change script for a DatabaseDiff. All text goes into one
 * StringBuilder field, which each public export call replaces, and the private helpers append
 * statements to it in the order the caller runs them. The create path writes every table with its
 * columns, primary key and indexes first, and writes all foreign keys afterwards. The change path
 * drops keys, indexes, defaults and tables first, then rebuilds, renames, creates and alters, and
 * finally re-adds primary keys, indexes and foreign keys. Both script paths end with an optional
 * version-row statement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGenericDiff;
using Column = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric.Column;
using Table = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric.Table;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool
{
    /// <summary>
    /// Implements IExporter for the "mssql" script name. Set the Version* properties and
    /// UseDatetime2OverDatetime before an export call for them to take effect.
    /// </summary>
    public class ExporterMssql : IExporter
    {
        #region Properties and Fields
        /// <summary>
        /// Static, so it applies to every instance: when true, DATETIME columns are written as
        /// DATETIME2 in both CREATE TABLE and ALTER COLUMN output.
        /// </summary>
        public static bool UseDatetime2OverDatetime { get; set; }
        /// <summary>
        /// Output buffer shared by every private writer. Each public export method resets it, so
        /// the helpers only produce output inside one of those calls.
        /// </summary>
        private StringBuilder _sb;
        /// <summary>
        /// Set to true by ExportCreateSql and to false by ExportChangeSql. CreateScriptEndBlock
        /// reads it to choose between INSERT and UPDATE for the version row.
        /// </summary>
        private bool _isCreating;
        /// <summary>
        /// Version table, column and value. The version statement is written only when all three
        /// are non-empty.
        /// </summary>
        public string VersionTable { get; set; }
        public string VersionColumn { get; set; }
        public string VersionValue { get; set; }
        #endregion

        #region Export Public
        /// <summary>
        /// Identifier of this exporter's SQL dialect.
        /// </summary>
        public string GetMyScriptName()
        {
            return "mssql";
        }

        public string ExportCreateDatabase(string databaseName)
        {
            _sb = new StringBuilder();

            // The name is used twice through {0} and is placed inside brackets without escaping.
            // For example, "Shop" gives CREATE DATABASE [Shop] followed by the
            // READ_COMMITTED_SNAPSHOT setting. No version block is appended here.
            _sb.AppendFormat(
@"CREATE DATABASE [{0}]
ALTER DATABASE [{0}] SET READ_COMMITTED_SNAPSHOT ON", databaseName);
            return _sb.ToString();
        }

        public string ExportCreateSql(Database database)
        {
            _isCreating = true;
            _sb = new StringBuilder();

            // Two passes: every table, with its primary key and indexes, is created before any
            // foreign key, so a key may reference a table that comes later in database.Tables.
            foreach (Table table in database.Tables)
            {
                CreateTableExceptForeignKey(table);
            }
            foreach (Table table in database.Tables)
            {
                CreateTableForeignKeys(table);
            }

            CreateScriptEndBlock();
            return _sb.ToString();
        }

        public string ExportChangeSql(DatabaseDiff database)
        {
            _isCreating = false;
            _sb = new StringBuilder();

            //http://stackoverflow.com/questions/1109231/how-do-i-drop-a-foreign-key-in-sql-server
            DeleteForeignKeys(database.ChangedTables);
            //http://stackoverflow.com/questions/50795/how-do-you-manually-delete-a-primary-key-from-only-sql-server-primary-key-name
            DeletePrimaryKeys(database.ChangedTables);
            // Order matters here. Foreign keys go first because a referenced primary key or table
            // cannot be dropped while a key points at it. Primary keys are dropped before columns
            // are altered. The creates and key restores come last, once every table and column
            // exists.
            DeleteIndexes(database.ChangedTables);
            DeleteDefaultValues(database.ChangedTables);
            DeleteTables(database.ChangedTables);
            // Runs after all drops and before RenameTables and CreateAndUpdateTables. It rebuilds
            // whole tables from the target model (see AddOrRemoveAutoIncrementForTable).
            AddOrRemoveAutoIncrement(database);
            RenameTables(database.ChangedTables);
            CreateAndUpdateTables(database.ChangedTables);
            CreateAndUpdatePrimaryKeys(database.ChangedTables);
            CreateIndexes(database.ChangedTables);
            CreateForeignKeys(database.ChangedTables);


            CreateScriptEndBlock();
            return _sb.ToString();
        }
        #endregion


        #region #Export Create
        #region ## Table

        /// <summary>
        /// Writes one CREATE TABLE with its columns and an inline primary key constraint, then the
        /// table's indexes as separate statements. Foreign keys are left for a later pass. The
        /// change path also uses this for created tables, and so does the identity rebuild.
        /// </summary>
        private void CreateTableExceptForeignKey(Table table)
        {
            CreateTableBeginStatement(table);

            List<string> queryLines = new List<string>();
            foreach (Column column in table.Columns)
            {
                queryLines.Add(GetTableColumn(table, column));
            }
            queryLines.Add(GetTablePrimaryKeyPartial(table));

            // Null entries are filtered out, so a table without a primary key
            // (GetTablePrimaryKeyPartial returns null) leaves no dangling comma. The remaining
            // entries are joined with a comma, a line break and a two-space indent.
            string queryLinesJoint = string.Join(",\r\n  ", queryLines.Where(a => !string.IsNullOrEmpty(a)).ToArray());
            _sb.AppendLine("  {0}", queryLinesJoint);

            CreateTableEndStatement();


            CreateTableIndexes(table);
        }

        private void CreateTableBeginStatement(Table table)
        {
            _sb.AppendFormat("CREATE TABLE [{0}] (", table.Name);
            _sb.AppendLine();
        }

        /// <summary>
        /// Builds one column definition: the name, the SQL type, NULL or NOT NULL, an optional
        /// IDENTITY and an optional named default constraint. Null pieces format as empty text. For
        /// example, a nullable TEXT column Name with Length 50 and no default gives "[Name]
        /// NVARCHAR(50) NULL".
        /// </summary>
        private string GetTableColumn(Table table, Column column)
        {
            string dataTypeText = GetColumnType(column);
            string nullText = column.IsNullable ? "NULL" : "NOT NULL";
            string autoIncrementText = column.IsAutoIncrement ? " IDENTITY" : null;

            // The default is inserted verbatim in parentheses, so DefaultValue must already be
            // valid SQL, such as 0 or 'abc'. DeleteDefaultValue, CreateDefaultValue and the rename
            // helpers rebuild the same DF_<table>_<column> name, so all of them must stay in step.
            string defaultValueText = column.DefaultValue != null ? string.Format(" CONSTRAINT [DF_{0}_{1}] DEFAULT ({2})", table.Name, column.Name, column.DefaultValue) : null;

            return string.Format("[{0}] {1} {2}{3}{4}", column.Name, dataTypeText, nullText, autoIncrementText, defaultValueText);
        }

        //http://msdn.microsoft.com/en-us/library/ms187752.aspx
        private static string GetColumnType(Column column)
        {
            string result;
            switch (column.ColumnType)
            {
                case ColumnType.INT1:
                    result = "BIT";
                    break;
                case ColumnType.INT8:
                case ColumnType.UINT8:
                    result = "TINYINT";
                    break;
                case ColumnType.INT16:
                case ColumnType.UINT16:
                    result = "SMALLINT";
                    break;
                case ColumnType.INT24:
                case ColumnType.UINT24:
                case ColumnType.INT32:
                case ColumnType.UINT32:
                    result = "INT";
                    break;
                case ColumnType.INT64:
                case ColumnType.UINT64:
                    result = "BIGINT";
                    break;
                case ColumnType.DATE:
                    result = "DATE";
                    break;
                case ColumnType.DATETIME:
                    result = UseDatetime2OverDatetime ? "DATETIME2" : "DATETIME";
                    break;
                case ColumnType.TIME:
                    result = "TIME";
                    break;
                case ColumnType.TIMESTAMP:
                    result = "TIMESTAMP";
                    break;
                case ColumnType.ROWVERSION:
                    result = "ROWVERSION";
                    break;
                case ColumnType.TEXT_ISO:
                    result = "VARCHAR";
                    // A Length of 0 or less means unbounded. TEXT_ISO with Length 100 gives
                    // VARCHAR(100), and with Length 0 it gives VARCHAR(MAX). TEXT, BINARY and
                    // VARBINARY below follow the same rule.
                    result += column.Length > 0 ? "(" + column.Length + ")" : "(MAX)";
                    break;
                case ColumnType.TEXT:
                    result = "NVARCHAR";
                    result += column.Length > 0 ? "(" + column.Length + ")" : "(MAX)";
                    break;
                case ColumnType.BINARY:
                    result = "BINARY";
                    result += column.Length > 0 ? "(" + column.Length + ")" : "(MAX)";
                    break;
                case ColumnType.VARBINARY:
                    result = "VARBINARY";
                    result += column.Length > 0 ? "(" + column.Length + ")" : "(MAX)";
                    break;
                case ColumnType.BINARY_TINYBLOB:
                    // TINYBLOB keeps its fixed size. The larger blobs exceed the SQL Server length
                    // limit and are written as (MAX).
                    result = "VARBINARY(256)";
                    break;
                case ColumnType.BINARY_BLOB:
                    result = "VARBINARY(MAX)";
                    break;
                case ColumnType.BINARY_MEDIUMBLOB:
                    result = "VARBINARY(MAX)";
                    break;
                case ColumnType.BINARY_LONGBLOB:
                    result = "VARBINARY(MAX)";
                    break;
                case ColumnType.GUID:
                    result = "UNIQUEIDENTIFIER";
                    break;
                case ColumnType.FLOAT:
                case ColumnType.DOUBLE:
                    result = "FLOAT";
                    break;
                case ColumnType.DECIMAL:
                    result = "DECIMAL";
                    // Parameter is inserted verbatim: "18,2" gives DECIMAL(18,2), and an empty or
                    // null Parameter leaves plain DECIMAL.
                    if (!string.IsNullOrEmpty(column.Parameter))
                    {
                        result += "(" + column.Parameter + ")";
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Support for column not added: " + column.ColumnType);
            }
            return result;
        }

        /// <summary>
        /// Writes a primary key as a separate ALTER TABLE statement, used when the change path
        /// recreates a key. The constraint is always named PK_&lt;table&gt;, the name
        /// DeletePrimaryKeys and RenamePrimaryKey also rely on. For example, keys A and B on table
        /// T give ALTER TABLE [T] ADD CONSTRAINT [PK_T] PRIMARY KEY ([A], [B]). A table without key
        /// columns writes nothing.
        /// </summary>
        private void CreatePrimaryKey(Table table)
        {
            if (table.PrimaryKeys.Count == 0)
            {
                return;
            }

            // Joins with "], [" and wraps the result in outer brackets, so A and B become [A],
            // [B].
            string primaryKeyColumns = string.Format("[{0}]", string.Join("], [", table.PrimaryKeys.ToArray()));

            _sb.AppendFormat("ALTER TABLE [{0}] ADD CONSTRAINT [PK_{0}] PRIMARY KEY ({1})", table.Name, primaryKeyColumns);
            _sb.AppendLine();
        }

        /// <summary>
        /// Inline form of the same PK_&lt;table&gt; constraint, for use inside CREATE TABLE. It
        /// returns null for a keyless table so the caller can leave it out of the column list.
        /// </summary>
        private string GetTablePrimaryKeyPartial(Table table)
        {
            if (table.PrimaryKeys.Count == 0)
            {
                return null;
            }

            string primaryKeyColumns = string.Format("[{0}]", string.Join("], [", table.PrimaryKeys.ToArray()));

            return string.Format("CONSTRAINT [PK_{0}] PRIMARY KEY ({1})", table.Name, primaryKeyColumns);
        }

        private void CreateTableEndStatement()
        {
            _sb.AppendLine(")");
            _sb.AppendLine();
        }

        /// <summary>
        /// Writes each index after the table exists, followed by one blank line. A table without
        /// indexes writes nothing.
        /// </summary>
        private void CreateTableIndexes(Table table)
        {
            if (table.Indexes.Count == 0)
            {
                return;
            }

            foreach (Index index in table.Indexes)
            {
                CreateIndex(table, index);
            }

            _sb.AppendLine();
        }

        /// <summary>
        /// Each index column carries its sort order, and any Order other than ASCENDING is written
        /// as DESC. For example, unique index IX on table T over A ascending and B descending gives
        /// CREATE UNIQUE INDEX [IX] ON [T]([A] ASC, [B] DESC).
        /// </summary>
        private void CreateIndex(Table table, Index index)
        {
            List<string> columns = new List<string>();
            foreach (IndexColumn column in index.Columns)
            {
                columns.Add(string.Format("[{0}] {1}", column.ColumnName, column.Order == OrderType.ASCENDING ? "ASC" : "DESC"));
            }
            string columnText = string.Join(", ", columns.ToArray());

            string unique = index.IsUnique ? " UNIQUE" : "";
            _sb.AppendFormat("CREATE{0} INDEX [{1}] ON [{2}]({3})", unique, index.Name, table.Name, columnText);

            _sb.AppendLine();
            _sb.AppendLine();
        }

        /// <summary>
        /// Adds every foreign key of one table. It is called only after all tables have been
        /// created.
        /// </summary>
        private void CreateTableForeignKeys(Table table)
        {
            if (table.ForeignKeys.Count == 0)
            {
                return;
            }
            foreach (ForeignKey foreignKey in table.ForeignKeys)
            {
                CreateForeignKey(foreignKey);
            }
        }

        /// <summary>
        /// Builds ALTER TABLE ... ADD CONSTRAINT ... FOREIGN KEY ... REFERENCES. The statement
        /// targets foreignKey.Table, so the key's own Table must carry the table's current name.
        /// </summary>
        private void CreateForeignKey(ForeignKey foreignKey)
        {
            string[] fColumns = new string[foreignKey.KeyColumns.Count];
            string[] rColumns = new string[foreignKey.KeyColumns.Count];
            for (int i = 0; i < foreignKey.KeyColumns.Count; i++)
            {
                fColumns[i] = string.Format("[{0}]", foreignKey.KeyColumns[i].LocalColumn);
                if (string.IsNullOrEmpty(foreignKey.KeyColumns[i].ReferenceColumn))//This occures when Reference column is spesified to use Primary Key of table.
                {
                    rColumns[i] = "";
                }
                else
                {
                    rColumns[i] = string.Format("[{0}]", foreignKey.KeyColumns[i].ReferenceColumn);
                }
            }
            string fColumnsText = string.Join(", ", fColumns);
            string rColumnsText = string.Join(", ", rColumns);

            // The parentheses are left out only when every reference column is blank.
            string rColumnsNameText = rColumns.All(string.IsNullOrEmpty) ? "" : string.Format("({0})", rColumnsText);
            // OnDelete and OnUpdate both map through GetForeignKeyOptionText, which throws on an
            // unknown option.
            string deleteOptionText = GetForeignKeyOptionText(foreignKey.OnDelete);
            string updateOptionText = GetForeignKeyOptionText(foreignKey.OnUpdate);

            // For example, key FK_A_B on table A, column BId, referencing table B with no
            // reference column, NO_ACTION on delete and CASCADE on update, gives ALTER TABLE [A]
            // ADD CONSTRAINT [FK_A_B] FOREIGN KEY ([BId]) REFERENCES [B] ON DELETE NO ACTION ON
            // UPDATE CASCADE.
            _sb.AppendFormat("ALTER TABLE [{0}] ADD CONSTRAINT [{1}] FOREIGN KEY ({2}) REFERENCES [{3}]{4} ON DELETE {5} ON UPDATE {6}",
                foreignKey.Table.Name, foreignKey.Name, fColumnsText, foreignKey.ReferenceTable, rColumnsNameText, deleteOptionText, updateOptionText);
            _sb.AppendLine();
        }

        /// <summary>
        /// RESTRICT has no keyword of its own here and is written as NO ACTION. Any value outside
        /// the four handled ones throws.
        /// </summary>
        private static string GetForeignKeyOptionText(ForeignKeyOptions foreignKeyOptions)
        {
            switch (foreignKeyOptions)
            {
                case ForeignKeyOptions.NO_ACTION:
                    return "NO ACTION";

                case ForeignKeyOptions.SET_NULL:
                    return "SET NULL";

                case ForeignKeyOptions.CASCADE:
                    return "CASCADE";

                case ForeignKeyOptions.RESTRICT:
                    return "NO ACTION";
            }
            throw new ArgumentOutOfRangeException();
        }

        #endregion
        #endregion


        #region #Export Delete
        /// <summary>
        /// Runs first in the change script, so no key still points at a primary key, index or table
        /// that is about to be dropped. It uses Source, the key as it currently exists in the
        /// database, for the table and constraint names.
        /// </summary>
        private void DeleteForeignKeys(IEnumerable<TableDiff> tableDiffs)
        {
            foreach (TableDiff tableDiff in tableDiffs)
            {
                // Keys marked Delete or Update are dropped here. Changed keys come back through
                // CreateForeignKeys from their Target.
                var foreignKeysForDelete = tableDiff.ChangedForeignKey.Where(a => a.Action == DiffAction.Delete || a.Action == DiffAction.Update);
                foreach (ForeignKeyDiff foreignKeyDiff in foreignKeysForDelete)
                {
                    DeleteForeignKey(foreignKeyDiff.Source);
                }
            }
        }

        private void DeleteForeignKey(ForeignKey foreignKey)
        {
            _sb.AppendFormat("ALTER TABLE [{0}] DROP CONSTRAINT [{1}]", foreignKey.Table.Name, foreignKey.Name);
            _sb.AppendLine();
        }

        private void DeleteTables(IEnumerable<TableDiff> tableDiffs)
        {
            // Materialized because the list is walked twice. The foreign keys of every deleted
            // table are dropped before any DROP TABLE, so deleted tables that reference each other
            // can be dropped in any order.
            var tablesForDelete = tableDiffs.Where(a => a.Action == DiffAction.Delete).ToList();
            //Delete foreign keys first
            foreach (TableDiff tableDiff in tablesForDelete)
            {
                foreach (ForeignKey foreignKey in tableDiff.Source.ForeignKeys)
                {
                    DeleteForeignKey(foreignKey);
                }
            }

            foreach (TableDiff tableDiff in tablesForDelete)
            {
                DeleteTable(tableDiff.Source);
            }
        }

        private void DeleteTable(Table table)
        {
            _sb.AppendFormat("DROP TABLE [{0}]", table.Name);
            _sb.AppendLine();
        }

        /// <summary>
        /// Only indexes marked Delete are dropped here. Indexes marked Create are added later by
        /// CreateIndexes.
        /// </summary>
        private void DeleteIndexes(IEnumerable<TableDiff> tableDiffs)
        {
            foreach (TableDiff tableDiff in tableDiffs)
            {
                var indexesForDelete = tableDiff.ChangedIndex.Where(a => a.Action == DiffAction.Delete);
                foreach (IndexDiff indexDiff in indexesForDelete)
                {
                    DeleteIndex(indexDiff.Source);
                }
            }
        }

        /// <summary>
        /// Uses the table-qualified DROP INDEX [table].[index] form, taking the table from the
        /// index's own Table.
        /// </summary>
        private void DeleteIndex(Index index)
        {
            _sb.AppendFormat("DROP INDEX [{0}].[{1}]", index.Table.Name, index.Name);
            _sb.AppendLine();
        }

        /// <summary>
        /// Drops the default constraint of each column whose default changed, if the column had a
        /// default. A column gaining its first default has nothing to drop. UpdateColumnProperties
        /// adds the new default later through CreateDefaultValue.
        /// </summary>
        private void DeleteDefaultValues(IEnumerable<TableDiff> tableDiffs)
        {
            foreach (TableDiff tableDiff in tableDiffs)
            {
                var columnDiffsWithChangedDefaultValue = tableDiff.ChangedColumns.Where(a => a.ChangedDefaultValue());
                foreach (ColumnDiff columnDiff in columnDiffsWithChangedDefaultValue)
                {
                    if (columnDiff.Source.DefaultValue != null)
                    {
                        DeleteDefaultValue(columnDiff.Source);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the DF_&lt;table&gt;_&lt;column&gt; name from the column's own Table and name.
        /// It must match the name produced by GetTableColumn and CreateDefaultValue.
        /// </summary>
        private void DeleteDefaultValue(Column column)
        {
            _sb.AppendFormat("ALTER TABLE [{0}] DROP CONSTRAINT [DF_{0}_{1}]", column.Table.Name, column.Name);
            _sb.AppendLine();
        }
        /// <summary>
        /// Standalone form of the default constraint, added to an existing column with FOR
        /// [column]. The value is inserted verbatim.
        /// </summary>
        private void CreateDefaultValue(Column column)
        {
            _sb.AppendFormat("ALTER TABLE [{0}] ADD CONSTRAINT [DF_{0}_{1}] DEFAULT ({2}) FOR [{1}]", column.Table.Name, column.Name, column.DefaultValue);
            _sb.AppendLine();
        }
        #endregion

        #region #Export Update
        /// <summary>
        /// Renames each table whose Source and Target names differ, together with the PK_ and DF_
        /// constraints that embed the old table name, so later steps find them under the new name.
        /// </summary>
        private void RenameTables(IEnumerable<TableDiff> tableDiffs)
        {
            var tablesForUpdate = tableDiffs.Where(a => a.Action == DiffAction.Update);
            foreach (TableDiff tableDiff in tablesForUpdate)
            {
                if (tableDiff.Source.Name != tableDiff.Target.Name)
                {
                    RenameTable(tableDiff.Source, tableDiff.Target);
                    if (!tableDiff.ChangedPrimaryKey() && tableDiff.Source.PrimaryKeys.Count > 0) //Not needed if we delete the primary key in a previous step
                    {
                        RenamePrimaryKey(tableDiff.Source, tableDiff.Target);
                    }

                    //Also rename default value constraints, except those dropped in DeleteDefaultValues
                    foreach (Column column in tableDiff.Source.Columns)
                    {
                        // Columns are matched by their Source name, so the renamed constraint
                        // keeps the old column name at this point. For example, DF_Old_Col becomes
                        // DF_New_Col, and UpdateColumnProperties later renames it to DF_New_NewCol
                        // if the column itself is renamed.
                        if (column.DefaultValue != null && !tableDiff.ChangedColumns.Any(a => a.Source != null && a.Source.Name == column.Name && a.ChangedDefaultValue()))
                        {
                            RenameDefaultValueConstraint(tableDiff.Source, column, tableDiff.Target, column);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Table rename with bracketed names, for example EXEC sp_rename [Old], [New].
        /// </summary>
        private void RenameTable(Table oldTable, Table newTable)
        {
            _sb.AppendFormat("EXEC sp_rename [{0}], [{1}]", oldTable.Name, newTable.Name);
            _sb.AppendLine();
        }

        private void RenameColumn(Table table, Column oldColumn, Column newColumn)
        {
            _sb.AppendFormat("EXEC sp_rename @objname = '{0}.{1}', @newname = '{2}', @objtype = 'COLUMN'", table.Name, oldColumn.Name, newColumn.Name);
            _sb.AppendLine();
        }

        /// <summary>
        /// Renames DF_&lt;oldTable&gt;_&lt;oldColumn&gt; to DF_&lt;newTable&gt;_&lt;newColumn&gt;.
        /// A table rename passes the same column twice, and a column rename passes the same table
        /// twice.
        /// </summary>
        private void RenameDefaultValueConstraint(Table oldTable, Column oldColumn, Table newTable, Column newColumn)
        {
            _sb.AppendFormat("EXEC sp_rename 'DF_{0}_{1}', 'DF_{2}_{3}'", oldTable.Name, oldColumn.Name, newTable.Name, newColumn.Name);
            _sb.AppendLine();
        }

        /// <summary>
        /// Renames PK_&lt;old&gt; to PK_&lt;new&gt;. The identity rebuild also uses this to move
        /// the key name off the table being replaced.
        /// </summary>
        private void RenamePrimaryKey(Table oldTable, Table newTable)
        {
            _sb.AppendFormat("EXEC sp_rename 'PK_{0}', 'PK_{1}'", oldTable.Name, newTable.Name);
            _sb.AppendLine();
        }

        /// <summary>
        /// Drops PK_&lt;table&gt; when the key changed and the old table had a key. It skips the
        /// case where the only change is a rename of the single key column, because renaming the
        /// column leaves the constraint in place. Created and deleted tables need nothing here, and
        /// any other action throws.
        /// </summary>
        private void DeletePrimaryKeys(IEnumerable<TableDiff> tableDiffs)
        {
            foreach (TableDiff tableDiff in tableDiffs)
            {
                switch (tableDiff.Action)
                {
                    case DiffAction.Update:
                        if (tableDiff.ChangedPrimaryKey() &&
                            !CheckIfPrimaryKeyColumnOnlyRenamed(tableDiff) &&
                            tableDiff.Source.PrimaryKeys.Count > 0)
                        {
                            DeleteConstraint(tableDiff.Source, "PK_" + tableDiff.Source.Name);
                        }
                        break;
                    case DiffAction.Delete:
                        break;
                    case DiffAction.Create:
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Counterpart of DeletePrimaryKeys: re-adds the Target key as PK_&lt;table&gt; after the
        /// columns have been created or altered, skipping the same rename-only case. A created
        /// table already has its key inline in its CREATE TABLE.
        /// </summary>
        private void CreateAndUpdatePrimaryKeys(IEnumerable<TableDiff> tableDiffs)
        {
            foreach (TableDiff tableDiff in tableDiffs)
            {
                switch (tableDiff.Action)
                {
                    case DiffAction.Update:
                        if (tableDiff.ChangedPrimaryKey() &&
                            !CheckIfPrimaryKeyColumnOnlyRenamed(tableDiff))
                        {
                            CreatePrimaryKey(tableDiff.Target);
                        }
                        break;
                    case DiffAction.Delete:
                        break;
                    case DiffAction.Create:
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// http://social.msdn.microsoft.com/Forums/en-US/transactsql/thread/e20952dc-d71c-4350-95ac-b5c2068d32a8/
        /// 
        /// Returns True if the Table column is renamed and the primary key in target is equal to the new column name and the column is only a member of the primary key
        /// </summary>
        /// <param name="tableDiff"></param>
        /// <returns></returns>
        private bool CheckIfPrimaryKeyColumnOnlyRenamed(TableDiff tableDiff)
        {
            // Only single-column keys qualify. The first ColumnDiff whose Source is the key column
            // decides the result. For example, key Id renamed to Key, with Target key Key, gives
            // true. If the key moved to another column, or no ColumnDiff touches Id, the result is
            // false.
            if (tableDiff.Source.PrimaryKeys.Count != 1 || tableDiff.Target.PrimaryKeys.Count != 1)
            {
                return false;
            }
            string primaryKeyColumnNameInSourceTable = tableDiff.Source.PrimaryKeys[0];
            foreach (ColumnDiff columnDiff in tableDiff.ChangedColumns)
            {
                if (columnDiff.Source != null && columnDiff.Source.Name == primaryKeyColumnNameInSourceTable)
                {
                    return columnDiff.Target != null && columnDiff.Target.Name == tableDiff.Target.PrimaryKeys[0];
                }
            }
            return false;
        }


        /// <summary>
        /// Drops a constraint by name. Here it is used for PK_&lt;table&gt;.
        /// </summary>
        private void DeleteConstraint(Table table, string constraintName)
        {
            _sb.AppendFormat("ALTER TABLE [{0}] DROP CONSTRAINT [{1}]", table.Name, constraintName);
            _sb.AppendLine();
        }

        /// <summary>
        /// Adds the indexes marked Create on updated tables, using the Target model. Delete entries
        /// were already handled by DeleteIndexes, and any other action throws. Indexes of created
        /// tables come from CreateTableExceptForeignKey.
        /// </summary>
        private void CreateIndexes(IEnumerable<TableDiff> tableDiffs)
        {
            var tablesForUpdate = tableDiffs.Where(a => a.Action == DiffAction.Update);
            foreach (TableDiff tableDiff in tablesForUpdate)
            {
                foreach (IndexDiff indexDiff in tableDiff.ChangedIndex)
                {
                    switch (indexDiff.Action)
                    {
                        case DiffAction.Create:
                            CreateIndex(tableDiff.Target, indexDiff.Target);
                            break;
                        case DiffAction.Delete:
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
        }

        /// <summary>
        /// A created table gets its full CREATE TABLE plus indexes from Target, and an updated
        /// table gets per-column changes. Deleted tables were dropped earlier, and any other action
        /// throws.
        /// </summary>
        private void CreateAndUpdateTables(IEnumerable<TableDiff> tableDiffs)
        {
            foreach (TableDiff tableDiff in tableDiffs)
            {
                switch (tableDiff.Action)
                {
                    case DiffAction.Create:
                        CreateTableExceptForeignKey(tableDiff.Target);
                        break;
                    case DiffAction.Update:
                        UpdateTable(tableDiff);
                        break;
                    case DiffAction.Delete:
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Every column change is written against the Target table, so the statements use the
        /// post-rename table name.
        /// </summary>
        private void UpdateTable(TableDiff tableDiff)
        {
            foreach (ColumnDiff columnDiff in tableDiff.ChangedColumns)
            {
                UpdateColumn(tableDiff.Target, columnDiff);
            }
        }

        /// <summary>
        /// Delete drops the Source column. Create adds the Target column with its full definition,
        /// including type, nullability, identity and default. Update changes only what differs.
        /// </summary>
        private void UpdateColumn(Table table, ColumnDiff columnDiff)
        {
            switch (columnDiff.Action)
            {
                case DiffAction.Delete:
                    DeleteColumn(table, columnDiff.Source);
                    break;
                case DiffAction.Create:
                    CreateColumn(table, columnDiff.Target);
                    break;
                case DiffAction.Update:
                    UpdateColumnProperties(table, columnDiff);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        private void DeleteColumn(Table table, Column column)
        {
            _sb.AppendFormat("ALTER TABLE [{0}] DROP COLUMN [{1}]", table.Name, column.Name);
            _sb.AppendLine();
        }

        private void UpdateColumnProperties(Table table, ColumnDiff columnDiff)
        {
            // Renaming comes first so the later ALTER COLUMN and default constraint use the new
            // column name. The default constraint is renamed along with the column, unless the
            // default changed and DeleteDefaultValues already dropped it.
            if (columnDiff.HasChangedName())
            {
                RenameColumn(table, columnDiff.Source, columnDiff.Target);
                if (columnDiff.Source.DefaultValue != null && !columnDiff.ChangedDefaultValue())
                {
                    RenameDefaultValueConstraint(table, columnDiff.Source, table, columnDiff.Target);
                }
            }

            // A change of type, length or nullability becomes ALTER COLUMN, unless identity also
            // changed. In that case AddOrRemoveAutoIncrementForTable has already rebuilt the table
            // from the Target model, and this method returns before both ALTER COLUMN and the
            // default step below.
            if (columnDiff.ChangedColumnType() || columnDiff.ChangedLength() || columnDiff.ChangedNullable())
            {
                if (columnDiff.Source != null && columnDiff.Target != null)
                {
                    bool sourceAutoIncrement = columnDiff.Source.IsAutoIncrement;
                    bool targetAutoIncrement = columnDiff.Target.IsAutoIncrement;
                    if (sourceAutoIncrement != targetAutoIncrement)
                    {
                        //Auto increment was changed so we have to return
                        return;
                    }
                }
                AlterColumn(table, columnDiff.Target);
            }

            // The old default was dropped in DeleteDefaultValues, so only a non-null new default
            // is added back. A removed default writes nothing.
            if (columnDiff.ChangedDefaultValue())
            {
                if (columnDiff.Target.DefaultValue != null)
                {
                    CreateDefaultValue(columnDiff.Target);
                }
            }
        }

        /// <summary>
        /// Uses the same column text as CREATE TABLE, so IDENTITY and the DF_ default are included.
        /// </summary>
        private void CreateColumn(Table table, Column column)
        {
            _sb.AppendFormat("ALTER TABLE [{0}] ADD ", table.Name);
            _sb.Append(GetTableColumn(table, column));
            _sb.AppendLine();
        }

        /// <summary>
        /// ALTER COLUMN carries only the type and nullability. Identity changes go through the
        /// table rebuild, and defaults through the separate constraint steps.
        /// </summary>
        private void AlterColumn(Table table, Column column)
        {
            string dataTypeText = GetColumnType(column);
            string nullText = column.IsNullable ? "NULL" : "NOT NULL";

            _sb.AppendFormat("ALTER TABLE [{0}] ALTER COLUMN [{1}] {2} {3}", table.Name, column.Name, dataTypeText, nullText);
            _sb.AppendLine();
        }

        /// <summary>
        /// Final step. Created tables get all their foreign keys now that every table exists.
        /// Updated tables re-add each key that has a Target, which covers both new keys and the new
        /// form of keys dropped in DeleteForeignKeys.
        /// </summary>
        private void CreateForeignKeys(IEnumerable<TableDiff> tableDiffs)
        {
            foreach (TableDiff tableDiff in tableDiffs)
            {
                switch (tableDiff.Action)
                {
                    case DiffAction.Create:
                        CreateTableForeignKeys(tableDiff.Target);
                        break;
                    case DiffAction.Update:
                        foreach (ForeignKeyDiff foreignKeyDiff in tableDiff.ChangedForeignKey)
                        {
                            if (foreignKeyDiff.Target != null)
                            {
                                CreateForeignKey(foreignKeyDiff.Target);
                            }
                        }
                        break;
                    case DiffAction.Delete:
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
        #endregion

        #region Write application metadata
        /// <summary>
        /// Appends the version statement after two blank lines: INSERT when creating, UPDATE when
        /// changing. Single quotes are doubled for the string literal, so v'2 becomes 'v''2'. Table
        /// and column names are bracketed but not escaped. The UPDATE has no WHERE clause, so it
        /// sets every row of the version table.
        /// </summary>
        private void CreateScriptEndBlock()
        {
            if (!string.IsNullOrEmpty(VersionTable) && !string.IsNullOrEmpty(VersionColumn) && !string.IsNullOrEmpty(VersionValue))
            {
                string versionValueText = VersionValue.Replace("'", "''");
                _sb.AppendLine();
                _sb.AppendLine();
                if (_isCreating)
                {
                    _sb.AppendFormat("INSERT INTO [{0}]([{1}]) VALUES('{2}')", VersionTable, VersionColumn, versionValueText);
                }
                else
                {
                    _sb.AppendFormat("UPDATE [{0}] SET [{1}]='{2}'", VersionTable, VersionColumn, versionValueText);
                }
                _sb.AppendLine();
            }
        }
        #endregion

        #region Misc
        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/ms137404.aspx
        /// </summary>
        /// <param name="databaseDiff"></param>
        private void AddOrRemoveAutoIncrement(DatabaseDiff databaseDiff)
        {
            // Rebuilds a table whenever a column present in both Source and Target switches
            // IDENTITY on or off, since SQL Server's ALTER COLUMN cannot do that. The rebuild runs
            // once per such column, so a table with two changed identity columns is rebuilt twice.
            foreach (TableDiff tableDiff in databaseDiff.ChangedTables)
            {
                foreach (ColumnDiff columnDiff in tableDiff.ChangedColumns)
                {
                    if (columnDiff.Source != null && columnDiff.Target != null)
                    {
                        bool sourceAutoIncrement = columnDiff.Source.IsAutoIncrement;
                        bool targetAutoIncrement = columnDiff.Target.IsAutoIncrement;
                        if (sourceAutoIncrement != targetAutoIncrement)
                        {
                            AddOrRemoveAutoIncrementForTable(databaseDiff, tableDiff.Target.Name);
                        }
                    }
                }
            }
        }
        #endregion

        #region Add Or Remove Auto Increment For Table
        /// <summary>
        /// http://support.microsoft.com/kb/307820/en-us
        /// </summary>
        /// <param name="databaseDiff"></param>
        /// <param name="tableName"></param>
        private void AddOrRemoveAutoIncrementForTable(DatabaseDiff databaseDiff, string tableName)
        {
            // Copy-and-swap rebuild. The table is looked up by name in databaseDiff.Target, and
            // First throws if it is absent, so the table is recreated in its target form. Foreign
            // keys in the target model that reference it are collected so they can be dropped and
            // restored around the swap.
            Table oldTable = databaseDiff.Target.Tables.Where(a => a.Name == tableName).First();

            List<ForeignKey> foreignKeysPointedAtTable = new List<ForeignKey>();
            foreach (Table table in databaseDiff.Target.Tables)
            {
                foreach (ForeignKey foreignKey in table.ForeignKeys)
                {
                    if (foreignKey.ReferenceTable == oldTable.Name)
                    {
                        foreignKeysPointedAtTable.Add(foreignKey);
                    }
                }
            }

            //http://msdn.microsoft.com/en-us/library/ms183753.aspx offtopic...

            Table tmpTable = new Table();
            // Fixed name for the holding table, which exists only between the rename and the final
            // DROP TABLE.
            tmpTable.Name = "TmpTable";

            bool tableHasAutoIncrementColumn = false;

            // Moves PK_<table> to PK_TmpTable so the new table can create its own PK_<table>
            // without a name clash.
            RenamePrimaryKey(oldTable, tmpTable);

            // Indexes and DF_ defaults are dropped from the old table so their names are free when
            // CreateTableExceptForeignKey recreates them.
            foreach (Index index in oldTable.Indexes)
            {
                DeleteIndex(index);
            }

            foreach (Column column in oldTable.Columns)
            {
                // Records whether any column in the target form is IDENTITY; this decides whether
                // IDENTITY_INSERT is needed for the copy.
                tableHasAutoIncrementColumn = tableHasAutoIncrementColumn || column.IsAutoIncrement;
                if (column.DefaultValue != null)
                {
                    DeleteDefaultValue(column);
                }
            }

            // Both incoming and outgoing foreign keys are dropped before the swap. Otherwise they
            // would follow the renamed holding table and block its final DROP TABLE.
            foreach (ForeignKey foreignKey in foreignKeysPointedAtTable)
            {
                DeleteForeignKey(foreignKey);
            }
            foreach (ForeignKey foreignKey in oldTable.ForeignKeys)
            {
                DeleteForeignKey(foreignKey);
            }

            // The old data stays under TmpTable, while a fresh table with the target definition,
            // primary key and indexes takes the original name.
            RenameTable(oldTable, tmpTable);
            CreateTableExceptForeignKey(oldTable);

            // Column list built from the target columns, such as [Id], [Name]. It is used for both
            // the INSERT and the SELECT, so every target column must exist in the old table.
            StringBuilder sb = new StringBuilder();
            {
                bool isFirstColumn = true;
                foreach (Column column in oldTable.Columns)
                {
                    if (!isFirstColumn)
                    {
                        sb.Append(", ");
                    }
                    sb.AppendFormat("[{0}]", column.Name);
                    isFirstColumn = false;
                }
            }
            _sb.AppendLine();
            // GO ends the batch here, so the script is meant for a runner that understands GO,
            // such as sqlcmd or SSMS.
            _sb.AppendLine("GO");
            _sb.AppendLine();

            // IDENTITY_INSERT is on only during the copy, so existing identity values are kept
            // rather than renumbered.
            if (tableHasAutoIncrementColumn)
            {
                _sb.AppendFormat("SET IDENTITY_INSERT [{0}] ON", oldTable.Name);
                _sb.AppendLine();
            }
            _sb.AppendFormat("INSERT INTO [{0}]({1}) SELECT {1} FROM [{2}]", oldTable.Name, sb, tmpTable.Name);
            _sb.AppendLine();
            if (tableHasAutoIncrementColumn)
            {
                _sb.AppendFormat("SET IDENTITY_INSERT [{0}] OFF", oldTable.Name);
                _sb.AppendLine();
            }

            // Foreign keys are restored after the data is in place, and then the holding table is
            // dropped.
            foreach (ForeignKey foreignKey in foreignKeysPointedAtTable)
            {
                CreateForeignKey(foreignKey);
            }
            foreach (ForeignKey foreignKey in oldTable.ForeignKeys)
            {
                CreateForeignKey(foreignKey);
            }

            DeleteTable(tmpTable);
        }
        #endregion
    }
}
