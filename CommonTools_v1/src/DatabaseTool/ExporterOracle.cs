/*
 * Builds Oracle scripts that either create a schema from a model or move an existing schema to a
 * new shape from a diff, with every statement run as a numbered step that can resume after a
 * failure. Each public export calls Reset, which writes an opening block that sets up a one-row
 * progress table. Statements are then built one at a time in _sb, and CreateNewPos moves each into
 * _sbReal as a labelled step that records its number before running the text through execute
 * immediate. Return adds an optional version row and a drop of the progress table, then swaps a
 * placeholder for a case statement that jumps to the recorded step. Long object names are cut to
 * 30 characters by a repeatable hash, so drops and renames can rebuild the names chosen at
 * creation.
 */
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
    /// Instances keep the script under construction in fields, so each export on one instance must
    /// run from Reset to Return before another starts; the Version properties are not cleared by
    /// Reset and carry over between exports.
    /// </summary>
    public class ExporterOracle : IExporter
    {
        /// <summary>
        /// When VersionTable, VersionColumn and VersionValue are all non-empty, the end block adds
        /// a step that inserts this value for create exports or updates it for change exports; the
        /// update has no WHERE clause, so it sets the column in every row.
        /// </summary>
        public string VersionTable { get; set; }
        public string VersionColumn { get; set; }
        public string VersionValue { get; set; }

        /// <summary>
        /// Name of the single NUMBER column in the progress table, which holds the number of the
        /// step last started.
        /// </summary>
        private const string _upgradePoint = "upgradePoint";
        /// <summary>
        /// Marker written into _sbReal by the init block and replaced by the step-dispatch case
        /// statement once the final step count is known.
        /// </summary>
        private const string _placeHolder1 = "____PLACEHOLDER1____";
        /// <summary>
        /// Name of the progress table for the current export, chosen anew by each Reset; it is
        /// written quoted everywhere, so its mixed case is kept.
        /// </summary>
        private string _tmpUpgrade;
        /// <summary>
        /// Count of steps written so far; CreateNewPos increments it before use, so the first step
        /// is p1, matching the value 1 the progress table starts with.
        /// </summary>
        private int _pos;

        /// <summary>
        /// Holds the text of the one statement being built; CreateNewPos empties it after moving it
        /// into a step, and the end block briefly reuses it for the case statement.
        /// </summary>
        private readonly StringBuilder _sb = new StringBuilder();
        private readonly StringBuilder _sbReal = new StringBuilder();

        /// <summary>
        /// Shared by all instances; supplies the four-digit suffix that makes it unlikely for two
        /// scripts built in the same second to use the same progress table name.
        /// </summary>
        private static readonly Random _random = new Random();
        /// <summary>
        /// Set by Reset; chooses INSERT rather than UPDATE for the version step at the end.
        /// </summary>
        private bool _isCreating;

        /// <summary>
        /// Starts a new script: clears the finished text and the step count, then writes the
        /// opening blocks, which also pick a new progress table name. _sb is left as it is and
        /// relies on the previous export having emptied it.
        /// </summary>
        private void Reset(bool isCreating)
        {
            _isCreating = isCreating;
            _sbReal.Length = 0;
            _tmpUpgrade = null;
            _pos = 0;

            CreateScriptInitBlock();
        }

        /// <summary>
        /// Writes the end block, which fixes the step count and fills the placeholder, and only
        /// then reads the finished script out.
        /// </summary>
        private string Return()
        {
            CreateScriptEndBlock();

            return _sbReal.ToString();
        }

        public string GetMyScriptName()
        {
            return "oracle";
        }

        /// <summary>
        /// Emits no schema statements, so the script holds only the progress table setup, the
        /// optional version insert and the drop of the progress table.
        /// </summary>
        public string ExportCreateDatabase(string databaseName)
        {
            Reset(true);

            return Return();
        }

        /// <summary>
        /// All tables are created before any foreign key, so a key may reference a table that comes
        /// later in the list.
        /// </summary>
        public string ExportCreateSql(Database database)
        {
            Reset(true);

            foreach (var table in database.Tables)
            {
                CreateTableExceptForeignKey(table);
            }

            foreach (var table in database.Tables)
            {
                CreateTableForeignKeys(table);
            }

            return Return();
        }

        /// <summary>
        /// Drops run first and use the source names: foreign keys, then primary keys, indexes,
        /// defaults and whole tables. Renames follow, then columns, keys and indexes are created,
        /// with foreign keys last so that every table and key they reference already exists.
        /// </summary>
        public string ExportChangeSql(DatabaseDiff database)
        {
            Reset(false);

            DeleteForeignKeys(database.ChangedTables);
            DeletePrimaryKeys(database.ChangedTables);
            DeleteIndexes(database.ChangedTables);
            DeleteDefaultValues(database.ChangedTables);
            DeleteTables(database.ChangedTables);

            RenameTables(database.ChangedTables);

            CreateAndUpdateTables(database.ChangedTables);
            CreateAndUpdatePrimaryKeys(database.ChangedTables);
            CreateIndexes(database.ChangedTables);
            CreateForeignKeys(database.ChangedTables);

            return Return();
        }

        /// <summary>
        /// Writes CREATE TABLE as one step, then a sequence step and a trigger step for each
        /// auto-increment column, then one step per index; foreign keys are left to
        /// CreateTableForeignKeys.
        /// </summary>
        private void CreateTableExceptForeignKey(Table table)
        {
            CreateTableBeginStatement(table);

            foreach (var column in table.Columns)
            {
                // Every column line ends in a comma because the primary key constraint, when there
                // is one, follows as the last item.
                _sb.Append("  ");
                CreateTableColumn(table, column);
                _sb.AppendLine(",");
            }

            if (table.PrimaryKeys.Count == 0)
            {
                // With no primary key the last column still ends in a comma and a line break,
                // which are cut.
                _sb.Length = _sb.Length - 1 - Environment.NewLine.Length;
                // Example: with a two-character line break, ",\r\n" (three characters) is cut from
                // '  "Name" NVARCHAR2(50) NULL,\r\n' and a bare line break is put back, so the
                // closing parenthesis follows the last column.
                _sb.AppendLine();
            }
                
            // Adds nothing when the table has no primary key.
            CreateTablePrimaryKey(table);

            _sb.AppendLine();
            CreateTableEndStatement();

            foreach (var column in table.Columns)
            {
                // Each auto-increment column gets a sequence step and a trigger step, and their
                // names come from the table name alone.
                if (column.IsAutoIncrement)
                {
                    CreateTableAutoSequence(table);
                    CreateTableAutoTrigger(table, column);
                }
            }

            CreateTableIndexes(table);
        }

        private void CreateTableBeginStatement(Table table)
        {
            _sb.AppendFormat("CREATE TABLE {0} (", Escape(table.Name));
            _sb.AppendLine();
        }

        /// <summary>
        /// Writes one column definition with no leading spaces or trailing comma, so it serves both
        /// CREATE TABLE and ALTER TABLE ... ADD. The default goes in verbatim inside parentheses
        /// and must already be valid Oracle SQL; for example, a DefaultValue of 0 on an INT32
        /// column gives '"Qty" NUMBER(10) DEFAULT (0) NOT NULL'.
        /// </summary>
        private void CreateTableColumn(Table table, Column column)
        {
            string type = GetColumnType(column);
            string nullable = column.IsNullable ? "NULL" : "NOT NULL";

            _sb.AppendFormat("{0} {1}", Escape(column.Name), type);

            if(column.DefaultValue != null)
            {
                _sb.AppendFormat(" DEFAULT ({0})", column.DefaultValue);
            }

            _sb.AppendFormat(" {0}", nullable);
        }

        /// <summary>
        /// The sequence name is written unquoted here and in every trigger, drop and rename that
        /// uses it, so Oracle upper-cases all of them alike and they resolve to the same object.
        /// </summary>
        private void CreateTableAutoSequence(Table table)
        {
            string sequenceName = GetUniqueNameWithMax30CharactersSequence(table);

            _sb.AppendFormat("CREATE SEQUENCE {0} START WITH 1 MAXVALUE 999999999999999999999999999 MINVALUE 1 NOCYCLE NOCACHE NOORDER", sequenceName);
            CreateNewPos();
        }

        /// <summary>
        /// The trigger fills the column from the sequence only when an insert leaves it null, so
        /// explicit values are kept. The body names the table, the column and the sequence, which
        /// is why renaming the table or the column drops and rebuilds this trigger.
        /// </summary>
        private void CreateTableAutoTrigger(Table table, Column column)
        {
            string sequenceName = GetUniqueNameWithMax30CharactersSequence(table);
            string triggerName = GetUniqueNameWithMax30CharactersTrigger(table);

            _sb.AppendFormat("CREATE OR REPLACE TRIGGER {0} BEFORE INSERT ON {1} FOR EACH ROW " +
                             "DECLARE newId {1}.{2}%type; BEGIN IF (:new.{2} IS NULL ) THEN " +
                             "SELECT {3}.NEXTVAL INTO newId FROM dual; :new.{2} := newId; END IF; END;",
                             triggerName,
                             Escape(table.Name),
                             Escape(column.Name),
                             sequenceName);
            CreateNewPos();
        }

        /// <summary>
        /// Maps the model type to an Oracle type, and any auto-increment column becomes plain
        /// NUMBER whatever its model type. Text with a length from 1 to 3999 gets a sized type:
        /// TEXT of length 255 gives NVARCHAR2(255), while a length of 0, a negative length, or 4000
        /// and above falls back to CLOB or NCLOB.
        /// </summary>
        private static string GetColumnType(Column column)
        {
            if(column.IsAutoIncrement)
            {
                return "NUMBER";
            }

            string result;

            switch (column.ColumnType)
            {
                case ColumnType.INT1:
                    result = "NUMBER(1)";
                    break;
                case ColumnType.INT8:
                    result = "NUMBER(3)";
                    break;
                case ColumnType.INT16:
                    result = "NUMBER(5)";
                    break;
                case ColumnType.INT24:
                case ColumnType.INT32:
                    result = "NUMBER(10)";
                    break;
                case ColumnType.INT64:
                    result = "NUMBER(20)";
                    break;
                case ColumnType.DATE:
                    result = "DATE";
                    break;
                case ColumnType.TIMESTAMP:
                    result = "TIMESTAMP";
                    break;
                case ColumnType.DATETIME:
                    result = "TIMESTAMP";
                    break;
                case ColumnType.TEXT_ISO:
                    if(column.Length > 0 && column.Length < 4000)
                    {
                        result = "VARCHAR2(" + column.Length + ")";
                    }
                    else
                    {
                        result = "CLOB";
                    }
                    break;
                case ColumnType.TEXT:
                    if (column.Length > 0 && column.Length < 4000)
                    {
                        result = "NVARCHAR2(" + column.Length + ")";
                    }
                    else
                    {
                        result = "NCLOB";
                    }
                    break;
                // Every binary type throws, so a model containing one cannot be exported through
                // this class.
                case ColumnType.BINARY:
                case ColumnType.VARBINARY:
                case ColumnType.BINARY_TINYBLOB:
                case ColumnType.BINARY_BLOB:
                case ColumnType.BINARY_MEDIUMBLOB:
                case ColumnType.BINARY_LONGBLOB:
                    throw new Exception("Add support for binary");
                case ColumnType.GUID:
                    result = "CHAR(36)";
                    break;
                case ColumnType.FLOAT:
                case ColumnType.DOUBLE:
                    result = "FLOAT";
                    break;
                // The Parameter text is appended as given; for example, "10,2" gives
                // DECIMAL(10,2).
                case ColumnType.DECIMAL:
                    result = "DECIMAL";
                    if(!string.IsNullOrEmpty(column.Parameter))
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
        /// Writes only the CONSTRAINT clause, with two leading spaces and no step of its own, so
        /// callers decide whether it ends a CREATE TABLE or follows ALTER TABLE ... ADD. Key
        /// columns are quoted here directly; keys A and B give ("A", "B").
        /// </summary>
        private void CreateTablePrimaryKey(Table table)
        {
            if(table.PrimaryKeys.Count == 0)
            {
                return;
            }

            string primaryKeyColumns = string.Format("\"{0}\"", string.Join("\", \"", table.PrimaryKeys.ToArray()));
            // The constraint name is PK_ plus the table name, shortened when longer than 30
            // characters; DeletePrimaryKeys and RenamePrimaryKey rebuild the same name to find it.
            string uniqueNameWithMax30Characters = GetUniqueNameWithMax30CharactersPrimary(table);

            _sb.AppendFormat("  CONSTRAINT {0} PRIMARY KEY ({1})", Escape(uniqueNameWithMax30Characters), primaryKeyColumns);
        }

        /// <summary>
        /// Closes CREATE TABLE and turns the whole multi-line statement into one step.
        /// </summary>
        private void CreateTableEndStatement()
        {
            _sb.Append(")");
            CreateNewPos();
        }

        private void CreateTableIndexes(Table table)
        {
            if(table.Indexes.Count == 0)
            {
                return;
            }

            foreach (var index in table.Indexes)
            {
                CreateIndex(table, index);
            }
        }

        /// <summary>
        /// Columns are listed in the model's order with no sort direction. The index name is the
        /// model name shortened to 30 characters, and DeleteIndex repeats that to drop it.
        /// </summary>
        private void CreateIndex(Table table, Index index)
        {
            var columns = new List<string>();

            foreach (var column in index.Columns)
            {
                columns.Add(string.Format("{0}", Escape(column.ColumnName)));
            }

            string columnList = string.Join(", ", columns.ToArray());
            string unique = index.IsUnique ? " UNIQUE" : "";
            string indexName = GetUniqueNameWithMax30CharactersIndex(index);

            _sb.AppendFormat("CREATE{0} INDEX {1} ON {2}({3})", unique, Escape(indexName), Escape(table.Name), columnList);
            CreateNewPos();
        }

        private void CreateTableForeignKeys(Table table)
        {
            if(table.ForeignKeys.Count == 0)
            {
                return;
            }

            foreach (var foreignKey in table.ForeignKeys)
            {
                CreateForeignKey(table, foreignKey);
            }
        }

        /// <summary>
        /// Builds one ALTER TABLE ... ADD CONSTRAINT step; local and referenced columns are paired
        /// by their position in KeyColumns.
        /// </summary>
        private void CreateForeignKey(Table table, ForeignKey foreignKey)
        {
            var localColumns = new string[foreignKey.KeyColumns.Count];
            var refColumns = new string[foreignKey.KeyColumns.Count];

            for (int index = 0; index < foreignKey.KeyColumns.Count; index++)
            {
                localColumns[index] = string.Format("{0}", Escape(foreignKey.KeyColumns[index].LocalColumn));
                if (string.IsNullOrEmpty(foreignKey.KeyColumns[index].ReferenceColumn))
                {
                    refColumns[index] = "";
                }
                else
                {
                    refColumns[index] = string.Format("{0}", Escape(foreignKey.KeyColumns[index].ReferenceColumn));
                }
            }

            string localColumnList = string.Join(", ", localColumns);
            string refColumnList = string.Join(", ", refColumns);
            // When every reference column is empty, the REFERENCES clause omits the column list.
            string refendColumnList = refColumns.All(string.IsNullOrEmpty) ? "" : string.Format("({0})", refColumnList);

            // Example: an OnDelete of CASCADE gives ' ON DELETE CASCADE', and SET_NULL gives ' ON
            // DELETE SET NULL'.
            string onDeleteStatement = " ON DELETE " + GetForeignKeyOptionText(foreignKey.OnDelete);
            // NO ACTION is Oracle's default, so no ON DELETE clause is written for it. RESTRICT
            // behaves the same way in Oracle and has no clause of its own.
            if(foreignKey.OnDelete == ForeignKeyOptions.NO_ACTION || foreignKey.OnDelete == ForeignKeyOptions.RESTRICT)
            {
                onDeleteStatement = ""; // Default action
            }

            // Oracle foreign keys have no ON UPDATE clause, so any other update action stops the
            // export with an exception that names the table and the key.
            if(foreignKey.OnUpdate != ForeignKeyOptions.NO_ACTION)
            {
                throw new Exception(string.Format("ON UPDATE action other than NO ACTION is not supported in Oracle: {0}.{1}", table.Name, foreignKey.Name));
            }

            string uniqueNameWithMax30Characters = GetUniqueNameWithMax30CharactersForeignKey(foreignKey);

            // The constraint name is the shortened model name, which DeleteForeignKey recomputes
            // to drop the key.
            _sb.AppendFormat(@"ALTER TABLE {0} ADD CONSTRAINT {1} FOREIGN KEY ({2}) REFERENCES {3}{4}{5}", Escape(table.Name), Escape(uniqueNameWithMax30Characters), localColumnList, Escape(foreignKey.ReferenceTable), refendColumnList, onDeleteStatement);
            CreateNewPos();
        }

        /// <summary>
        /// Its only caller throws away the NO_ACTION and RESTRICT texts, so only SET NULL and
        /// CASCADE reach the script.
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
                    return "RESTRICT";
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Drops only the keys whose diff action is Delete, under the source table name, since
        /// table renames come later in the script.
        /// </summary>
        private void DeleteForeignKeys(IEnumerable<TableDiff> tableDiffs)
        {
            foreach (TableDiff tableDiff in tableDiffs)
            {
                IEnumerable<ForeignKeyDiff> deletedFks = tableDiff.ChangedForeignKey
                            .Where(a => a.Action == DiffAction.Delete);

                foreach (ForeignKeyDiff foreignKeyDiff in deletedFks)
                {
                    DeleteForeignKey(tableDiff.Source, foreignKeyDiff.Source);
                }
            }
        }

        private void DeleteForeignKey(Table table, ForeignKey foreignKey)
        {
            string uniqueNameWithMax30Characters = GetUniqueNameWithMax30CharactersForeignKey(foreignKey);

            _sb.AppendFormat("ALTER TABLE {0} DROP CONSTRAINT {1}", Escape(table.Name), Escape(uniqueNameWithMax30Characters));
            CreateNewPos();
        }

        /// <summary>
        /// Handles only table diffs marked Delete; the lazy filter is enumerated twice, once for
        /// each loop below.
        /// </summary>
        private void DeleteTables(IEnumerable<TableDiff> tableDiffs)
        {
            IEnumerable<TableDiff> deletedTables = tableDiffs
                .Where(a => a.Action == DiffAction.Delete);

            // Delete all FK first, otherwise some tables can not be deleted (references).
            foreach (TableDiff tableDiff in deletedTables)
            {
                foreach (ForeignKey foreignKey in tableDiff.Source.ForeignKeys)
                {
                    DeleteForeignKey(tableDiff.Source, foreignKey);
                }
            }

            foreach (TableDiff tableDiff in deletedTables)
            {
                DeleteTable(tableDiff.Source);
            }
        }

        /// <summary>
        /// A table with an auto-increment column also loses its Ins_ trigger and Seq_ sequence; the
        /// sequence is a separate object that dropping the table alone would leave behind.
        /// </summary>
        private void DeleteTable(Table table)
        {
            if(table.Columns.Where(a => a.IsAutoIncrement).FirstOrDefault() != null)
            {
                DeleteAutoTrigger(table);
                DeleteAutoSequence(table);
            }

            _sb.AppendFormat("DROP TABLE {0}", Escape(table.Name));
            CreateNewPos();
        }

        /// <summary>
        /// Drops each index marked Delete under its shortened name; the indexes of whole deleted
        /// tables go with their DROP TABLE.
        /// </summary>
        private void DeleteIndexes(IEnumerable<TableDiff> tableDiffs)
        {
            foreach (TableDiff tableDiff in tableDiffs)
            {
                IEnumerable<IndexDiff> deletedFks = tableDiff.ChangedIndex
                            .Where(a => a.Action == DiffAction.Delete);

                foreach (IndexDiff indexDiff in deletedFks)
                {
                    DeleteIndex(indexDiff.Source);
                }
            }
        }

        private void DeleteIndex(Index index)
        {
            string uniqueNameWithMax30Characters = GetUniqueNameWithMax30CharactersIndex(index);

            _sb.AppendFormat("DROP INDEX {0}", Escape(uniqueNameWithMax30Characters));
            CreateNewPos();
        }

        /// <summary>
        /// The trigger name is recomputed from the table, so it must be given the table whose name
        /// was used when the trigger was created.
        /// </summary>
        private void DeleteAutoTrigger(Table table)
        {
            string triggerName = GetUniqueNameWithMax30CharactersTrigger(table);

            _sb.AppendFormat("DROP TRIGGER {0}", triggerName);
            CreateNewPos();
        }

        private void DeleteAutoSequence(Table table)
        {
            string sequenceName = GetUniqueNameWithMax30CharactersSequence(table);

            _sb.AppendFormat("DROP SEQUENCE {0}", sequenceName);
            CreateNewPos();
        }

        /// <summary>
        /// Every column whose default changed first loses its default here, under the source names.
        /// UpdateColumnProperties later sets the new default, if there is one, under the target
        /// names, so a removed default ends as DEFAULT NULL.
        /// </summary>
        private void DeleteDefaultValues(IEnumerable<TableDiff> tableDiffs)
        {
            foreach (TableDiff tableDiff in tableDiffs)
            {
                IEnumerable<ColumnDiff> defaultValues = tableDiff.ChangedColumns
                    .Where(a => a.ChangedDefaultValue());

                foreach (ColumnDiff column in defaultValues)
                {
                    DeleteDefaultValue(tableDiff.Source, column.Source);
                }
            }
        }

        private void DeleteDefaultValue(Table table, Column column)
        {
            _sb.AppendFormat("ALTER TABLE {0} MODIFY {1} DEFAULT NULL", Escape(table.Name), Escape(column.Name));
            CreateNewPos();
        }

        /// <summary>
        /// The default text goes in verbatim, as it does in CreateTableColumn.
        /// </summary>
        private void CreateDefaultValue(Table table, Column column)
        {
            _sb.AppendFormat("ALTER TABLE {0} MODIFY {1} DEFAULT ({2})", Escape(table.Name), Escape(column.Name), column.DefaultValue);
            CreateNewPos();
        }

        private void RenameTables(IEnumerable<TableDiff> tableDiffs)
        {
            // Do not rename not changed tables.
            IEnumerable<TableDiff> changedDiffs = tableDiffs
                .Where(a => a.Action == DiffAction.Update );

            foreach (TableDiff tableDiff in changedDiffs)
            {
                // Only a real change of name triggers a rename; the primary key constraint is
                // renamed with it so that its PK_ name keeps matching the table.
                if(tableDiff.Source.Name != tableDiff.Target.Name)
                {
                    RenameTable(tableDiff.Source, tableDiff.Target);

                    // Rename private key automatically if it is not changed. This does not rename private key index.
                    if(!tableDiff.ChangedPrimaryKey() && tableDiff.Source.PrimaryKeys.Count > 0)
                    {
                        RenamePrimaryKey(tableDiff.Source, tableDiff.Target);
                    }

                    // Defaults are not named constraints in Oracle, so they need no rename.
                }
            }
        }

        /// <summary>
        /// Drops the trigger, renames the sequence so its current value carries over, renames the
        /// table, then rebuilds the trigger under the new names. The trigger is rebuilt on the old
        /// table's auto-increment column because column renames run later, in UpdateTable.
        /// </summary>
        private void RenameTable(Table oldTable, Table newTable)
        {
            if(oldTable.Columns.Where(a => a.IsAutoIncrement).FirstOrDefault() != null)
            {
                DeleteAutoTrigger(oldTable);
                RenameSequence(oldTable, newTable);
            }

            _sb.AppendFormat("ALTER TABLE {0} RENAME TO {1}", Escape(oldTable.Name), Escape(newTable.Name));
            CreateNewPos();

            if (oldTable.Columns.Where(a => a.IsAutoIncrement).FirstOrDefault() != null)
            {
                CreateTableAutoTrigger(newTable, oldTable.Columns.Where(a => a.IsAutoIncrement).FirstOrDefault());
            }
        }

        /// <summary>
        /// Example: a table renamed from Orders to Sales gives RENAME Seq_Orders TO Seq_Sales, both
        /// names unquoted like every other use of the sequence name.
        /// </summary>
        private void RenameSequence(Table oldTable, Table newTable)
        {
            string oldSequenceName = GetUniqueNameWithMax30CharactersSequence(oldTable);
            string newSequenceName = GetUniqueNameWithMax30CharactersSequence(newTable);

            _sb.AppendFormat(@"RENAME {0} TO {1}", oldSequenceName, newSequenceName);
            CreateNewPos();
        }

        /// <summary>
        /// Called with the target table, since table renames have already run. The trigger of an
        /// auto-increment column is dropped before the rename and rebuilt afterwards on the new
        /// column name.
        /// </summary>
        private void RenameColumn(Table table, Column oldColumn, Column newColumn)
        {
            if(oldColumn.IsAutoIncrement)
            {
                DeleteAutoTrigger(table);
            }

            _sb.AppendFormat("ALTER TABLE {0} RENAME COLUMN {1} TO {2}", Escape(table.Name), Escape(oldColumn.Name), Escape(newColumn.Name));
            CreateNewPos();

            if (oldColumn.IsAutoIncrement)
            {
                CreateTableAutoTrigger(table, newColumn);
            }
        }

        /// <summary>
        /// ALTER TABLE uses the new table name because the table rename step comes first; both
        /// constraint names are rebuilt from PK_ plus a table name.
        /// </summary>
        private void RenamePrimaryKey(Table oldTable, Table newTable)
        {
            string uniqueNameWithMax30CharactersPrimaryOld = GetUniqueNameWithMax30CharactersPrimary(oldTable);
            string uniqueNameWithMax30CharactersPrimaryNew = GetUniqueNameWithMax30CharactersPrimary(newTable);

            _sb.AppendFormat(@"ALTER TABLE {0} RENAME CONSTRAINT {1} TO {2}", Escape(newTable.Name), Escape(uniqueNameWithMax30CharactersPrimaryOld), Escape(uniqueNameWithMax30CharactersPrimaryNew));
            CreateNewPos();
        }

        /// <summary>
        /// Drops the old primary key of updated tables whose key changed, unless the only change is
        /// a single key column being renamed, which the column rename carries along. Created tables
        /// have no old key, and deleted tables lose theirs with the DROP TABLE.
        /// </summary>
        private void DeletePrimaryKeys(IEnumerable<TableDiff> tableDiffs)
        {
            foreach (TableDiff tableDiff in tableDiffs)
            {
                switch (tableDiff.Action)
                {
                    case DiffAction.Update:
                        if (tableDiff.ChangedPrimaryKey() && !CheckIfPrivateKeyColumnOnlyRenamed(tableDiff))
                        {
                            // New primary key
                            if (tableDiff.Source.PrimaryKeys.Count > 0)
                            {
                                // Oracle do not deletes primary key index automatically but constraint references index. It could be even deleted manually at this point.
                                DeleteConstraint(tableDiff.Source, "PK_" + tableDiff.Source.Name);
                            }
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
        /// Adds the new key under the same conditions under which DeletePrimaryKeys dropped the old
        /// one, after the columns were added or changed. The result reads ALTER TABLE "T" ADD
        /// CONSTRAINT "PK_T" PRIMARY KEY (...), with the two spaces coming from
        /// CreateTablePrimaryKey.
        /// </summary>
        private void CreateAndUpdatePrimaryKeys(IEnumerable<TableDiff> tableDiffs)
        {
            foreach (TableDiff tableDiff in tableDiffs)
            {
                switch (tableDiff.Action)
                {
                    case DiffAction.Update:
                        if (tableDiff.ChangedPrimaryKey() && !CheckIfPrivateKeyColumnOnlyRenamed(tableDiff))
                        {
                            if (tableDiff.Target.PrimaryKeys.Count > 0)
                            {
                                _sb.AppendFormat("ALTER TABLE {0} ADD", Escape(tableDiff.Target.Name));
                                CreateTablePrimaryKey(tableDiff.Target);
                                CreateNewPos();
                            }
                        }
                        break;
                    case DiffAction.Create:
                        break;
                    case DiffAction.Delete:
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }               
            }
        }

        /// <summary>
        /// The name is shortened by the same rule as at creation, so passing PK_ plus the table
        /// name finds the key written by CreateTablePrimaryKey.
        /// </summary>
        private void DeleteConstraint(Table table, string constraintName)
        {
            string constraintNameNameWithMax30 = GetUniqueNameWithMax30Characters(constraintName);

            _sb.AppendFormat("ALTER TABLE {0} DROP CONSTRAINT {1}", Escape(table.Name), Escape(constraintNameNameWithMax30));
            CreateNewPos();
        }

        /// <summary>
        /// New tables get their indexes inside CreateTableExceptForeignKey, so only updated tables
        /// are scanned here; an index diff with any action other than Create or Delete throws.
        /// </summary>
        private void CreateIndexes(IEnumerable<TableDiff> tableDiffs)
        {
            // Do not recreate non changed index.
            IEnumerable<TableDiff> changedDiffs = tableDiffs
                .Where(a => a.Action == DiffAction.Update);      // Update refers to the content of the TableDiff

            foreach (TableDiff tableDiff in changedDiffs)
            {
                foreach (IndexDiff changedIndex in tableDiff.ChangedIndex)
                {
                    switch (changedIndex.Action)
                    {
                        case DiffAction.Create:
                            CreateIndex(tableDiff.Target, changedIndex.Target);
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
        /// Created tables get everything except foreign keys, updated tables get their column
        /// changes, and deleted tables were already dropped earlier in the script.
        /// </summary>
        private void CreateAndUpdateTables(IEnumerable<TableDiff> tableDiffs)
        {
            // Add tables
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
        /// Passes the target table so that every ALTER names the table as it is after any rename.
        /// </summary>
        private void UpdateTable(TableDiff tableDiff)
        {
            foreach (ColumnDiff columndDiff in tableDiff.ChangedColumns)
            {
                UpdateColumn(tableDiff.Target, columndDiff);
            }
        }
        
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
            _sb.AppendFormat("ALTER TABLE {0} DROP COLUMN {1}", Escape(table.Name), Escape(column.Name));
            CreateNewPos();
        }

        /// <summary>
        /// The rename runs first so that the MODIFY and DEFAULT steps below can use the target
        /// column name.
        /// </summary>
        private void UpdateColumnProperties(Table table, ColumnDiff columnDiff)
        {
            if (columnDiff.HasChangedName())
            {
                RenameColumn(table, columnDiff.Source, columnDiff.Target);
            }

            if (columnDiff.ChangedColumnType() || columnDiff.ChangedLength() || columnDiff.ChangedNullable())
            {
                // Turning an existing column into an auto-increment column is rejected; only
                // CreateColumn and table creation write the sequence and trigger.
                if (columnDiff.Target.IsAutoIncrement && !columnDiff.Source.IsAutoIncrement)
                {
                    throw new Exception("Changing a column to autoincrement is not supported.");
                }
                
                // MODIFY restates both the full type and NULL or NOT NULL, even when only one of
                // them changed.
                AlterColumn(table, columnDiff.Target);
            }

            // Default changes are handled whether or not the type, length or nullability also
            // changed. The old default was already cleared earlier, in DeleteDefaultValues.
            if (columnDiff.ChangedDefaultValue() && columnDiff.Target.DefaultValue != null)
            {
                CreateDefaultValue(table, columnDiff.Target);
            }
        }

        /// <summary>
        /// Adds the column as its own step, using the same definition text as CREATE TABLE, then
        /// writes its sequence and trigger if it is auto-increment.
        /// </summary>
        private void CreateColumn(Table table, Column column)
        {
            _sb.AppendFormat("ALTER TABLE {0} ADD ", Escape(table.Name));
            CreateTableColumn(table, column);
            CreateNewPos();

            if (column.IsAutoIncrement)
            {
                CreateTableAutoSequence(table);
                CreateTableAutoTrigger(table, column);
            }
        }

        /// <summary>
        /// Restates the type and nullability but not the default, which is handled separately.
        /// </summary>
        private void AlterColumn(Table table, Column column)
        {
            string type = GetColumnType(column);
            string nullable = column.IsNullable ? "NULL" : "NOT NULL";

            _sb.AppendFormat("ALTER TABLE {0} MODIFY {1} {2} {3}", Escape(table.Name), Escape(column.Name), type, nullable);
            CreateNewPos();
        }

        /// <summary>
        /// Created tables get all of their foreign keys; updated tables get one key for each key
        /// diff that has a Target.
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
                            if(foreignKeyDiff.Target != null)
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
        /// Names of 30 characters or fewer pass through unchanged. A longer name keeps its first 16
        /// characters, then an underscore and the first 13 characters of the Base64 MD5 hash of the
        /// whole name, 30 in all. Any + or / anywhere in the result becomes p or b, so the hash
        /// part holds only letters and digits. The same input always gives the same output, which
        /// lets drop and rename steps rebuild names chosen at creation.
        /// </summary>
        private static string GetUniqueNameWithMax30Characters(string name)
        {
            if (name.Length > 30)
            {
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] bytes = md5.ComputeHash(Encoding.ASCII.GetBytes(name));

                name = name.Substring(0, 16) + "_" + Convert.ToBase64String(bytes).Substring(0, 13);
                name = name.Replace('+', 'p');
                name = name.Replace('/', 'b');
            }

            return name;
        }

        private static string GetUniqueNameWithMax30CharactersPrimary(Table table)
        {
            string name = "PK_" + table.Name;
            return GetUniqueNameWithMax30Characters(name);
        }

        private static string GetUniqueNameWithMax30CharactersForeignKey(ForeignKey foreignKey)
        {
            string name = foreignKey.Name;
            return GetUniqueNameWithMax30Characters(name);
        }

        private static string GetUniqueNameWithMax30CharactersIndex(Index index)
        {
            string name = index.Name;
            return GetUniqueNameWithMax30Characters(name);
        }

        /// <summary>
        /// Trigger and sequence names are Ins_ or Seq_ plus the table name, so any table name
        /// longer than 26 characters gets the hashed form.
        /// </summary>
        private static string GetUniqueNameWithMax30CharactersTrigger(Table table)
        {
            string name = "Ins_" + table.Name;
            return GetUniqueNameWithMax30Characters(name);
        }

        private static string GetUniqueNameWithMax30CharactersSequence(Table table)
        {
            string name = "Seq_" + table.Name;
            return GetUniqueNameWithMax30Characters(name);
        }

        /// <summary>
        /// Wraps an identifier in double quotes, which makes Oracle keep its case, so every later
        /// statement must quote that name the same way.
        /// </summary>
        private static string Escape(string text)
        {
            return string.Format("\"{0}\"", text);
        }

        /// <summary>
        /// Makes a string literal by doubling embedded single quotes; for example, a'b becomes
        /// 'a''b'.
        /// </summary>
        private static string EscapeData(string text)
        {
            return string.Format("'{0}'", text.Replace("'", "''"));
        }

        /// <summary>
        /// Writes two PL/SQL blocks. The first creates the progress table holding 1 only if no
        /// table of that name exists yet, so running the same script again keeps the stored step;
        /// it uses execute immediate because the table may not exist when the block compiles. The
        /// second block reads the step into pos with a static query, which compiles only because
        /// the first block, ended by '/', has already run.
        /// </summary>
        private void CreateScriptInitBlock()
        {
            DateTime date = DateTime.Now;
            // Local time as 14 zero-padded digits, from year to second; with the 11-character
            // prefix, an underscore and a four-digit random number, the table name comes to 30
            // characters.
            string year = date.Year.ToString() + date.Month.ToString().PadLeft(2, '0') + date.Day.ToString().PadLeft(2, '0') + date.Hour.ToString().PadLeft(2, '0') + date.Minute.ToString().PadLeft(2, '0') + date.Second.ToString().PadLeft(2, '0');
            _tmpUpgrade = "tmpUpgrade_" + year + "_" + _random.Next(1000, 9999);

            _sbReal.AppendLine("declare");

            _sbReal.AppendLine("cnt number;");
                
            _sbReal.AppendLine("begin");
            _sbReal.AppendLine();

            // The quoted CREATE keeps the name's mixed case, so comparing table_name in
            // user_tables against the name exactly as written finds the table.
            _sbReal.AppendFormat("select count(*) into cnt from user_tables where table_name = {0};", EscapeData(_tmpUpgrade));
            _sbReal.AppendLine();
            _sbReal.AppendLine();

            _sbReal.AppendLine("if cnt = 0 then");
            _sbReal.AppendFormat("execute immediate 'CREATE TABLE {0} ({1} NUMBER NOT NULL)';", Escape(_tmpUpgrade), Escape(_upgradePoint));
            _sbReal.AppendLine();

            _sbReal.AppendFormat("execute immediate 'INSERT INTO {0}({1}) VALUES (1)';", Escape(_tmpUpgrade), Escape(_upgradePoint));
            _sbReal.AppendLine();

            _sbReal.AppendLine("end if;");
            _sbReal.AppendLine();

            _sbReal.AppendLine("end;");
            _sbReal.AppendLine("/");
            _sbReal.AppendLine();
            _sbReal.AppendLine();
            _sbReal.AppendLine();
            _sbReal.AppendLine();
            _sbReal.AppendLine();
            _sbReal.AppendLine();


            _sbReal.AppendLine("declare");
                
            _sbReal.AppendLine("pos number;");

            _sbReal.AppendLine("begin");
             
            _sbReal.AppendFormat("select {0} into pos from {1};", Escape(_upgradePoint), Escape(_tmpUpgrade));
            _sbReal.AppendLine();
            _sbReal.AppendLine();

            _sbReal.AppendLine(_placeHolder1);
            _sbReal.AppendLine();
        }

        /// <summary>
        /// Must run after the last schema step, because the case statement lists one branch for
        /// each step counted so far. Adds the optional version step, then the drop of the progress
        /// table as the final step, closes the second block and replaces the placeholder.
        /// </summary>
        private void CreateScriptEndBlock()
        {
            if (!string.IsNullOrEmpty(VersionTable) && !string.IsNullOrEmpty(VersionColumn) && !string.IsNullOrEmpty(VersionValue))
            {
                if (_isCreating)
                {
                    _sb.AppendFormat("INSERT INTO {0}({1}) VALUES({2})", Escape(VersionTable), Escape(VersionColumn), EscapeData(VersionValue));
                    CreateNewPos();
                }
                else
                {
                    _sb.AppendFormat("UPDATE {0} SET {1}={2}", Escape(VersionTable), Escape(VersionColumn), EscapeData(VersionValue));
                    CreateNewPos();
                }
            }

            // The drop of the progress table is the last step, so a script that ran to the end
            // leaves no progress table behind.
            _sb.AppendFormat("DROP TABLE {0}", Escape(_tmpUpgrade));
            CreateNewPos();

            _sbReal.AppendLine();

            _sbReal.AppendLine("end;");
            _sbReal.AppendLine("/");

            // _sb is empty here because CreateNewPos cleared it, so it can hold the dispatcher
            // text.
            _sb.AppendLine("case pos");

            // Example: with three steps written, the dispatcher reads case pos, when 1 then goto
            // p1, when 2 then goto p2, when 3 then goto p3, end case.
            for (int i = 1; i <= _pos; i++)
            {
                _sb.AppendFormat(" when {0} then goto p{0};", i);
                _sb.AppendLine();
            }

            _sb.AppendLine("end case;");
            _sbReal.Replace(_placeHolder1, _sb.ToString());
            _sb.Length = 0;
        }

        /// <summary>
        /// Turns the statement in _sb into step n: a label &lt;&lt;pn&gt;&gt;, an update storing n
        /// in the progress table followed by a commit, then the statement through execute
        /// immediate. The number is stored before the statement runs, so if the statement fails,
        /// the next run jumps back to that same step and retries it while skipping the ones before.
        /// Single quotes are doubled because the statement sits inside a string literal, and each
        /// CRLF break gets a two-space indent.
        /// </summary>
        private void CreateNewPos()
        {
            _sbReal.AppendLine();
            _sbReal.AppendFormat("<<p{0}>>", ++_pos);
            _sbReal.AppendFormat(" update {0} set {1} = {2}; commit;", Escape(_tmpUpgrade), Escape(_upgradePoint), _pos);

            // An empty _sb yields a step that only records its number.
            if(_sb.Length > 0)
            {
                _sbReal.AppendFormat(" execute immediate \r\n'\r\n  {0}\r\n';", _sb.ToString().Replace("'", "''").Replace("\r\n", "\r\n  "));
            }

            _sbReal.AppendLine();

            _sb.Length = 0;
        }

        /// <summary>
        /// True only when both sides have exactly one key column and the changed column whose
        /// source name is the old key column now carries the new key column's name, as when key Id
        /// becomes ItemId through a rename of Id to ItemId. If the old key column has no column
        /// diff, the key counts as changed.
        /// </summary>
        private bool CheckIfPrivateKeyColumnOnlyRenamed(TableDiff tableDiff)
        {
            if(tableDiff.Source.PrimaryKeys.Count != 1 || tableDiff.Target.PrimaryKeys.Count != 1)
            {
                return false;
            }

            string sourcePrivateKeyName = tableDiff.Source.PrimaryKeys[0];

            foreach (ColumnDiff columnDiff in tableDiff.ChangedColumns)
            {
                if(columnDiff.Source.Name == sourcePrivateKeyName)
                {
                    return (columnDiff.Target.Name == tableDiff.Target.PrimaryKeys[0]);
                }
            }

            return false;
        }

    }
}
