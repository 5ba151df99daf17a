/*
 * Builds MariaDB DDL script text, either from a full schema model (Database) or from a schema
 * difference (DatabaseDiff). Each export method starts a new StringBuilder in _sb, and every
 * private helper appends to that shared buffer, so a helper only writes into the script of the
 * export call that is running. The create path writes every table with its columns, primary key
 * and indexes, then all foreign keys in a second pass. The change path writes all drops first,
 * then renames, column changes, primary keys, indexes and foreign keys. Both paths end with an
 * optional version statement, chosen by the _isCreating flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGenericDiff;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool
{
	public class ExporterMariaDb : IExporter
	{
		/// <summary>
		/// Replaced at the start of every export method. Helpers append to whichever buffer is
		/// current, so they assume one of the export methods has already set it.
		/// </summary>
		private StringBuilder _sb;
		/// <summary>
		/// Set to true by ExportCreateSql and to false by ExportChangeSql, and read only by
		/// CreateScriptEndBlock to choose between INSERT and UPDATE. ExportCreateDatabase leaves it
		/// unchanged.
		/// </summary>
		private bool _isCreating;

		/// <summary>
		/// The version statement is written only when all three of these are non-empty.
		/// VersionValue has its single quotes doubled, while the table and column names are placed
		/// between backquotes as given.
		/// </summary>
		public string VersionTable { get; set; }
		public string VersionColumn { get; set; }
		public string VersionValue { get; set; }

		public string GetMyScriptName()
		{
			return "mariadb";
		}

		/// <summary>
		/// Writes a single statement into a fresh buffer, with no version block. For example,
		/// "shop" gives CREATE DATABASE `shop`;.
		/// </summary>
		public string ExportCreateDatabase(string databaseName)
		{
			// Initialize
			_sb = new StringBuilder();

            _sb.AppendFormat("CREATE DATABASE `{0}`;", databaseName);

			// Return the string
			return _sb.ToString();
		}

		public string ExportCreateSql(Database database)
		{
			// Initialize
			_isCreating = true;
			_sb = new StringBuilder();
			// Create tables without foreign keys
			foreach (Table table in database.Tables)
			{
				// Every table must exist before any foreign key is added, because a key can
				// reference a table that comes later in database.Tables.
				CreateTableExceptForeignKey(table);
			}
			// Create foreign keys
			foreach (Table table in database.Tables)
			{
				// Second pass: adds constraints only after every CREATE TABLE and CREATE INDEX has
				// been written.
				CreateTableForeignKeys(table);
			}
			// Add version block
			CreateScriptEndBlock();
			// Return the string
			return _sb.ToString();
		}

		public string ExportChangeSql(DatabaseDiff database)
		{
			// Initialize
			_isCreating = false;
			_sb = new StringBuilder();
			// Delete statements
			DeleteForeignKeys(database.ChangedTables);
			// Foreign keys are dropped first, so the later primary key, index and table drops are
			// not blocked by constraints that depend on them.
			DeletePrimaryKeys(database.ChangedTables);
			DeleteIndexes(database.ChangedTables);
			// Besides dropping the tables, this also drops each deleted table's own foreign keys
			// first.
			DeleteTables(database.ChangedTables);
			// Update statements
			RenameTables(database.ChangedTables);
			CreateAndUpdateTables(database.ChangedTables);
			// Primary keys are re-added after the column changes, so new or renamed key columns
			// already exist.
			CreateAndUpdatePrimaryKeys(database.ChangedTables);
			CreateIndexes(database.ChangedTables);
			// Foreign keys come last, once the referenced tables, columns and keys are in place.
			CreateForeignKeys(database.ChangedTables);
			// Add version block
			CreateScriptEndBlock();
			// Return the string
			return _sb.ToString();
		}

		/// <summary>
		/// Writes a CREATE TABLE holding the column definitions and the primary key clause,
		/// followed by separate CREATE INDEX statements. It is used both by the create path and for
		/// tables with a Create action in the change path.
		/// </summary>
		private void CreateTableExceptForeignKey(Table table)
		{
			CreateTableBeginStatement(table);
			List<string> items = new List<string>();
			// Create columns
			foreach (Column column in table.Columns)
			{
				items.Add(GetColumnPartial(column));
			}
			// Create primary key
			items.Add(GetTablePrimaryKeyPartial(table));

			// Each entry goes on its own line indented by two spaces; the first entry gets its
			// indent from the format string on the next line. For example, columns Id and Name
			// with key Id give three lines: `Id` ..., `Name` ..., PRIMARY KEY (`Id`).
			string createTableValues = String.Join(",\r\n  ", items.Where(a => !String.IsNullOrEmpty(a)).ToArray());
			_sb.AppendLine("  {0}", createTableValues);
			CreateTableEndStatement();
			// Create indexes
			CreateTableIndexes(table);
		}

		private void CreateTableBeginStatement(Table table)
		{
			// CREATE TABLE MyTable (
			_sb.AppendFormat("CREATE TABLE `{0}` (", table.Name);
			_sb.AppendLine();
		}

		/// <summary>
		/// Maps the generic column type to MariaDB type text, then appends AUTO_INCREMENT after any
		/// length. For example, INT32 with IsAutoIncrement gives "INT AUTO_INCREMENT". Any type
		/// without a case throws ArgumentOutOfRangeException.
		/// </summary>
		private static string GetColumnType(Column column)
		{
			string columnType;
			switch (column.ColumnType)
			{
				case ColumnType.INT1:
					columnType = "BIT";
					break;
				case ColumnType.INT8:
					columnType = "TINYINT";
					break;
				case ColumnType.INT16:
					columnType = "SMALLINT";
					break;
				case ColumnType.INT24:
					columnType = "MEDIUMINT";
					break;
				case ColumnType.INT32:
					columnType = "INT";
					break;
				case ColumnType.INT64:
					columnType = "BIGINT";
					break;
				case ColumnType.UINT8:
					columnType = "TINYINT UNSIGNED";
					break;
				case ColumnType.UINT16:
					columnType = "SMALLINT UNSIGNED";
					break;
				case ColumnType.UINT24:
					columnType = "MEDIUMINT UNSIGNED";
					break;
				case ColumnType.UINT32:
					columnType = "INT UNSIGNED";
					break;
				case ColumnType.UINT64:
					columnType = "BIGINT UNSIGNED";
					break;
				case ColumnType.DATE:
					columnType = "DATE";
					break;
				case ColumnType.DATETIME:
					columnType = "DATETIME";
					// Appending null adds nothing, so a Length of 0 or less gives plain DATETIME,
					// while a Length of 3 gives DATETIME(3). TIME, BINARY and VARBINARY below work
					// the same way.
					columnType += column.Length > 0 ? "(" + column.Length + ")" : null;
					break;
				case ColumnType.TIME:
					columnType = "TIME";
					columnType += column.Length > 0 ? "(" + column.Length + ")" : null;
					break;
				case ColumnType.TIMESTAMP:
					columnType = "TIMESTAMP";
					break;
				case ColumnType.ROWVERSION:
					columnType = "TIMESTAMP";
					break;
				case ColumnType.TEXT:
				case ColumnType.TEXT_ISO:
					// Lengths from 1 to 3999 become VARCHAR(n), for example 50 gives VARCHAR(50).
					// A length of 0, a negative length, or a length of 4000 or more falls back to
					// TEXT.
					if (column.Length > 0 && column.Length < 4000)
					{
						columnType = "VARCHAR(" + column.Length + ")";
					}
					else
					{
						columnType = "TEXT";
					}
					break;
				case ColumnType.BINARY_TINYBLOB:
					columnType = "TINYBLOB";
					break;
				case ColumnType.BINARY_BLOB:
					columnType = "BLOB";
					break;
				case ColumnType.BINARY_MEDIUMBLOB:
					columnType = "MEDIUMBLOB";
					break;
				case ColumnType.BINARY_LONGBLOB:
					columnType = "LONGBLOB";
					break;
				case ColumnType.BINARY:
					columnType = "BINARY";
					columnType += column.Length > 0 ? "(" + column.Length + ")" : null;
					break;
				case ColumnType.VARBINARY:
					columnType = "VARBINARY";
					columnType += column.Length > 0 ? "(" + column.Length + ")" : null;
					break;
				case ColumnType.GUID:
					// Thirty-six characters fit the hyphenated text form of a Guid.
					columnType = "CHAR(36)";
					break;
				case ColumnType.FLOAT:
					// SQL Server's float is 8 bytes, which is MariaDB's DOUBLE; its FLOAT has 4.
					columnType = "DOUBLE";
					break;
				case ColumnType.DOUBLE:
					columnType = "DOUBLE";
					break;
				case ColumnType.DECIMAL:
					columnType = "DECIMAL";
					// Parameter is inserted verbatim inside the parentheses, so "18,2" gives
					// DECIMAL(18,2). A null or empty Parameter gives a bare DECIMAL.
					if (!String.IsNullOrEmpty(column.Parameter))
					{
						columnType += "(" + column.Parameter + ")";
					}
					break;
				default:
					throw new ArgumentOutOfRangeException("Support for column not added: " + column.ColumnType);
			}
			if (column.IsAutoIncrement)
			{
				columnType = String.Format("{0} AUTO_INCREMENT", columnType);
			}
			return columnType;
		}

		private void CreatePrimaryKey(Table table)
		{
			if (table.PrimaryKeys.Count == 0)
			{
				return;
			}
            var primaryKeyColumns = string.Format("`{0}`", string.Join("`, `", table.PrimaryKeys.ToArray()));

            _sb.AppendFormat("ALTER TABLE `{0}` ADD PRIMARY KEY ({1});", table.Name, primaryKeyColumns);
            _sb.AppendLine();
		}

		/// <summary>
		/// Adds the target table's key under its own ALTER TABLE statement and writes nothing when
		/// the table has no key. The join separator plus the outer backquotes quote every column:
		/// keys A and B give (`A`, `B`).
		/// </summary>
		private void UpdatePrimaryKey(Table table)
		{
			if (table.PrimaryKeys.Count == 0)
			{
				return;
			}
            var primaryKeyColumns = string.Format("`{0}`", string.Join("`, `", table.PrimaryKeys.ToArray()));

            _sb.AppendFormat("ALTER TABLE `{0}` ADD PRIMARY KEY ({1});", table.Name, primaryKeyColumns);
            _sb.AppendLine();
		}

		private void CreateTablePrimaryKey(Table table)
		{
			_sb.AppendFormat("ALTER TABLE {0} ADD {1};", table.Name, GetTablePrimaryKeyPartial(table));
			_sb.AppendLine();
		}

		/// <summary>
		/// Returns null rather than an empty string, so CreateTableExceptForeignKey can filter the
		/// entry out.
		/// </summary>
		private string GetTablePrimaryKeyPartial(Table table)
		{
			if (table.PrimaryKeys.Count == 0)
			{
				return null;
			}
			// Each key column is escaped, so Id and Code give PRIMARY KEY (`Id`, `Code`).
			string primaryKeyColumns = String.Join(", ", table.PrimaryKeys.Select(Escape).ToArray());
			// PRIMARY KEY(primaryKeyColumns)
			return String.Format("PRIMARY KEY ({0})", primaryKeyColumns);
		}

		private void CreateTableEndStatement()
		{
			_sb.AppendLine(");");
			_sb.AppendLine();
		}

		/// <summary>
		/// Returning early avoids an extra blank line for tables without indexes.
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
		/// For example, a unique index IX_A on table T over Name ascending and Age descending gives
		/// CREATE UNIQUE INDEX `IX_A` ON `T`(`Name` ASC, `Age` DESC);.
		/// </summary>
		private void CreateIndex(Table table, Index index)
		{
			List<string> indexColumns = new List<string>();
			// Add columns
			foreach (IndexColumn indexColumn in index.Columns)
			{
                // Any Order other than ASCENDING is written as DESC.
                indexColumns.Add(string.Format("`{0}` {1}", indexColumn.ColumnName, indexColumn.Order == OrderType.ASCENDING ? "ASC" : "DESC"));
			}
			// Create the column comma separated list
			string indexColumnsText = String.Join(", ", indexColumns.ToArray());
			// Create the string
			string uniqueText = index.IsUnique ? " UNIQUE" : "";
			// uniqueText carries its own leading space, so a non-unique index gives "CREATE INDEX"
			// with a single space.
			_sb.AppendFormat("CREATE{0} INDEX `{1}` ON `{2}`({3});", uniqueText, index.Name, table.Name, indexColumnsText);
			_sb.AppendLine();
			_sb.AppendLine();
		}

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
		/// columns and referenceColumns are parallel arrays with one slot per key column, so the
		/// local and referenced lists line up position by position.
		/// </summary>
		private void CreateForeignKey(ForeignKey foreignKey)
		{
			var columns = new string[foreignKey.KeyColumns.Count];
			var referenceColumns = new string[foreignKey.KeyColumns.Count];
			// Add colunms
			for (int i = 0; i < foreignKey.KeyColumns.Count; i++)
			{
                columns[i] = string.Format("`{0}`", foreignKey.KeyColumns[i].LocalColumn);
				if (String.IsNullOrEmpty(foreignKey.KeyColumns[i].ReferenceColumn))
				{
					referenceColumns[i] = "";
                    continue;
				}
                referenceColumns[i] = string.Format("`{0}`", foreignKey.KeyColumns[i].ReferenceColumn);
			}
			// Create the column comma separated list
			string columnsText = String.Join(", ", columns);
			string referenceColumnsText = String.Join(", ", referenceColumns);
            // When every reference column is empty, the parenthesised list is left out, and the
            // statement ends its target with just REFERENCES `Table`.
            string referenceColumnsWithParenthesesText = 
                referenceColumns.All(string.IsNullOrEmpty)
                ? ""
                : string.Format("({0})", referenceColumnsText);
			// Create the string
			string deleteOption = GetForeignKeyOptionText(foreignKey.OnDelete);
			string updateOption = GetForeignKeyOptionText(foreignKey.OnUpdate);
			// ALTER TABLE `MyTable` ADD CONSTRAINT `FK_ConstraintSameName` FOREIGN KEY (`LocalColumn`) REFERENCES `ReferenceTable` (`ReferenceColumn`) ON DELETE CASCADE ON UPDATE NO ACTION;
			_sb.AppendFormat(
				"ALTER TABLE `{0}` ADD CONSTRAINT `{1}` FOREIGN KEY ({2}) REFERENCES `{3}`{4} ON DELETE {5} ON UPDATE {6};",
				foreignKey.Table.Name, foreignKey.Name, columnsText,
				foreignKey.ReferenceTable, referenceColumnsWithParenthesesText,
				deleteOption, updateOption);
			_sb.AppendLine();
		}

		/// <summary>
		/// Maps the four supported options to their SQL keywords; any other value throws
		/// ArgumentOutOfRangeException.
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
		/// Looks only at foreign key diffs with a Delete action, using Source, the key as it exists
		/// before the change.
		/// </summary>
		private void DeleteForeignKeys(IEnumerable<TableDiff> tableDiffs)
		{
			foreach (TableDiff tableDiff in tableDiffs)
			{
				IEnumerable<ForeignKeyDiff> deletedForeignKeys =
					tableDiff.ChangedForeignKey.Where(a => a.Action == DiffAction.Delete);
				foreach (ForeignKeyDiff foreignKeyDiff in deletedForeignKeys)
				{
					DeleteForeignKey(foreignKeyDiff.Source);
				}
			}
		}

		private void DeleteForeignKey(ForeignKey foreignKey)
		{
			_sb.AppendFormat("ALTER TABLE `{0}` DROP CONSTRAINT `{1}`;", foreignKey.Table.Name, foreignKey.Name);
			_sb.AppendLine();
		}

		private void DeleteTables(IEnumerable<TableDiff> tableDiffs)
		{
			// All foreign keys of all deleted tables are dropped before any table, so deleted
			// tables that reference each other can be dropped in any order.
			List<TableDiff> deleteTableDiffs = tableDiffs.Where(a => a.Action == DiffAction.Delete).ToList();
			// Remove references
			foreach (TableDiff tableDiff in deleteTableDiffs)
			{
				foreach (ForeignKey foreignKey in tableDiff.Source.ForeignKeys)
				{
					DeleteForeignKey(foreignKey);
				}
			}
			// Remove tables
			foreach (TableDiff tableDiff in deleteTableDiffs)
			{
				DeleteTable(tableDiff.Source);
			}
		}

		private void DeleteTable(Table table)
		{
			_sb.AppendFormat("DROP TABLE `{0}`;", table.Name);
			_sb.AppendLine();
		}

		/// <summary>
		/// Drops indexes with a Delete action. DeleteIndex reads index.Table.Name, so each source
		/// index must have its owning table set.
		/// </summary>
		private void DeleteIndexes(IEnumerable<TableDiff> tableDiffs)
		{
			foreach (TableDiff tableDiff in tableDiffs)
			{
				IEnumerable<IndexDiff> deletedIndexes =
					tableDiff.ChangedIndex.Where(a => a.Action == DiffAction.Delete);
				foreach (IndexDiff indexDiff in deletedIndexes)
				{
					DeleteIndex(indexDiff.Source);
				}
			}
		}

		private void DeleteIndex(Index index)
		{
			// DROP INDEX IDX_MAN_TABLE_FIRST_NAME on idx_man_table;
			_sb.AppendFormat("DROP INDEX {0} ON {1};", Escape(index.Name), Escape(index.Table.Name));
			_sb.AppendLine();
		}

		private void RenameTables(IEnumerable<TableDiff> tableDiffs)
		{
			// Only Update diffs whose Source and Target names differ are renamed. For example, Old
			// to New gives ALTER TABLE `Old` RENAME TO `New`;.
			IEnumerable<TableDiff> tableDiffToUpdate = tableDiffs.Where(a => a.Action == DiffAction.Update);
			foreach (TableDiff tableDiff in tableDiffToUpdate)
			{
				if (tableDiff.Source.Name != tableDiff.Target.Name)
				{
					RenameTable(tableDiff.Source, tableDiff.Target);
				}
			}
		}

		private void RenameTable(Table oldTable, Table newTable)
		{
			_sb.AppendFormat("ALTER TABLE {0} RENAME TO {1};", Escape(oldTable.Name), Escape(newTable.Name));
			_sb.AppendLine();
		}

		/// <summary>
		/// Drops the old key only for Update tables whose key changed, unless the only change is a
		/// renamed single key column. That case is handled by CHANGE COLUMN, which keeps the key,
		/// so it is neither dropped nor re-added.
		/// </summary>
		private void DeletePrimaryKeys(IEnumerable<TableDiff> tableDiffs)
		{
			foreach (TableDiff tableDiff in tableDiffs)
			{
				switch (tableDiff.Action)
				{
					case DiffAction.Update:
						if (tableDiff.ChangedPrimaryKey())
						{
							if (!CheckIfPrimaryKeyColumnOnlyRenamed(tableDiff))
							{
								// If the source table had no key, there is nothing to drop and no
								// statement is written.
								if (tableDiff.Source.PrimaryKeys.Count > 0)
								{
									DeletePrimaryKey(tableDiff.Source);
								}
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
		/// Re-adds the target key under the same conditions as DeletePrimaryKeys. Because
		/// UpdatePrimaryKey writes nothing for a table without a key, removing a key results only
		/// in the drop.
		/// </summary>
		private void CreateAndUpdatePrimaryKeys(IEnumerable<TableDiff> tableDiffs)
		{
			foreach (TableDiff tableDiff in tableDiffs)
			{
				switch (tableDiff.Action)
				{
					case DiffAction.Update:
						if (tableDiff.ChangedPrimaryKey())
						{
							if (!CheckIfPrimaryKeyColumnOnlyRenamed(tableDiff))
							{
								UpdatePrimaryKey(tableDiff.Target);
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

		private void DeletePrimaryKey(Table table)
		{
			_sb.AppendFormat("ALTER TABLE `{0}` DROP PRIMARY KEY;", table.Name);
			_sb.AppendLine();
		}

		/// <summary>
		/// Only Update tables are handled here; tables with a Create action get their indexes from
		/// CreateTableExceptForeignKey. Delete actions are skipped because DeleteIndexes already
		/// wrote them, and any other action throws.
		/// </summary>
		private void CreateIndexes(IEnumerable<TableDiff> tableDiffs)
		{
			IEnumerable<TableDiff> tableDiffToUpdate = tableDiffs.Where(a => a.Action == DiffAction.Update);
			foreach (TableDiff tableDiff in tableDiffToUpdate)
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
		/// Create writes the whole table without foreign keys, and Update writes the column
		/// changes. Delete writes nothing here because DeleteTables has already dropped the table.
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
		/// Uses the Target table, whose name is the one after any rename.
		/// </summary>
		private void UpdateTable(TableDiff tableDiff)
		{
			foreach (ColumnDiff columnDiff in tableDiff.ChangedColumns)
			{
				UpdateColumn(tableDiff.Target, columnDiff);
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

		/// <summary>
		/// Uses the Source column, since a deleted column has only its old definition.
		/// </summary>
		private void DeleteColumn(Table table, Column column)
		{
			_sb.AppendFormat("ALTER TABLE `{0}` DROP COLUMN `{1}`;", table.Name, column.Name);
			_sb.AppendLine();
		}

		/// <summary>
		/// Writes at most one CHANGE COLUMN per column. A rename goes from the source name to the
		/// full target definition, which also carries any type, length, nullability or default
		/// change. Without a rename, a change to any of those four properties restates the column
		/// under its target name.
		/// </summary>
		private void UpdateColumnProperties(Table table, ColumnDiff columnDiff)
		{
			if (columnDiff.HasChangedName())
			{
				AlterColumn(table, columnDiff.Source, columnDiff.Target);
			}
			if (columnDiff.ChangedColumnType() || columnDiff.ChangedLength() || columnDiff.ChangedNullable() || columnDiff.ChangedDefaultValue())
			{
				if (!columnDiff.HasChangedName())
				{
					AlterColumn(table, columnDiff.Target, columnDiff.Target);
				}
			}
		}

		/// <summary>
		/// Adds the column with its complete definition, including type, nullability and default.
		/// </summary>
		private void CreateColumn(Table table, Column column)
		{
			_sb.AppendLine("ALTER TABLE {0} ADD {1};", Escape(table.Name), GetColumnPartial(column));
		}

		/// <summary>
		/// MariaDB's CHANGE COLUMN takes the current name followed by a full new definition. For
		/// example, renaming Nm to Name gives ALTER TABLE `T` CHANGE COLUMN `Nm` `Name` VARCHAR(50)
		/// NOT NULL;.
		/// </summary>
		private void AlterColumn(Table table, Column oldColumn, Column column)
		{
			_sb.AppendLine("ALTER TABLE {0} CHANGE COLUMN {1} {2};", Escape(table.Name), Escape(oldColumn.Name), GetColumnPartial(column));
		}

		/// <summary>
		/// Builds one column definition. DefaultValue is inserted without quoting, so it must
		/// already be SQL text. For example, Name as TEXT with length 50, nullable, with the
		/// default 'x', gives `Name` VARCHAR(50) NULL DEFAULT 'x'.
		/// </summary>
		private string GetColumnPartial(Column column)
		{
			string type = GetColumnType(column);
			string nullable = column.IsNullable ? "NULL" : "NOT NULL";
			// A null DefaultValue appends nothing, so no DEFAULT clause is written.
			string defaultValue = column.DefaultValue != null ? " DEFAULT " + column.DefaultValue : null;
			// `key` type null DEFAULT defaultValue
            return string.Format("{0} {1} {2}{3}", Escape(column.Name), type, nullable, defaultValue);
		}

		/// <summary>
		/// For Create tables, every foreign key of the target table is added. For Update tables,
		/// each foreign key diff that has a Target is added, whatever its action.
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

		/// <summary>
		/// Adds two blank lines, then either an INSERT (create path) or an UPDATE (change path) of
		/// the version value. For example, a value of a'b is written as 'a''b'.
		/// </summary>
		private void CreateScriptEndBlock()
		{
			if (!String.IsNullOrEmpty(VersionTable) && !String.IsNullOrEmpty(VersionColumn) && !String.IsNullOrEmpty(VersionValue))
			{
				_sb.AppendLine();
				_sb.AppendLine();
				string versionValueText = VersionValue.Replace("'", "''");
				if (_isCreating)
				{
					// INSERT INTO VersionTable(VersionColumn) VALUES('VersionValue')
					_sb.AppendFormat("INSERT INTO `{0}`(`{1}`) VALUES('{2}')", VersionTable, VersionColumn, versionValueText);
				}
				else
				{
					// UPDATE VersionTable SET VersionColumn='VersionValue'
					_sb.AppendFormat("UPDATE `{0}` SET `{1}`='{2}'", VersionTable, VersionColumn, versionValueText);
				}
				_sb.AppendLine();
			}
		}

		/// <summary>
		/// Returns true only when both sides have exactly one key column and the column diff for
		/// the old key column has a target named like the new key column. For example, key Id
		/// renamed to Key gives true. The first column diff whose source matches the old key column
		/// decides the result.
		/// </summary>
		private bool CheckIfPrimaryKeyColumnOnlyRenamed(TableDiff tableDiff)
		{
			if (tableDiff.Source.PrimaryKeys.Count != 1 || tableDiff.Target.PrimaryKeys.Count != 1)
			{
				return false;
			}
			string sourcePkName = tableDiff.Source.PrimaryKeys[0];
			foreach (ColumnDiff columnDiff in tableDiff.ChangedColumns)
			{
				if (columnDiff.Source != null && columnDiff.Source.Name == sourcePkName)
				{
					if (columnDiff.Target.Name == tableDiff.Target.PrimaryKeys[0])
					{
						return true;
					}
					return false;
				}
			}
			return false;
		}

		private void AddOrRemoveAutoIncrement(DatabaseDiff databaseDiff)
		{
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

		private void AddOrRemoveAutoIncrementForTable(DatabaseDiff databaseDiff, string tableName)
		{
			Table tableToChange = databaseDiff.Target.Tables.First(a => a.Name == tableName);
			List<ForeignKey> foreignKeyThatNeedsToBeUpdated = new List<ForeignKey>();

			// Collects foreign keys in any target table that reference this table, since they are
			// dropped before the rename below and added again afterwards.
			foreach (Table table in databaseDiff.Target.Tables)
			{
				foreach (ForeignKey foreignKey in table.ForeignKeys)
				{
					if (foreignKey.ReferenceTable == tableToChange.Name)
					{
						foreignKeyThatNeedsToBeUpdated.Add(foreignKey);
					}
				}
			}
			Table tempTable = new Table();
			tempTable.Name = "TmpTable";
			bool hasAutoInc = false;
			// Remove indexes
			foreach (Index index in tableToChange.Indexes)
			{
				DeleteIndex(index);
			}
			// Remove reference
			foreach (ForeignKey foreignKey in foreignKeyThatNeedsToBeUpdated)
			{
				DeleteForeignKey(foreignKey);
			}
			foreach (ForeignKey foreignKey in tableToChange.ForeignKeys)
			{
				DeleteForeignKey(foreignKey);
			}
			// Rename (idx, create new idx)
			RenameTable(tableToChange, tempTable);

			// Create table
			CreateTableExceptForeignKey(tableToChange);
			// Builds the column list once, for example `Id`, `Name`. The same text is used both in
			// the INSERT target list and in the SELECT.
			StringBuilder columns = new StringBuilder();
			bool first = true;
			foreach (Column column in tableToChange.Columns)
			{
				if (!first)
				{
					columns.Append(", ");
				}
				columns.AppendFormat("`{0}`", column.Name);
				first = false;
			}
			// Transfer rows	
			_sb.AppendLine();
			_sb.AppendLine("GO");
			_sb.AppendLine();
			if (hasAutoInc)
			{
				_sb.AppendFormat("SET IDENTITY_INSERT `{0}` ON", tableToChange.Name);
				_sb.AppendLine();
			}
			_sb.AppendFormat("INSERT INTO `{0}`({1}) SELECT {1} FROM `{2}`", tableToChange.Name, columns, tempTable.Name);
			_sb.AppendLine();
			if (hasAutoInc)
			{
				_sb.AppendFormat("SET IDENTITY_INSERT `{0}` OFF", tableToChange.Name);
				_sb.AppendLine();
			}
			foreach (ForeignKey foreignKey in foreignKeyThatNeedsToBeUpdated)
			{
				CreateForeignKey(foreignKey);
			}
			foreach (ForeignKey foreignKey in tableToChange.ForeignKeys)
			{
				CreateForeignKey(foreignKey);
			}
			// Delete old table
			DeleteTable(tempTable);
		}

		/// <summary>
		/// Wraps the name in backquotes, so Order becomes `Order` and reserved words can be used as
		/// identifiers.
		/// </summary>
		private static string Escape(string text)
		{
            return string.Format("`{0}`", text);
		}
	}
}
