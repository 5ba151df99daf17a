/*
 * Turns a generic database model into PostgreSQL DDL text, either a full create script from a
 * Database or a migration script from a DatabaseDiff. Both public export methods reset one shared
 * StringBuilder, call private writers that each append statements to it in a fixed order, then
 * return its contents. A flag set by the export call tells the closing block whether to insert or
 * update the version row, so one instance should run one export at a time. Every constraint and
 * index name passes through one shortening helper, so names written when creating match the names
 * later dropped or renamed.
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
	/// Exports databases to Postgresql Data Definition Language.
	/// </summary>
	public class ExporterPostgresql : IExporter
	{
		/// <summary>
		/// Output buffer shared by all writer methods; each public export replaces it with a new
		/// instance before writing, so nothing carries over between calls.
		/// </summary>
		private StringBuilder _sb;
		/// <summary>
		/// Set by ExportCreateSql and cleared by ExportChangeSql; read only in CreateScriptEndBlock
		/// to choose INSERT or UPDATE for the version row.
		/// </summary>
		private bool _isCreating;
		#region Properties

		/// <summary>
		/// The name of the version table that receives the version value.
		/// </summary>
		public string VersionTable { get; set; }

		/// <summary>
		/// The column name in the version table that holds the version info.
		/// </summary>
		public string VersionColumn { get; set; }

		/// <summary>
		/// The version value in the version table. This should be the same as the version in the version column of the version table.
		/// </summary>
		public string VersionValue { get; set; }

		#endregion

		#region Public methods

		/// <summary>
		/// Returns the fixed identifier of the script dialect this exporter writes.
		/// </summary>
		public string GetMyScriptName()
		{
			return "postgresql";
		}

		/// <summary>
		/// Exports the create database create script for Postgresql.
		/// </summary>
		/// <param name="databaseName">The database name to create.</param>
		/// <returns>The database sql.</returns>
		public string ExportCreateDatabase(string databaseName)
		{
			_sb = new StringBuilder();
			_sb.AppendFormat("CREATE DATABASE {0};", Escape(databaseName));
			return _sb.ToString();
		}

		/// <summary>
		/// Creates the create script for Postgresql.
		/// </summary>
		/// <returns>The PostgreSQL script to create the database.</returns>
		public string ExportCreateSql(Database database)
		{
			// Must be set before CreateScriptEndBlock runs, so the version row is written with
			// INSERT.
			_isCreating = true;
			_sb = new StringBuilder();

			foreach (Table table in database.Tables)
			{
				CreateTableExceptForeignKey(table);
			}

			// Foreign keys go in a second pass after every CREATE TABLE, so a key may reference a
			// table that appears later in database.Tables.
			foreach (Table table in database.Tables)
			{
				CreateTableForeignKeys(table);
			}

			CreateScriptEndBlock();
			return _sb.ToString();
		}

		/// <summary>
		/// Creates the change script for the Postgresql database.
		/// </summary>
		/// <returns>The sql that shall be used to update the existing database.</returns>
		public string ExportChangeSql(DatabaseDiff database)
		{
			_isCreating = false;
			_sb = new StringBuilder();

			// Drops come first, foreign keys before everything else, so no constraint still points
			// at a key, index or table being removed. These steps use Source names, which still
			// hold because RenameTables runs after them.
			DeleteForeignKeys(database.ChangedTables);
			DeletePrimaryKeys(database.ChangedTables);
			DeleteIndexes(database.ChangedTables);
			DeleteDefaultValues(database.ChangedTables);
			DeleteTables(database.ChangedTables);

			// Creates follow the renames so they address tables by their Target names; foreign
			// keys come last so every referenced table, column and primary key already exists.
			RenameTables(database.ChangedTables);
			CreateAndUpdateTables(database.ChangedTables);
			CreateAndUpdatePrimaryKeys(database.ChangedTables);
			CreateIndexes(database.ChangedTables);
			CreateForeignKeys(database.ChangedTables);

			CreateScriptEndBlock();
			return _sb.ToString();
		}

		#endregion

		#region Create methods

		#region Table

		private void CreateTableExceptForeignKey(Table table)
		{
			CreateTableBeginStatement(table);

			foreach (Column column in table.Columns)
			{
				_sb.Append("  ");
				CreateTableColumn(table, column);
				_sb.AppendLine(",");
			}

			// Each column line ends with ",\n". With no primary key constraint to follow, the last
			// separator is cut off: one character for the comma plus the newline length, which is
			// two on Windows.
			if (table.PrimaryKeys.Count == 0)
			{
				// Remove comma line from column declarations (added in last column)
				_sb.Length = _sb.Length - 1 - Environment.NewLine.Length;
				_sb.AppendLine();
			}

			CreateTablePrimaryKeyConstraintPart(table);
			_sb.AppendLine();
			CreateTableEndStatement();
			CreateTableIndexes(table);
		}

		private void CreateTableBeginStatement(Table table)
		{
			_sb.AppendFormat("CREATE TABLE {0} (", Escape(table.Name));
			_sb.AppendLine();
		}

		private void CreateTableColumn(Table table, Column column)
		{
			string columnType = GetColumnType(column);
			string columnNullable = column.IsNullable ? "NULL" : "NOT NULL";
			_sb.AppendFormat("{0} {1} {2}", Escape(column.Name), columnType, columnNullable);
			if (column.DefaultValue != null)
			{
				string defaultConstraintNameExceptLength = GetUniqueNameWithMax63CharactersDefault(table, column);
				_sb.AppendFormat(" CONSTRAINT {0} DEFAULT ({1})", Escape(defaultConstraintNameExceptLength), column.DefaultValue);
			}

		}

		/// <summary>
		/// Auto-increment columns become SERIAL whatever their ColumnType. Binary types, and any
		/// type not listed here, throw instead of producing DDL.
		/// </summary>
		private static string GetColumnType(Column column)
		{
			if (column.IsAutoIncrement)
			{
				return "SERIAL";
			}

			string str;
			switch (column.ColumnType)
			{
				case ColumnType.INT1: str = "BOOLEAN"; break;
				case ColumnType.INT8: str = "SMALLINT"; break;
				case ColumnType.INT16: str = "SMALLINT"; break;
				// INT24 and INT32 both map to BIGINT rather than INTEGER. FLOAT and DOUBLE below
				// both map to DOUBLE PRECISION, as SQL Server's float is 8 bytes.
				case ColumnType.INT24:
				case ColumnType.INT32: str = "BIGINT"; break;
				case ColumnType.INT64: str = "BIGINT"; break;
				case ColumnType.DATE: str = "DATE"; break;
				case ColumnType.DATETIME: str = "TIMESTAMP"; break;
				case ColumnType.TIMESTAMP: str = "TIMESTAMP"; break;
				case ColumnType.TEXT:
				case ColumnType.TEXT_ISO:
					// Only lengths from 1 to 3999 give a bounded type: Length 255 gives
					// VARCHAR(255), while 0 or 4000 give TEXT.
					if (column.Length > 0 && column.Length < 4000)
					{
						str = "VARCHAR(" + column.Length + ")";
					}
					else
					{
						str = "TEXT";
					}
					break;
				case ColumnType.BINARY:
				case ColumnType.VARBINARY:
				case ColumnType.BINARY_TINYBLOB:
				case ColumnType.BINARY_BLOB:
				case ColumnType.BINARY_MEDIUMBLOB:
				case ColumnType.BINARY_LONGBLOB:
					throw new Exception("Add support for binary");
				case ColumnType.GUID: str = "UUID"; break;
				case ColumnType.FLOAT:
				case ColumnType.DOUBLE: str = "DOUBLE PRECISION"; break;
				case ColumnType.DECIMAL:
					str = "DECIMAL";
					// Parameter is appended verbatim inside parentheses, so "18,2" gives
					// DECIMAL(18,2); with no parameter the type is plain DECIMAL.
					if (!string.IsNullOrEmpty(column.Parameter))
					{
						str = str + "(" + column.Parameter + ")";
					}
					break;
				default:
					throw new ArgumentOutOfRangeException("Support for column not added: " + column.ColumnType);
			}
			return str;
		}

		/// <summary>
		/// Writes a standalone ALTER TABLE ... ADD statement for a table that already exists. The
		/// constraint part begins with two spaces, giving "ADD  CONSTRAINT".
		/// </summary>
		private void CreateTablePrimaryKey(Table table)
		{
			_sb.AppendFormat("ALTER TABLE {0} ADD", Escape(table.Name));
			CreateTablePrimaryKeyConstraintPart(table);
			_sb.AppendLine(";");
		}

		private void CreateTablePrimaryKeyConstraintPart(Table table)
		{
			// A table with no key columns writes nothing, which is why CreateTableExceptForeignKey
			// trims the trailing comma in that case.
			if (table.PrimaryKeys.Count == 0)
			{
				return;
			}

			string pkName = GetUniqueNameWithMax63CharactersPrimary(table);
			// Quotes each key column: keys Id and Code become "Id", "Code".
			string pks = string.Format("\"{0}\"", string.Join("\", \"", table.PrimaryKeys.ToArray()));
			_sb.AppendFormat("  CONSTRAINT {0} PRIMARY KEY ({1})", Escape(pkName), pks);
		}

		private void CreateTableEndStatement()
		{
			_sb.AppendLine(");");
			_sb.AppendLine();
		}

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
		/// Creates the index on the given table.
		/// </summary>
		private void CreateIndex(Table table, Index index)
		{
			List<string> cols = new List<string>();
			foreach (IndexColumn indexColumn in index.Columns)
			{
				cols.Add(string.Format("{0}", Escape(indexColumn.ColumnName)));
			}
			string indexCols = string.Join(", ", cols.ToArray());
			string unique = index.IsUnique ? " UNIQUE" : "";

			// The index name comes from index.Name alone, shortened if long. DeleteIndex derives
			// the same name, so a later DROP INDEX finds it.
			string indexName = GetUniqueNameWithMax63CharactersIndex(index);

			_sb.AppendFormat("CREATE{0} INDEX {1} ON {2}({3});", unique, Escape(indexName), Escape(table.Name), indexCols);
			_sb.AppendLine();
		}

		#endregion

		#region ForeignKey

		private void CreateTableForeignKeys(Table table)
		{
			if (table.ForeignKeys.Count == 0)
			{
				return;
			}

			foreach (ForeignKey foreignKey in table.ForeignKeys)
			{
				CreateForeignKey(table, foreignKey);
			}
		}

		private void CreateForeignKey(Table table, ForeignKey foreignKey)
		{
			var lCols = new string[foreignKey.KeyColumns.Count];
			var rCols = new string[foreignKey.KeyColumns.Count];
			for (int idx = 0; idx < foreignKey.KeyColumns.Count; idx++)
			{
				lCols[idx] = string.Format("{0}", Escape(foreignKey.KeyColumns[idx].LocalColumn));
				// An empty reference column leaves a blank entry in the list. When every entry is
				// empty, no reference column list is written.
				if (string.IsNullOrEmpty(foreignKey.KeyColumns[idx].ReferenceColumn))
				{
					rCols[idx] = "";
				}
				else
				{
					rCols[idx] = string.Format("{0}", Escape(foreignKey.KeyColumns[idx].ReferenceColumn));
				}
			}

			string lColumns = string.Join(", ", lCols);
			// When no key column names a reference column, the REFERENCES clause lists only the
			// table.
			string rColumns = rCols.All(string.IsNullOrEmpty) ? "" : string.Join(", ", rCols);
			string referenceColumns = string.IsNullOrEmpty(rColumns) ? "" : string.Format("({0})", rColumns);
			string onDelete = " ON DELETE " + GetForeignKeyOptionText(foreignKey.OnDelete);
			// NO_ACTION writes no ON DELETE clause at all. Every other option appends its keyword
			// text, e.g. CASCADE gives " ON DELETE CASCADE".
			if (foreignKey.OnDelete == ForeignKeyOptions.NO_ACTION)
			{
				onDelete = "";
			}

			string fkName = GetUniqueNameWithMax63CharactersForeignKey(foreignKey);

			// Example: local columns a,b referencing x,y on table T give FOREIGN KEY ("a", "b")
			// REFERENCES "T"("x", "y").
			_sb.AppendFormat("ALTER TABLE {0} ADD CONSTRAINT {1} FOREIGN KEY ({2}) REFERENCES {3}{4}{5};", Escape(table.Name), Escape(fkName), lColumns, Escape(foreignKey.ReferenceTable), referenceColumns, onDelete);
			_sb.AppendLine();
		}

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
		#endregion

		#endregion

		#region Delete methods

		private void DeleteForeignKeys(IEnumerable<TableDiff> tableDiffs)
		{
			foreach (TableDiff tableDiff in tableDiffs)
			{
				// Only foreign key diffs marked Delete are dropped here, using the Source table
				// name from before any rename.
				IEnumerable<ForeignKeyDiff> deleteForeignKeyDiffs = tableDiff.ChangedForeignKey.Where(a => a.Action == DiffAction.Delete);
				foreach (ForeignKeyDiff foreignKeyDiff in deleteForeignKeyDiffs)
				{
					DeleteForeignKey(tableDiff.Source, foreignKeyDiff.Source);
				}
			}
		}

		private void DeleteForeignKey(Table table, ForeignKey foreignKey)
		{
			string fkName = GetUniqueNameWithMax63CharactersForeignKey(foreignKey);
			_sb.AppendFormat("ALTER TABLE {0} DROP CONSTRAINT {1};", Escape(table.Name), Escape(fkName));
			_sb.AppendLine();
		}

		private void DeleteTables(IEnumerable<TableDiff> tableDiffs)
		{
			// Two passes over the same filter: every foreign key of every deleted table is dropped
			// before any DROP TABLE, so deleted tables that reference one another can be dropped
			// in any order.
			IEnumerable<TableDiff> deleteTableDiffs = tableDiffs.Where(a => a.Action == DiffAction.Delete);
			foreach (TableDiff tableDiff in deleteTableDiffs)
			{
				foreach (ForeignKey foreignKey in tableDiff.Source.ForeignKeys)
				{
					DeleteForeignKey(tableDiff.Source, foreignKey);
				}
			}
			foreach (TableDiff tableDiff in deleteTableDiffs)
			{
				DeleteTable(tableDiff.Source);
			}
		}

		private void DeleteTable(Table table)
		{
			_sb.AppendFormat("DROP TABLE {0};", Escape(table.Name));
			_sb.AppendLine();
		}

		private void DeleteIndexes(IEnumerable<TableDiff> tableDiffs)
		{
			foreach (TableDiff tableDiff in tableDiffs)
			{
				IEnumerable<IndexDiff> deleteIndexDiffs = tableDiff.ChangedIndex.Where(a => a.Action == DiffAction.Delete);
				foreach (IndexDiff indexDiff in deleteIndexDiffs)
				{
					DeleteIndex(indexDiff.Source);
				}
			}
		}

		private void DeleteIndex(Index index)
		{
			string indexName = GetUniqueNameWithMax63CharactersIndex(index);
			_sb.AppendFormat("DROP INDEX {0};", Escape(indexName));
			_sb.AppendLine();
		}

		private void DeleteDefaultValues(IEnumerable<TableDiff> tableDiffs)
		{
			foreach (TableDiff tableDiff in tableDiffs)
			{
				// Each column whose default changed has its old constraint dropped under the
				// Source table and column names. UpdateColumnProperties later adds the new default
				// if there is one.
				IEnumerable<ColumnDiff> deleteColumnDefaultValuesDiffs = tableDiff.ChangedColumns.Where(a => a.ChangedDefaultValue());
				foreach (ColumnDiff columnDiff in deleteColumnDefaultValuesDiffs)
				{
					DeleteDefaultValue(tableDiff.Source, columnDiff.Source);
				}
			}
		}

		private void DeleteDefaultValue(Table table, Column column)
		{
			// Default constraint names take the form DF_<table>_<column>, built the same way here
			// and in CreateTableColumn, so the dropped name matches the one created.
			string defaultValueName = GetUniqueNameWithMax63CharactersDefault(table, column);
			_sb.AppendFormat("ALTER TABLE {0} DROP CONSTRAINT {1};", Escape(table.Name), Escape(defaultValueName));
			_sb.AppendLine();
		}

		private void CreateDefaultValue(Table table, Column column)
		{
			string defaultValueName = GetUniqueNameWithMax63CharactersDefault(table, column);
			_sb.AppendFormat("ALTER TABLE {0} ADD CONSTRAINT {3} DEFAULT ({2}) FOR {1};", Escape(table.Name), Escape(column.Name), column.DefaultValue, Escape(defaultValueName));
			_sb.AppendLine();
		}

		#endregion

		#region Rename methods
		private void RenameTables(IEnumerable<TableDiff> tableDiffs)
		{
			// Only updated tables whose name differs are renamed. Deleted and created tables are
			// handled by their own steps.
			IEnumerable<TableDiff> updateTableDiffs = tableDiffs.Where(a => a.Action == DiffAction.Update);
			foreach (TableDiff tableDiff in updateTableDiffs)
			{
				if (tableDiff.Source.Name != tableDiff.Target.Name)
				{
					RenameTable(tableDiff.Source, tableDiff.Target);

					// When the primary key itself changed, DeletePrimaryKeys and
					// CreateAndUpdatePrimaryKeys already handle it, so the rename step is skipped.
					if (!tableDiff.ChangedPrimaryKey() && tableDiff.Target.PrimaryKeys.Count > 0)
					{
						RenamePrimaryKey(tableDiff.Source, tableDiff.Target);
					}

					// Each column with a default gets its constraint renamed from DF_<old
					// table>_<col> to DF_<new table>_<col>. Source columns are used on both sides
					// because only the table name changes here.
					foreach (Column column in tableDiff.Source.Columns)
					{
						if (column.DefaultValue != null)
						{
							RenameDefaultValueConstraint(tableDiff.Source, column, tableDiff.Target, column);
						}
					}
				}
			}
		}

		/// <summary>
		/// Renames a table
		/// </summary>
		/// <param name="oldTable"></param>
		/// <param name="newTable"></param>
		private void RenameTable(Table oldTable, Table newTable)
		{
			_sb.AppendFormat("ALTER TABLE {0} RENAME TO {1};", Escape(oldTable.Name), Escape(newTable.Name));
			_sb.AppendLine();
		}

		private void RenameColumn(Table table, Column oldColumn, Column newColumn)
		{
			_sb.AppendFormat("ALTER TABLE {0} RENAME COLUMN {1} TO {2};", Escape(table.Name), Escape(oldColumn.Name), Escape(newColumn.Name));
			_sb.AppendLine();
		}

		private void RenameDefaultValueConstraint(Table oldTable, Column oldColumn, Table newTable, Column newColumn)
		{
			string oldDefaultValueName = GetUniqueNameWithMax63CharactersDefault(oldTable, oldColumn);
			string newDefaultValueName = GetUniqueNameWithMax63CharactersDefault(newTable, newColumn);

			// The statement names the new table because the table rename has already been written
			// above it.
			_sb.AppendFormat("ALTER TABLE {0} RENAME CONSTRAINT {1} TO {2};", Escape(newTable.Name), Escape(oldDefaultValueName), Escape(newDefaultValueName));
			_sb.AppendLine();
		}

		private void RenamePrimaryKey(Table oldTable, Table newTable)
		{
			// The key is dropped under its old PK_ name, found on the table's new name, and added
			// again, so the constraint name follows the table name.
			DeleteConstraint(newTable, "PK_" + oldTable.Name);
			CreateTablePrimaryKey(newTable);
		}

		#endregion

		#region Update methods

		private void DeletePrimaryKeys(IEnumerable<TableDiff> tableDiffs)
		{
			foreach (TableDiff tableDiff in tableDiffs)
			{
				switch (tableDiff.Action)
				{
					case DiffAction.Update:
						// A primary key whose single column was only renamed is kept: the column
						// rename carries the constraint along.
						if (tableDiff.ChangedPrimaryKey() && !CheckIfPrivateKeyColumnOnlyRenamed(tableDiff))
						{
							if (tableDiff.Source.PrimaryKeys.Count > 0)
							{
								// The name passes through DeleteConstraint's shortening, giving
								// the same result as GetUniqueNameWithMax63CharactersPrimary at
								// creation.
								DeleteConstraint(tableDiff.Source, "PK_" + tableDiff.Source.Name);
							}
						}
						break;
					case DiffAction.Delete:
						// Handled above
						break;
					case DiffAction.Create:
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		private void CreateAndUpdatePrimaryKeys(IEnumerable<TableDiff> tableDiffs)
		{
			foreach (TableDiff tableDiff in tableDiffs)
			{
				switch (tableDiff.Action)
				{
					case DiffAction.Update:
						// Runs after CreateAndUpdateTables, so new or renamed key columns already
						// exist when the constraint is added.
						if (tableDiff.ChangedPrimaryKey() && !CheckIfPrivateKeyColumnOnlyRenamed(tableDiff) && tableDiff.Target.PrimaryKeys.Count > 0)
						{
							CreateTablePrimaryKey(tableDiff.Target);
						}
						break;
					case DiffAction.Delete:
						// Handled above
						break;
					case DiffAction.Create:
						// Handled in CreateAndUpdateTables
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		private void DeleteConstraint(Table table, string constraintName)
		{
			string name = GetUniqueNameWithMax63Characters(constraintName);
			_sb.AppendFormat("ALTER TABLE {0} DROP CONSTRAINT {1};", Escape(table.Name), Escape(name));
			_sb.AppendLine();
		}

		private void CreateIndexes(IEnumerable<TableDiff> tableDiffs)
		{
			// Only updated tables are visited here; created tables get their indexes from
			// CreateTableExceptForeignKey. An index diff with any action other than Create or
			// Delete throws.
			IEnumerable<TableDiff> updateTableDiffs = tableDiffs.Where(a => a.Action == DiffAction.Update);
			foreach (TableDiff tableDiff in updateTableDiffs)
			{
				foreach (IndexDiff indexDiff in tableDiff.ChangedIndex)
				{
					switch (indexDiff.Action)
					{
						case DiffAction.Create:
							CreateIndex(tableDiff.Target, indexDiff.Target);
							break;
						case DiffAction.Delete:
							// Handled above
							break;
						default:
							throw new ArgumentOutOfRangeException();
					}
				}
			}
		}

		private void CreateAndUpdateTables(IEnumerable<TableDiff> tableDiffs)
		{
			foreach (TableDiff tableDiff in tableDiffs)
			{
				switch (tableDiff.Action)
				{
					case DiffAction.Create:
						// A created table gets columns, primary key and indexes here; its foreign
						// keys wait for CreateForeignKeys.
						CreateTableExceptForeignKey(tableDiff.Target);
						break;
					case DiffAction.Update:
						UpdateTable(tableDiff);
						break;
					case DiffAction.Delete:
						// Handled above
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		/// <summary>
		/// Column diffs are applied in list order, each against the Target table, whose name is
		/// already current after RenameTables.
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

		private void DeleteColumn(Table table, Column column)
		{
			_sb.AppendFormat("ALTER TABLE {0} DROP COLUMN {1};", Escape(table.Name), Escape(column.Name));
			_sb.AppendLine();
		}

		private void UpdateColumnProperties(Table table, ColumnDiff columnDiff)
		{
			// The rename is written first, so the later ALTER COLUMN statements, which use the
			// Target column name, find the column.
			if (columnDiff.HasChangedName())
			{
				RenameColumn(table, columnDiff.Source, columnDiff.Target);
				if (columnDiff.Source.DefaultValue != null)
				{
					RenameDefaultValueConstraint(table, columnDiff.Source, table, columnDiff.Target);
				}
			}

			if (columnDiff.ChangedColumnType() || columnDiff.ChangedLength() || columnDiff.ChangedNullable())
			{
				// Moving a column from plain to auto-increment throws instead of writing a
				// statement. Other type, length or nullability changes go to AlterColumn.
				if (columnDiff.Target.IsAutoIncrement && !columnDiff.Source.IsAutoIncrement)
				{	
					throw new Exception("Changing a column to autoincrement is not supported.");
				}
				AlterColumn(table, columnDiff);
			}

			// The old default was already dropped in DeleteDefaultValues.
			if (columnDiff.ChangedDefaultValue())
			{
				// A default that was removed needs nothing more, because DeleteDefaultValues
				// already dropped it.
				if (columnDiff.Target.DefaultValue != null)
				{
					CreateDefaultValue(table, columnDiff.Target);
				}
			}
		}

		private void CreateColumn(Table table, Column column)
		{
			_sb.AppendFormat("ALTER TABLE {0} ADD ", Escape(table.Name));
			CreateTableColumn(table, column);
			_sb.AppendLine(";");
		}

		/// <summary>
		/// Alter the column type, length and if it nullable.
		/// </summary>
		private void AlterColumn(Table table, ColumnDiff columnDiff)
		{
			Column column = columnDiff.Target;
			string columnType = GetColumnType(column);
			// Type and nullability are separate statements: the TYPE line is written only for a
			// type or length change, and the NULL line only for a nullability change.
			if (columnDiff.ChangedColumnType() || columnDiff.ChangedLength())
			{
				_sb.AppendFormat("ALTER TABLE {0} ALTER COLUMN {1} TYPE {2};", Escape(table.Name), Escape(column.Name), columnType);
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
							// Each foreign key diff that carries a Target is written as a new
							// constraint. Drops were written earlier by DeleteForeignKeys.
							if (foreignKeyDiff.Target != null)
							{
								CreateForeignKey(tableDiff.Target, foreignKeyDiff.Target);
							}
						}
						break;
					case DiffAction.Delete:
						// Handled above
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		#endregion

		#region Help methods

		/// <summary>
		/// Makes a name that has less then 64 characters, since this is the limit in Postgresql.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		private static string GetUniqueNameWithMax63Characters(string name)
		{
			// Names of 62 characters or fewer come back unchanged. Longer ones keep their first 49
			// characters, add "_" and 13 Base64 characters of an MD5 hash of the full name, for
			// exactly 63. A 70-character name thus becomes 49 + 1 + 13 characters, and two long
			// names that share their first 49 characters still differ through the hash.
			if (name.Length > 62)
			{
				byte[] bytes = new MD5CryptoServiceProvider().ComputeHash(Encoding.ASCII.GetBytes(name));
				name = name.Substring(0, 49) + "_" + Convert.ToBase64String(bytes).Substring(0, 13);  // 49 + 1 + 13 = 63
				// Base64 can produce '+' and '/'; these are swapped for letters across the whole
				// shortened name.
				name = name.Replace('+', 'p');
				name = name.Replace('/', 'b');
			}
			return name;
		}

		private static string GetUniqueNameWithMax63CharactersPrimary(Table table)
		{
			return GetUniqueNameWithMax63Characters("PK_" + table.Name);
		}

		private static string GetUniqueNameWithMax63CharactersForeignKey(ForeignKey foreignKey)
		{
			return GetUniqueNameWithMax63Characters(foreignKey.Name);
		}

		private static string GetUniqueNameWithMax63CharactersIndex(Index index)
		{
			return GetUniqueNameWithMax63Characters(index.Name);
		}

		private static string GetUniqueNameWithMax63CharactersDefault(Table table, Column column)
		{
			return GetUniqueNameWithMax63Characters(string.Format("DF_{0}_{1}", table.Name, column.Name));
		}

		/// <summary>
		/// Escapes a text with double citation char
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		private static string Escape(string text)
		{
			// Wraps the text in double quotes as a PostgreSQL identifier. The text is used as
			// given, and inner double quotes are not doubled.
			return string.Format("\"{0}\"", text);
		}

		/// <summary>
		/// Escapes data giving it a single citation and escaping the single citation inside the data. 
		/// </summary>
		/// <param name="text">The data</param>
		private static string EscapeData(string text)
		{
			// Wraps the text in single quotes and doubles inner ones: v'1 becomes 'v''1'.
			return string.Format("'{0}'", text.Replace("'", "''"));
		}

		#endregion

		private void CreateScriptEndBlock()
		{
			// Write the version to the version table
			if (string.IsNullOrEmpty(VersionTable) || string.IsNullOrEmpty(VersionColumn) || string.IsNullOrEmpty(VersionValue))
			{
				return;
			}
			_sb.AppendLine();
			_sb.AppendLine();
			if (_isCreating)
			{
				_sb.AppendFormat("INSERT INTO {0}({1}) VALUES({2});", Escape(VersionTable), Escape(VersionColumn), EscapeData(VersionValue));
				
			}
			else
			{
				// A change script updates the version column in every row of the version table,
				// since no WHERE clause is written.
				_sb.AppendFormat("UPDATE {0} SET {1}={2};", Escape(VersionTable), Escape(VersionColumn), EscapeData(VersionValue));
			}
			_sb.AppendLine();
		}

		/// <summary>
		/// A simple rename of a primary key column needs a special treatment.
		/// </summary>
		private bool CheckIfPrivateKeyColumnOnlyRenamed(TableDiff tableDiff)
		{
			// True only when both sides have exactly one key column and the changed column that
			// held the old key name now carries the new key name, e.g. Id renamed to ItemId with
			// the key moving from Id to ItemId. If the old key column is not among the changed
			// columns, the result is false.
			if (tableDiff.Source.PrimaryKeys.Count != 1 || tableDiff.Target.PrimaryKeys.Count != 1)
			{
				return false;
			}
			string pkSource = tableDiff.Source.PrimaryKeys[0];
			foreach (ColumnDiff columnDiff in tableDiff.ChangedColumns)
			{
				if (columnDiff.Source != null && columnDiff.Source.Name == pkSource)
				{
					return columnDiff.Target != null && columnDiff.Target.Name == tableDiff.Target.PrimaryKeys[0];
				}
			}
			return false;
		}
	}
}
