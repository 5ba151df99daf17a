using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGenericDiff;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool
{
    /// <summary>
    /// Builds SQLite script text from the generic schema model. All output goes into one shared
    /// builder and each export call starts a new one, so one instance must not run two exports at
    /// once.
    /// </summary>
    public class ExporterSQLite : IExporter
    {
        #region Members

        /// <summary>
        /// String builder
        /// </summary>
        private StringBuilder _sb;

        /// <summary>
        /// Is create script
        /// </summary>
        private bool _isCreating;

        #endregion

        #region Properties

        /// <summary>
        /// Table containing current version
        /// </summary>
        public string VersionTable { get; set; }

        /// <summary>
        /// Tables column containing current version
        /// </summary>
        public string VersionColumn { get; set; }

        /// <summary>
        /// Database structure version
        /// </summary>
        public string VersionValue { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Gets name of my script file
        /// </summary>
        /// <returns>Name</returns>
        public string GetMyScriptName()
        {
            return "sqlite";
        }

        /// <summary>
        /// Export create database sql
        /// </summary>
        /// <param name="databaseName">Database name</param>
        /// <returns>Sql</returns>
        public string ExportCreateDatabase(string databaseName)
        {
            _sb = new StringBuilder();

            // Also starts a new builder, so any earlier script text is discarded.
            _sb.AppendFormat("CREATE DATABASE {0};", Escape(databaseName));

            return _sb.ToString();
        }

        /// <summary>
        /// Export create sql
        /// </summary>
        /// <param name="database">Database to export</param>
        /// <returns>Sql</returns>
        public string ExportCreateSql(Database database)
        {
            // Tells CreateScriptEndBlock to emit an INSERT rather than an UPDATE. It stays set
            // until the next export call.
            _isCreating = true;

            _sb = new StringBuilder();

            // first create tables without foreign keys
            foreach (Table table in database.Tables)
            {
                CreateTableExceptForeignKey(table);
            }

            // finally create foreign keys
            foreach (Table table in database.Tables)
            {
                CreateTableForeignKeys(table);
            }
            
            // create ending block
            CreateScriptEndBlock();

            return _sb.ToString();
        }

        /// <summary>
        /// Generate SQL for database change
        /// </summary>
        /// <param name="database">Database</param>
        /// <returns>SQL for change</returns>
        public string ExportChangeSql(DatabaseDiff database)
        {
            _isCreating = false;

            _sb = new StringBuilder();

            // Foreign keys are dropped first so the keys, indexes and tables they depend on can be
            // dropped or changed afterwards.
            DeleteForeignKeys(database.ChangedTables); // order matters here! (Correctional changes must happen before the next changes)
            DeletePrimaryKeys(database.ChangedTables); // order matters here!
            DeleteIndexes(database.ChangedTables);
            DeleteDefaultValues(database.ChangedTables);
            DeleteTables(database.ChangedTables);
            // Renames run before the column updates, because those updates address the target
            // table name.
            RenameTables(database.ChangedTables); // order matters here!
            CreateAndUpdateTables(database.ChangedTables);
            // Primary keys are re-added only after their columns have been created or renamed.
            CreateAndUpdatePrimaryKeys(database.ChangedTables); // order matters here!
            CreateIndexes(database.ChangedTables);
            // Foreign keys come last, once every referenced table, column and key exists.
            CreateForeignKeys(database.ChangedTables);

            CreateScriptEndBlock();

            return _sb.ToString();
        }

        /// <summary>
        /// Create table except foreign key
        /// </summary>
        /// <param name="table">Table to create</param>
        private void CreateTableExceptForeignKey(Table table)
        {
            CreateTableBeginStatement(table);

            foreach (Column column in table.Columns)
            {
                _sb.Append("  ");
                CreateTableColumn(table, column);
                _sb.AppendLine(",");
            }

            if (table.PrimaryKeys.Count == 0)
            {
                // With no primary key, nothing follows the last column, so its trailing comma and
                // line break are cut. This removes the "," that ends each column line plus the
                // platform line break.
                _sb.Length -= 1 + Environment.NewLine.Length;
                _sb.AppendLine();
            }

            // With a primary key, the last column keeps its comma and the constraint becomes the
            // final item in the column list.
            CreateTablePrimaryKeyConstraintPart(table);
            _sb.AppendLine();

            CreateTableEndStatement();

            CreateTableIndexes(table);
        }

        /// <summary>
        /// Export begin create table statement 
        /// </summary>
        /// <param name="table">Table to create</param>
        private void CreateTableBeginStatement(Table table)
        {
            _sb.AppendFormat("CREATE TABLE {0} (", Escape(table.Name));
            _sb.AppendLine();
        }

        /// <summary>
        /// Create table column
        /// </summary>
        /// <param name="table">Table</param>
        /// <param name="column">Column</param>
        private void CreateTableColumn(Table table, Column column)
        {
            string dataType = GetColumnType(column);
            string nullableType = column.IsNullable ? "NULL" : "NOT NULL";

            _sb.AppendFormat
                (
                    "{0} {1} {2}",
                    Escape(column.Name),
                    dataType,
                    nullableType
                    );

            if (column.DefaultValue != null)
            {
                // The default constraint is named "DF_<table>_<column>", shortened to at most 63
                // characters. Drop and rename rebuild the same name from the table and column.
                string defaultName = GetUniqueNameWithMax63CharactersDefault(table, column);
                _sb.AppendFormat
                    (
                        " CONSTRAINT {0} DEFAULT ({1})",
                        Escape(defaultName),
                        column.DefaultValue
                        );
            }
        }

        /// <summary>
        /// Gets column type
        /// </summary>
        /// <param name="column">Column</param>
        /// <returns>Column type</returns>
        private static string GetColumnType(Column column)
        {
            // Autoincrement always yields INTEGER, whatever the declared column type.
            if (column.IsAutoIncrement)
            {
                return "INTEGER";
            }

            string columnType;

            switch (column.ColumnType)
            {
                case ColumnType.INT1:
                    columnType = "INTEGER";
                    break;
                case ColumnType.INT8:
                    columnType = "INTEGER";
                    break;
                case ColumnType.INT16:
                    columnType = "INTEGER";
                    break;
                case ColumnType.INT24:
                case ColumnType.INT32:
                    columnType = "INTEGER";
                    break;
                case ColumnType.INT64:
                    columnType = "INTEGER";
                    break;
                case ColumnType.DATETIME:
                    columnType = "TIMESTAMP";
                    break;
                case ColumnType.TIMESTAMP:
                    columnType = "TIMESTAMP";
                    break;
                case ColumnType.TEXT:
                    // Lengths from 1 to 3999 give VARCHAR(n), for example 255 gives VARCHAR(255).
                    // A length of 0, a negative length or 4000 and above gives TEXT.
                    if (column.Length > 0 && column.Length < 4000)
                    {
                        columnType = "VARCHAR(" + column.Length + ")";
                    }
                    else
                    {
                        columnType = "TEXT";
                    }
                    break;
                case ColumnType.BINARY:
                    columnType = "BYTEA";
                    break;
                case ColumnType.GUID:
                    columnType = "UNIQUEIDENTIFIER";
                    break;
                case ColumnType.FLOAT:
                    columnType = "REAL";
                    break;
                case ColumnType.DOUBLE:
                    columnType = "REAL";
                    break;
                case ColumnType.DECIMAL:
                    columnType = "DECIMAL";
                    break;
                default:
                    // Any column type not listed here stops the export with an exception rather
                    // than writing an unknown type.
                    throw new ArgumentOutOfRangeException("Support for column not added: " + column.ColumnType);
            }

            return columnType;
        }

        /// <summary>
        /// Creates table primary key sql
        /// </summary>
        /// <param name="table">Table</param>
        private void CreateTablePrimaryKey(Table table)
        {
            _sb.AppendFormat("ALTER TABLE {0} ADD", Escape(table.Name));

            CreateTablePrimaryKeyConstraintPart(table);

            _sb.AppendLine(";");
        }

        /// <summary>
        /// Creates table only primary key constraint sql
        /// </summary>
        /// <param name="table">Table</param>
        private void CreateTablePrimaryKeyConstraintPart(Table table)
        {
            if (table.PrimaryKeys.Count == 0)
            {
                return;
            }

            // Key column names are quoted inline in the same way Escape does, for example ["Id",
            // "Code"] gives "Id", "Code".
            string columnName = string.Format
                (
                    "\"{0}\"",
                    string.Join("\", \"", table.PrimaryKeys.ToArray())
                    );
            _sb.AppendFormat("  CONSTRAINT {0} PRIMARY KEY ({1})", Escape(GetUniqueNameWithMax63CharactersPrimary(table)), columnName);
        }

        /// <summary>
        /// Creates table end statement
        /// </summary>
        private void CreateTableEndStatement()
        {
            _sb.AppendLine(");");
            _sb.AppendLine();
        }

        /// <summary>
        /// Create table indexes
        /// </summary>
        /// <param name="table">Table</param>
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
        }

        /// <summary>
        /// Create table index
        /// </summary>
        /// <param name="table">Table</param>
        /// <param name="index">Index</param>
        private void CreateIndex(Table table, Index index)
        {
            var columnNames = new List<string>();

            foreach (IndexColumn indexColumn in index.Columns)
            {
                columnNames.Add(string.Format("{0}", Escape(indexColumn.ColumnName)));
            }
            string columnName = String.Join(", ", columnNames.ToArray());

            // Adds " UNIQUE" between CREATE and INDEX when the index is unique.
            string unique = index.IsUnique ? " UNIQUE" : "";
            string indexName = GetUniqueNameWithMax63CharactersIndex(index);

            _sb.AppendFormat("CREATE{0} INDEX {1} ON {2}({3});", unique, Escape(indexName), Escape(table.Name), columnName);
            _sb.AppendLine();
        }

        /// <summary>
        /// Create table foreign keys for a table
        /// </summary>
        /// <param name="table">Table</param>
        private void CreateTableForeignKeys(Table table)
        {
            if (table.ForeignKeys.Count == 0)
            {
                return;
            }
        }

        /// <summary>
        /// Create table foreign key
        /// </summary>
        /// <param name="table">Table</param>
        /// <param name="foreignKey">Foreign key</param>
        private void CreateForeignKey(Table table, ForeignKey foreignKey)
        {
            string[] localColumns = new string[foreignKey.KeyColumns.Count];
            string[] referenceColumns = new string[foreignKey.KeyColumns.Count];

            for (int i = 0; i < foreignKey.KeyColumns.Count; i++)
            {
                localColumns[i] = string.Format("{0}", Escape(foreignKey.KeyColumns[i].LocalColumn));
                // An empty reference column turns into an empty entry in the reference list.
                if (String.IsNullOrEmpty(foreignKey.KeyColumns[i].ReferenceColumn))
                {
                    referenceColumns[i] = "";
                }
                else
                {
                    referenceColumns[i] = string.Format("{0}", Escape(foreignKey.KeyColumns[i].ReferenceColumn));
                }
            }
            string localColumnName = string.Join(", ", localColumns);
            string referenceColumnName = string.Join(", ", referenceColumns);

            // When no key column has a reference column, the column list after the referenced
            // table is left out.
            string referenceColumn = referenceColumns.All(String.IsNullOrEmpty) ? "" : string.Format("({0})", referenceColumnName);
            string deleteAction = " ON DELETE " + GetForeignKeyOptionText(foreignKey.OnDelete);
            // NO_ACTION writes no ON DELETE clause at all.
            if (foreignKey.OnDelete == ForeignKeyOptions.NO_ACTION)
            {
                deleteAction = "";
            }

            string keyName = GetUniqueNameWithMax63CharactersForeignKey(foreignKey);

            _sb.AppendFormat("ALTER TABLE {0} ADD CONSTRAINT {1} FOREIGN KEY ({2}) REFERENCES {3}{4}{5};", Escape(table.Name), Escape(keyName), localColumnName, Escape(foreignKey.ReferenceTable), referenceColumn, deleteAction);
            _sb.AppendLine();
        }

        /// <summary>
        /// Gets foreign key option as a text
        /// </summary>
        /// <param name="foreignKeyOptions">Foreign key option</param>
        /// <returns>Foreign key as text</returns>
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
                    return "RESTRICT";
                default:
                    // An option value outside the four listed ones throws.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Delete table foreign keys
        /// </summary>
        /// <param name="tableDiffs">Altered tables diffs</param>
        private void DeleteForeignKeys(IEnumerable<TableDiff> tableDiffs)
        {
            foreach (TableDiff tableDiff in tableDiffs)
            {
                IEnumerable<ForeignKeyDiff> foreignKeyDiffsForDelete = tableDiff.ChangedForeignKey.Where(a => a.Action == DiffAction.Delete);

                foreach (ForeignKeyDiff foreignKeyDiff in foreignKeyDiffsForDelete)
                {
                    DeleteForeignKey(tableDiff.Source, foreignKeyDiff.Source);
                }
            }
        }

        /// <summary>
        /// Delete table foreign key
        /// </summary>
        /// <param name="table">Table</param>
        /// <param name="foreignKey">Foreign key</param>
        private void DeleteForeignKey(Table table, ForeignKey foreignKey)
        {
            string keyName = GetUniqueNameWithMax63CharactersForeignKey(foreignKey);

            _sb.AppendFormat("ALTER TABLE {0} DROP CONSTRAINT {1};",
                Escape(table.Name),
                Escape(keyName));
            _sb.AppendLine();
        }

        private void DeleteTables(IEnumerable<TableDiff> tableDiffs)
        {
            // All foreign keys of every deleted table are dropped before any table is dropped, so
            // the order of the deleted tables among themselves does not matter. The filter is lazy
            // and runs again for the second loop.
            IEnumerable<TableDiff> tableDiffsForDelete = tableDiffs.Where(a => a.Action == DiffAction.Delete);
            foreach (TableDiff tableDiff in tableDiffsForDelete)
            {
                foreach (ForeignKey foreignKey in tableDiff.Source.ForeignKeys)
                {
                    DeleteForeignKey(tableDiff.Source, foreignKey);
                }
            }

            foreach (TableDiff tableDiff in tableDiffsForDelete)
            {
                DeleteTable(tableDiff.Source);
            }
        }

        /// <summary>
        /// Delete table
        /// </summary>
        /// <param name="table">Table</param>
        private void DeleteTable(Table table)
        {
            _sb.AppendFormat("DROP TABLE {0};", Escape(table.Name));
            _sb.AppendLine();
        }

        /// <summary>
        /// Delete table indexes
        /// </summary>
        /// <param name="tableDiffs">Altered tables diffs</param>
        private void DeleteIndexes(IEnumerable<TableDiff> tableDiffs)
        {
            foreach (TableDiff tableDiff in tableDiffs)
            {
                IEnumerable<IndexDiff> indexDiffsForDelete = tableDiff.ChangedIndex.Where(a => a.Action == DiffAction.Delete);

                foreach (IndexDiff indexDiff in indexDiffsForDelete)
                {
                    DeleteIndex(indexDiff.Source);
                }
            }
        }

        /// <summary>
        /// Delete index
        /// </summary>
        /// <param name="index">Index</param>
        private void DeleteIndex(Index index)
        {
            string indexName = GetUniqueNameWithMax63CharactersIndex(index);

            _sb.AppendFormat("DROP INDEX {0};",
                Escape(indexName));
            _sb.AppendLine();
        }

        /// <summary>
        /// Delete table column default values
        /// </summary>
        /// <param name="tableDiffs">Altered tables diffs</param>
        private void DeleteDefaultValues(IEnumerable<TableDiff> tableDiffs)
        {
            foreach (TableDiff tableDiff in tableDiffs)
            {
                // Picks columns whose existing default changed. Columns whose type, length or
                // nullability also changed have their default dropped in UpdateColumnProperties.
                IEnumerable<ColumnDiff> columnDiffsForDelete = tableDiff.ChangedColumns.Where(a => a.ChangedDefaultValue() && a.Source != null && a.Source.DefaultValue != null
                    && (a.Action != DiffAction.Update || !(a.ChangedColumnType() || a.ChangedLength() || a.ChangedNullable())));

                foreach (ColumnDiff columnDiff in columnDiffsForDelete)
                {
                    DeleteDefaultValue(tableDiff.Source, columnDiff.Source);
                }
            }
        }

        /// <summary>
        /// Delete table column default value
        /// </summary>
        /// <param name="table">Table</param>
        /// <param name="column">Column</param>
        private void DeleteDefaultValue(Table table, Column column)
        {
            string columnName = GetUniqueNameWithMax63CharactersDefault(table, column);

            // drop default constraint
            _sb.AppendFormat("ALTER TABLE {0} DROP CONSTRAINT {1};",
                Escape(table.Name),
                Escape(columnName));
            _sb.AppendLine();
        }

        private void CreateDefaultValue(Table table, Column column)
        {
            string defaultName = GetUniqueNameWithMax63CharactersDefault(table, column);

            // Add default constraint
            _sb.AppendFormat("ALTER TABLE {0} ADD CONSTRAINT {3} DEFAULT ({2}) FOR {1};",
                Escape(table.Name),
                Escape(column.Name),
                column.DefaultValue,
                Escape(defaultName));
            _sb.AppendLine();
        }

        /// <summary>
        /// Rename tables
        /// </summary>
        /// <param name="tableDiffs">Altered tables diffs</param>
        private void RenameTables(IEnumerable<TableDiff> tableDiffs)
        {
            // Only updated tables can be renamed; created and deleted tables appear under one name
            // only.
            IEnumerable<TableDiff> tableDiffsForUpdate = tableDiffs.Where(a => a.Action == DiffAction.Update);

            foreach (TableDiff tableDiff in tableDiffsForUpdate)
            {
                if (tableDiff.Source.Name != tableDiff.Target.Name)
                {
                    RenameTable(tableDiff.Source, tableDiff.Target);

                    // The primary key constraint name is derived from the table name ("PK_" +
                    // name), so after a rename the unchanged key is dropped under its old name and
                    // added again under the new one. A key that did change is handled in the
                    // primary key steps instead.
                    if (!tableDiff.ChangedPrimaryKey() && tableDiff.Source.PrimaryKeys.Count > 0)
                    {
                        RenamePrimaryKey(tableDiff.Source, tableDiff.Target);
                    }

                    foreach (Column oldColumn in tableDiff.Source.Columns)
                    {
                        if (oldColumn.DefaultValue != null)
                        {
                            // The same column is passed as both old and new, because only the
                            // table part of the "DF_table_column" name changes here. Column
                            // renames come later, in UpdateColumnProperties.
                            RenameDefaultValueConstraint(tableDiff.Source, oldColumn, tableDiff.Target, oldColumn);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rename table
        /// </summary>
        /// <param name="oldTable">Old table</param>
        /// <param name="newTable">New table</param>
        private void RenameTable(Table oldTable, Table newTable)
        {
            _sb.AppendFormat("ALTER TABLE {0} RENAME TO {1};", Escape(oldTable.Name), Escape(newTable.Name));
            _sb.AppendLine();
        }

        /// <summary>
        /// Rename table
        /// </summary>
        /// <param name="table">Table</param>
        /// <param name="oldColumn">Old column</param>
        /// <param name="newColumn">New column</param>
        private void RenameColumn(Table table, Column oldColumn, Column newColumn)
        {
            _sb.AppendFormat("ALTER TABLE {0} RENAME COLUMN {1} TO {2};", Escape(table.Name), Escape(oldColumn.Name), Escape(newColumn.Name));
            _sb.AppendLine();
        }

        /// <summary>
        /// Rename defaultvalue constraints
        /// </summary>
        /// <param name="oldTable">Old table</param>
        /// <param name="oldColumn">Old column</param>
        /// <param name="newTable">New table</param>
        /// <param name="newColumn">New column</param>
        private void RenameDefaultValueConstraint(Table oldTable, Column oldColumn, Table newTable, Column newColumn)
        {
            string oldName = GetUniqueNameWithMax63CharactersDefault(oldTable, oldColumn);
            string newName = GetUniqueNameWithMax63CharactersDefault(newTable, newColumn);

            _sb.AppendFormat("ALTER TABLE {0} RENAME CONSTRAINT {1} TO {2};", Escape(newTable.Name), Escape(oldName),
                Escape(newName));
            _sb.AppendLine();
        }

        /// <summary>
        /// Rename table primary key
        /// </summary>
        /// <param name="oldTable">Old table</param>
        /// <param name="newTable">New table</param>
        private void RenamePrimaryKey(Table oldTable, Table newTable)
        {
            // The table has already been renamed, so the statement targets the new table but the
            // old constraint name.
            DeleteConstraint(newTable, "PK_" + oldTable.Name);
            
            CreateTablePrimaryKey(newTable);
        }

        /// <summary>
        /// Delete table primary keys
        /// </summary>
        /// <param name="tableDiffs">Altered tables diffs</param>
        private void DeletePrimaryKeys(IEnumerable<TableDiff> tableDiffs)
        {
            foreach (TableDiff tableDiff in tableDiffs)
            {
                switch (tableDiff.Action)
                {
                    case DiffAction.Update:
                        // A key is dropped only when the table had one; a table that was keyless
                        // has no PK constraint to drop.
                        if (tableDiff.ChangedPrimaryKey() && !CheckIfPrivateKeyColumnOnlyRenamed(tableDiff) && tableDiff.Source.PrimaryKeys.Count > 0)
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
        /// Create and update table primary keys
        /// </summary>
        /// <param name="tableDiffs">Altered tables diffs</param>
        private void CreateAndUpdatePrimaryKeys(IEnumerable<TableDiff> tableDiffs)
        {
            foreach (TableDiff tableDiff in tableDiffs)
            {
                switch (tableDiff.Action)
                {
                    case DiffAction.Update:
                        // A target table with no key gets no statement.
                        if (tableDiff.ChangedPrimaryKey() && !CheckIfPrivateKeyColumnOnlyRenamed(tableDiff) && tableDiff.Target.PrimaryKeys.Count > 0)
                        {
                            CreateTablePrimaryKey(tableDiff.Target);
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
        /// Deletes a constraint
        /// </summary>
        /// <param name="table">Table</param>
        /// <param name="constraintName">Constraint name</param>
        private void DeleteConstraint(Table table, string constraintName)
        {
            // Passes the full constraint name through the same 63-character shortening used when
            // the constraint was created.
            string name = GetUniqueNameWithMax63Characters(constraintName);

            _sb.AppendFormat("ALTER TABLE {0} DROP CONSTRAINT {1};", Escape(table.Name), Escape(name));
            _sb.AppendLine();
        }

        /// <summary>
        /// Create table indexes
        /// </summary>
        /// <param name="tableDiffs">Altered tables diffs</param>
        private void CreateIndexes(IEnumerable<TableDiff> tableDiffs)
        {
            // Indexes of created tables are already written by CreateTableExceptForeignKey, so
            // only updated tables are handled here.
            IEnumerable<TableDiff> tableDiffsForUpdate = tableDiffs.Where(a => a.Action == DiffAction.Update);
            foreach (TableDiff tableDiff in tableDiffsForUpdate)
            {
                foreach (IndexDiff indexDiff in tableDiff.ChangedIndex)
                {
                    switch (indexDiff.Action)
                    {
                        case DiffAction.Create:
                            CreateIndex(tableDiff.Target, indexDiff.Target);
                            break;
                        case DiffAction.Delete:
                            // Deleted indexes were dropped in DeleteIndexes.
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
        }

        /// <summary>
        /// Create and update tables
        /// </summary>
        /// <param name="tableDiffs">Altered tables diffs</param>
        private void CreateAndUpdateTables(IEnumerable<TableDiff> tableDiffs)
        {
            foreach (TableDiff tableDiff in tableDiffs)
            {
                switch (tableDiff.Action)
                {
                    // A new table gets its columns, primary key and indexes here; its foreign keys
                    // are added later in CreateForeignKeys.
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
        /// Update table
        /// </summary>
        /// <param name="tableDiff">Altered table diff</param>
        private void UpdateTable(TableDiff tableDiff)
        {
            foreach (ColumnDiff columnDiff in tableDiff.ChangedColumns)
            {
                UpdateColumn(tableDiff.Target, columnDiff);
            }
        }

        /// <summary>
        /// Update table column
        /// </summary>
        /// <param name="table">Table</param>
        /// <param name="columnDiff">Altered column diff</param>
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

        /// <summary>
        /// Delete table column
        /// </summary>
        /// <param name="table">Table</param>
        /// <param name="column">Column</param>
        private void DeleteColumn(Table table, Column column)
        {
            _sb.AppendFormat("ALTER TABLE {0} DROP COLUMN {1};", Escape(table.Name), Escape(column.Name));
            _sb.AppendLine();
        }

        /// <summary>
        /// Update table column properties
        /// </summary>
        /// <param name="table">Table</param>
        /// <param name="columnDiff">Altered column diff</param>
        private void UpdateColumnProperties(Table table, ColumnDiff columnDiff)
        {
            if (columnDiff.HasChangedName())
            {
                RenameColumn(table, columnDiff.Source, columnDiff.Target);

                if (columnDiff.Source.DefaultValue != null)
                {
                    // Both sides use the same table, which already has its target name at this
                    // point. Only the column part of the constraint name changes.
                    RenameDefaultValueConstraint(table, columnDiff.Source, table, columnDiff.Target);
                }
            }

            if (columnDiff.ChangedColumnType() || columnDiff.ChangedLength() || columnDiff.ChangedNullable())
            {
                // Becoming autoincrement is rejected before any statement for this column is
                // written. Dropping autoincrement passes through.
                if (columnDiff.Target.IsAutoIncrement && !columnDiff.Source.IsAutoIncrement)
                {
                    throw new Exception("Changing a column to autoincrement is not supported.");
                }

                AlterColumn(table, columnDiff);

                // we cannot change default value on a column while the above change is in progress.
                if (columnDiff.ChangedDefaultValue())
                {
                    if (columnDiff.Source.DefaultValue != null)
                    {
                        // Uses the target column, whose name already matches the constraint
                        // because any rename happened above.
                        DeleteDefaultValue(table, columnDiff.Target);
                    }

                    if (columnDiff.Target.DefaultValue != null)
                    {
                        CreateDefaultValue(table, columnDiff.Target);
                    }
                }
            }
            else if (columnDiff.ChangedDefaultValue() && columnDiff.Target.DefaultValue != null)
            {
                CreateDefaultValue(table, columnDiff.Target);
            }
        }

        /// <summary>
        /// Create table column
        /// </summary>
        /// <param name="table">Table</param>
        /// <param name="column">Column</param>
        private void CreateColumn(Table table, Column column)
        {
            _sb.AppendFormat("ALTER TABLE {0} ADD ", Escape(table.Name));

            CreateTableColumn(table, column);

            _sb.AppendLine(";");
        }

        /// <summary>
        /// Alter table column
        /// </summary>
        /// <param name="table">Table</param>
        /// <param name="columnDiff">Column difference</param>
        private void AlterColumn(Table table, ColumnDiff columnDiff)
        {
            Column column = columnDiff.Target;
            string dataType = GetColumnType(column);

            if (columnDiff.ChangedColumnType() || columnDiff.ChangedLength())
            {
                _sb.AppendFormat("ALTER TABLE {0} ALTER COLUMN {1} TYPE {2};", Escape(table.Name), Escape(column.Name), dataType);
                _sb.AppendLine();
            }

            if (columnDiff.ChangedNullable())
            {
                if (!column.IsNullable)
                {
                    _sb.AppendFormat("ALTER TABLE {0} ALTER COLUMN {1} SET NOT NULL;", Escape(table.Name), Escape(column.Name));
                    _sb.AppendLine();
                }
                else
                {
                    _sb.AppendFormat("ALTER TABLE {0} ALTER COLUMN {1} DROP NOT NULL;", Escape(table.Name), Escape(column.Name));
                    _sb.AppendLine();
                }
            }
        }

        /// <summary>
        /// Create table foreign keys
        /// </summary>
        /// <param name="tableDiffs">Altered tables diffs</param>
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
                            // A null target marks a deleted foreign key; those were dropped in the
                            // first step of ExportChangeSql.
                            if (foreignKeyDiff.Target != null) // Delete type is handled by DeleteForeignKeys.
                            {
                                CreateForeignKey(tableDiff.Target, foreignKeyDiff.Target);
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

        /// <summary>
        /// Get unique name given a max length of 63 characters with minimised chance of collision
        /// </summary>
        /// <param name="name">Key name</param>
        /// <returns>Unique name</returns>
        private static string GetUniqueNameWithMax63Characters(string name)
        {
            // Names of 62 characters or fewer are returned unchanged, with no hash added.
            if (name.Length > 62)
            {
                MD5 hashProvider = new MD5CryptoServiceProvider();
                byte[] hashBytes = hashProvider.ComputeHash(Encoding.ASCII.GetBytes(name));

                // Names longer than 62 characters become the first 49 characters, an underscore
                // and 13 characters of the Base64 MD5 hash: 49 + 1 + 13 = 63. The same long name
                // always gives the same short name, so create, drop and rename statements address
                // the same object.
                name = name.Substring(0, 49) + "_" + Convert.ToBase64String(hashBytes).Substring(0, 13);
                // Base64 can produce '+' and '/'; they are swapped for letters so the hash part
                // holds only letters, digits and '='.
                name = name.Replace('+', 'p');
                name = name.Replace('/', 'b');
            }
            return name;
        }

        /// <summary>
        /// Get table primary key unique name given a max length of 63 characters with minimised chance of collision
        /// </summary>
        /// <param name="table">Table</param>
        /// <returns>Unique name</returns>
        private static string GetUniqueNameWithMax63CharactersPrimary(Table table)
        {
            return GetUniqueNameWithMax63Characters("PK_" + table.Name);
        }

        /// <summary>
        /// Get foreign key unique name given a max length of 63 characters with minimised chance of collision
        /// </summary>
        /// <param name="foreignKey">Foreign key</param>
        /// <returns>Unique name</returns>
        private static string GetUniqueNameWithMax63CharactersForeignKey(ForeignKey foreignKey)
        {
            return GetUniqueNameWithMax63Characters(foreignKey.Name);
        }

        /// <summary>
        /// Get indextable foreign key unique name given a max length of 63 characters with minimised chance of collision
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>Unique name</returns>
        private static string GetUniqueNameWithMax63CharactersIndex(Index index)
        {
            return GetUniqueNameWithMax63Characters(index.Name);
        }

        /// <summary>
        /// Get default value unique name given a max length of 63 characters with minimised chance of collision
        /// </summary>
        /// <param name="table">Table</param>
        /// <param name="column">Column</param>
        /// <returns>Unique name</returns>
        private static string GetUniqueNameWithMax63CharactersDefault(Table table, Column column)
        {
            return GetUniqueNameWithMax63Characters(string.Format("DF_{0}_{1}", table.Name, column.Name));
        }

        /// <summary>
        /// Escape text with ""
        /// </summary>
        /// <param name="text">Text</param>
        /// <returns>Escaped text</returns>
        private static string Escape(string text)
        {
            // Wraps the text in double quotes and leaves quotes already in the name untouched.
            return string.Format("\"{0}\"", text);
        }

        /// <summary>
        /// Escape data with ''
        /// </summary>
        /// <param name="text">Text</param>
        /// <returns>Escaped data</returns>
        private static string EscapeData(string text)
        {
            // Single quotes are doubled inside the literal, for example it's becomes 'it''s'.
            return string.Format("'{0}'", text.Replace("'", "''"));
        }

        /// <summary>
        /// Creates script end block
        /// </summary>
        private void CreateScriptEndBlock()
        {
            // The version statement is written only when the table, column and value are all
            // non-empty. Otherwise the script has no version step.
            if (!String.IsNullOrEmpty(VersionTable) && !String.IsNullOrEmpty(VersionColumn) && !String.IsNullOrEmpty(VersionValue))
            {
                _sb.AppendLine();
                _sb.AppendLine();

                // A full create inserts a version row. A change script updates every row of the
                // version table, with no WHERE clause.
                if (_isCreating)
                {
                    _sb.AppendFormat("INSERT INTO {0}({1}) VALUES({2});", Escape(VersionTable), Escape(VersionColumn), EscapeData(VersionValue));
                }
                else
                {
                    _sb.AppendFormat("UPDATE {0} SET {1}={2};", Escape(VersionTable), Escape(VersionColumn), EscapeData(VersionValue));
                }

                _sb.AppendLine();
            }
        }

        /// <summary>
        /// Returns true only when both versions have a single-column key and the changed column
        /// that was the old key column now carries the new key column's name. In that case the key
        /// is left in place and the column rename carries it over.
        /// </summary>
        private bool CheckIfPrivateKeyColumnOnlyRenamed(TableDiff tableDiff)
        {
            if (tableDiff.Source.PrimaryKeys.Count != 1 || tableDiff.Target.PrimaryKeys.Count != 1)
                return false;
            string oldPrimaryKeyColumnName = tableDiff.Source.PrimaryKeys[0];

            // Matches on the source column name, so an unrelated changed column does not affect
            // the result.
            foreach (ColumnDiff changedColumn in tableDiff.ChangedColumns)
            {
                if (changedColumn.Source.Name == oldPrimaryKeyColumnName)
                {
                    return (changedColumn.Target.Name == tableDiff.Target.PrimaryKeys[0]);
                }
            }

            // Returns false when the old key column is not among the changed columns, so the key
            // gets dropped and recreated.
            return false;
        }
        #endregion
    }
}
