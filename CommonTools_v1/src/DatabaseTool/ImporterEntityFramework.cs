/*
 * Parses a SQL schema script into a Database model. ReadEntityFrameworkSql drops carriage returns,
 * collapses repeated spaces and splits the text into statements at each semicolon followed by a
 * newline. It then routes each statement: a create table is parsed entry by entry through a
 * per-table Container, while alter table foreign keys and create index statements are attached to
 * tables already in the model. Because those attach by name lookup, a table must be created before
 * any statement that refers to it, or the import throws. Over-long table and column names add a
 * line to Warnings instead of failing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool {
    /// <summary>
    /// Imports an Entity Framework SQL
    /// </summary>
    public class ImporterEntityFramework {
        /// <summary>
        /// Gets one line for each table or column name over 30 characters. Nothing here clears it,
        /// so reusing one importer for several scripts makes Warnings return the lines from all of
        /// them.
        /// </summary>
        private readonly StringBuilder _warnings = new StringBuilder();
        public string Warnings { get { return _warnings.ToString(); } }

        /// <summary>
        /// These are compiled once and shared by all instances. The patterns are constants, so
        /// declaring them below these fields does not affect initialization. Of these four
        /// patterns, only the foreign key one is case-sensitive, so its keywords (alter table, add
        /// constraint, foreign key, references, on delete) must be written in lower case.
        /// </summary>
        private static readonly Regex regexDetectCreateIndex = new Regex(strDetectCreateIndex, RegexOptions.Compiled | RegexOptions.IgnoreCase);
        private static readonly Regex regexReadTableLineColumn = new Regex(strReadTableLineColumn, RegexOptions.Compiled | RegexOptions.IgnoreCase);
        private static readonly Regex regexReadTableLineForeignKey = new Regex(strReadTableLineForeignKey, RegexOptions.Compiled);
        private static readonly Regex regexReadCreateIndex = new Regex(strReadCreateIndex, RegexOptions.Compiled | RegexOptions.IgnoreCase);

        private const string strDetectCreateIndex = @" *create *(?<unique>unique)? *index";
        /// <summary>
        /// Matches one whole column definition: a name, a type, an optional (parameter) or the word
        /// PRECISION, and a required NULL or NOT NULL. These can be followed by an optional
        /// IDENTITY, a default of a quoted literal or newid(), and UNIQUE. For example, Name
        /// nvarchar(50) NOT NULL UNIQUE yields name Name, datatype nvarchar, datatypeparam 50,
        /// nullable NOT NULL and a successful unique group.
        /// </summary>
        private const string strReadTableLineColumn = @"^ *\[?(?<name>[a-zA-Z0-9_]+)\]? \[?(?<datatype>[^\( ]+)\]?(\((?<datatypeparam>[^)]+)\)| PRECISION)? *(?<nullable>NOT NULL|NULL) *(?<identity>IDENTITY)? *(default ((?<defaultvalue>'[^']+')|(?<defaultvalue>newid\(\))))? *(?<unique>UNIQUE)? *$";
        /// <summary>
        /// Matches a statement such as alter table [dbo].[Child] add constraint [FK_X] foreign key
        /// ([ParentId]) references [dbo].[Parent] ([Id]) on delete cascade. It captures the child
        /// table, the constraint name, the local and referenced column lists, and the delete and
        /// update actions. The referenced column list and both actions may be omitted.
        /// </summary>
        private const string strReadTableLineForeignKey = @" *alter table (\[dbo\]\.)?\[?(?<name>[a-zA-Z0-9_]+)\]? add constraint \[?(?<fkname>[a-zA-Z0-9_]+)\]? foreign key \((?<localcol>[^)]+)\) references (\[dbo\]\.)?\[?(?<reftable>[a-zA-Z0-9_]+)\]? *(\((?<refcol>[^)]+)\))? *(on delete (?<delete>cascade|no action|restrict|set null))? *(on update (?<update>cascade|no action|restrict|set null))?;? *$";
        /// <summary>
        /// Matches create [unique] index name on table (columns), where the table is a bare or
        /// bracketed name with no schema prefix. ReadCreateIndex splits the captured column list
        /// and checks each entry again.
        /// </summary>
        private const string strReadCreateIndex = @" *create *(?<unique>unique)? *index (\[dbo\]\.)?\[?(?<index_name>[a-zA-Z0-9_]+)\]? on \[?(?<table_name>[a-zA-Z0-9_]+)\]? *\((?<columns>[^)]+)\);? *$";

        /// <summary>
        /// Reads the whole file into memory and decodes it as UTF-8 before handing the text to the
        /// string overload.
        /// </summary>
        public Database ReadEntityFrameworkSql(FileInfo sqlFile) {
            byte[] bytes;
            using (var stream = sqlFile.OpenRead()) {
                bytes = StreamHelper.ReadAll(stream);
            }
            return ReadEntityFrameworkSql(Encoding.UTF8.GetString(bytes));
        }

        /// <summary>
        /// Builds a new Database on each call. Any parse error is thrown out of this method, so no
        /// partial model is returned.
        /// </summary>
        public Database ReadEntityFrameworkSql(String sql) {
            Database database = new Database();
            sql = CleanupSQL(sql);
            // Statements must end with a semicolon directly followed by a newline. Carriage
            // returns are already gone, so Windows line endings split here too. A semicolon at the
            // very end of the script stays on the last statement, and each reader below accepts
            // it.
            String[] lines = Regex.Split(sql, @";\n");
            // The keyword tests are case-sensitive, so upper-case CREATE TABLE or ALTER TABLE
            // falls through to the index check. Any statement that fits none of the three branches
            // is skipped without a warning.
            foreach (String line in lines) {
                // add new table
                if (line.Trim().StartsWith("create table")) {
                    Table table = ReadTable(line.Trim());
                    database.Tables.Add(table);
                }
                // alter table
                else if (line.Trim().StartsWith("alter table")) {
                    ReadTableLineForeignKey(database, line.Trim());
                }
                // create index   or    create unique index
                else {
                    // The detection pattern is not anchored, so any statement containing create
                    // index or create unique index, in any case, goes to ReadCreateIndex, which
                    // then enforces the full syntax.
                    var match = regexDetectCreateIndex.Match(line);
                    if (match.Success) {
                        ReadCreateIndex(database, line.Trim());
                    }
                }
            }
            return database;
        }

        /// <summary>
        /// Builds one Table from a create table statement. The Container holds three things: the
        /// statement as written, for error messages; a working copy that is cut down to the column
        /// list; and the entry currently being parsed.
        /// </summary>
        private Table ReadTable(String in_contents) {
            // container class to avoid passing a lot of parameters
            var c = new Container();
            c.Table = new ModelGeneric.Table();
            c.ReadableTableSql = in_contents;
            // Newlines are dropped and spaces collapsed so that the name pattern and the comma
            // split see the whole definition on a single line.
            c.CurrentTableSql = in_contents.Replace("\n", "");
            c.CurrentTableSql = CleanupSQL(c.CurrentTableSql);

            // Read table name
            SetTableNameAndStripTableEnvelope(c);

            // Read contents
            IEnumerable<string> lines = SplitCreateStatementIntoLines(c.CurrentTableSql);
            foreach (var line in lines) {
                // Understand table configuration
                c.CurrentLineSql = line;
                ReadTableLine(c);
            }
            return c.Table;
        }

        private static String CleanupSQL(String sql) {
            sql = sql.Replace("\r", "");
            // Each pass halves runs of spaces until the length stops changing. For example, four
            // spaces become two, then one, and a third pass changes nothing and ends the loop.
            // Tabs are left as they are.
            while (sql.Length != (sql = sql.Replace("  ", " ")).Length) { } // remove multiple whitespace
            return sql;
        }

        private void SetTableNameAndStripTableEnvelope(Container c) {
            int match_length;

            // read the table name and strip until the start of the columns list
            c.Table.Name = ReadTableName(c, out match_length);
            // This only warns; the import continues with the long name.
            if (c.Table.Name.Length > 30) {
                _warnings.AppendFormat("Table name of longer length than 30 characters is not supported in Oracle: {0}", c.Table.Name);
                _warnings.AppendLine();
            }

            // strip the last paranthesis
            c.CurrentTableSql = c.CurrentTableSql.Substring(match_length);
            // The cut above works because the name match starts at index 0, so its length is the
            // offset of the first column. Together the two cuts leave only the column list. For
            // example, create table [dbo].[Person] (Id int NOT NULL, primary key (Id)); becomes Id
            // int NOT NULL, primary key (Id), dropping the closing parenthesis and anything after
            // it, such as a trailing semicolon.
            c.CurrentTableSql = c.CurrentTableSql.Substring(0, c.CurrentTableSql.LastIndexOf(')'));
        }

        private static string ReadTableName(Container c, out Int32 match_length) {
            // This match is case-sensitive, so the keywords must be lower case. An optional [dbo].
            // prefix is accepted, and a space must separate the name from the opening parenthesis.
            // If no name is found, it throws with the original statement text.
            Match m = Regex.Match(c.CurrentTableSql, @"create table (\[dbo\]\.)?\[?(?<name>[a-zA-Z0-9_]+)\]? \(");
            if (!m.Success || string.IsNullOrEmpty(m.Groups["name"].ToString())) {
                throw new Exception("ReadTable, could not retrieve table name: " + c.ReadableTableSql);
            }
            string name = m.Groups["name"].ToString();
            match_length = m.Groups[0].ToString().Length;
            return name;
        }

        /// <summary>
        /// Splits the column list at commas, then rejoins pieces that were torn apart by commas
        /// inside parentheses.
        /// </summary>
        private static IEnumerable<String> SplitCreateStatementIntoLines(String contents) {
            // split by comma, assume newline before it
            List<string> lines = contents.Split(',').ToList();

            // for all lines that contains a ending paranthesis and not starting paranthesis,
            // append one to the line above
            for (int i = lines.Count - 1; i >= 0; i--) {
                // The loop walks backwards so that fragments chain. For example, primary key (A,
                // B, C) splits into primary key (A, then B, then C). C) is appended to B, which
                // then holds a closing parenthesis without an opening one, so it is appended in
                // turn, restoring one entry. Likewise decimal(18 and 2) NOT NULL rejoin into
                // decimal(18,2) NOT NULL.
                if (lines[i].Contains(")") && !lines[i].Contains("(")) {
                    lines[i - 1] = lines[i - 1] + "," + lines[i];
                    lines.RemoveAt(i);
                }
            }
            return lines;
        }

        /// <summary>
        /// Each entry must be either a column definition or a primary key clause. Anything else,
        /// such as a named constraint, aborts the whole import with the table text in the message.
        /// </summary>
        private void ReadTableLine(Container c) {
            if (ReadTableLineColumn(c) || ReadTableLinePrimaryKey(c)) {
                return;
            }
            throw new Exception("Could not parse line: " + c.CurrentLineSql + " table: " + c.ReadableTableSql);
        }

        /// <summary>
        /// On a match, adds a Column to the table before its type is checked and maps the SQL type
        /// to a ColumnType. It then sets nullability, identity and default, and adds a unique index
        /// when UNIQUE is present. It returns false, leaving the table untouched, when the entry is
        /// not a column definition.
        /// </summary>
        private bool ReadTableLineColumn(Container c) {
            Match m = regexReadTableLineColumn.Match(c.CurrentLineSql);
            if (m.Success) {
                ModelGeneric.Column column = new ModelGeneric.Column(c.Table);
                c.Table.Columns.Add(column);
                column.Name = m.Groups["name"].ToString().Replace("[", "").Replace("]", "");
                if (column.Name.Length > 30) {
                    _warnings.AppendFormat("Column name of longer length than 30 characters is not supported in Oracle: {0}.{1}", c.Table.Name, column.Name);
                    _warnings.AppendLine();
                }

                string datatype = m.Groups["datatype"].ToString().Replace("[", "").Replace("]", "").ToUpper();
                // The raw parameter text is kept for every type. For example, decimal(18,2) leaves
                // Parameter as 18,2, and Length is not assigned for it here.
                column.Parameter = m.Groups["datatypeparam"].ToString().Replace("[", "").Replace("]", "").Trim();

                switch (datatype.ToUpper()) {
                    case "UNIQUEIDENTIFIER":
                        column.ColumnType = ColumnType.GUID;
                        break;
                    case "BIT":
                        column.ColumnType = ColumnType.INT1;
                        break;
                    case "TINYINT":
                        // tinyint(1) is treated as a boolean, like bit. A bare tinyint becomes
                        // INT8, and any other width, such as tinyint(3), throws.
                        switch (column.Parameter) {
                            case "":
                                column.ColumnType = ColumnType.INT8;
                                break;
                            case "1":
                                column.ColumnType = ColumnType.INT1; // convert tinyint(1) to bit
                                break;
                            default:
                                throw new Exception("Unsupported data type " + datatype + " in line: " + c.CurrentLineSql + " in table: " + c.ReadableTableSql);
                        }
                        break;
                    case "SMALLINT":
                        column.ColumnType = ColumnType.INT16;
                        break;
                    case "INT":
                        column.ColumnType = ColumnType.INT32;
                        break;
                    case "BIGINT":
                        column.ColumnType = ColumnType.INT64;
                        break;
                    case "VARCHAR":
                    case "NVARCHAR":
                        column.ColumnType = ColumnType.TEXT;

                        // handle string lengths
                        var param = "";
                        // The type was uppercased, but the parameter was not, so it is uppercased
                        // here to accept both max and MAX.
                        if (!string.IsNullOrEmpty(column.Parameter)) {
                            param = column.Parameter.ToUpper();
                        }

                        switch (param) {
                            case "MAX":
                            case "":
                                break; // use maximum value
                            default:
                                // handle all other sizes
                                int int_param;
                                bool success = Int32.TryParse(column.Parameter, out int_param);
                                if (!success) throw new Exception("Unsupported data type " + datatype + " in line: " + c.CurrentLineSql + " in table: " + c.ReadableTableSql);
                                column.Length = int_param;

                                // A length of exactly 36 is read as a GUID stored as text. So
                                // nvarchar(36) becomes GUID with Length reset to 0, while
                                // nvarchar(50) stays TEXT with Length 50.
                                if (int_param == 36) {
                                    column.ColumnType = ColumnType.GUID;
                                    column.Length = 0;
                                }
                                break;
                        }
                        break;
                    case "BLOB":
                    case "VARBINARY":
                        // The length rules are the same as for text columns, but there is no
                        // 36-character GUID case. A non-numeric length such as varbinary(abc)
                        // throws.
                        column.ColumnType = ColumnType.BINARY;

                        // handle string lengths
                        switch (column.Parameter.ToUpper()) {
                            case "MAX":
                            case "":
                                break; // use maximum
                            default:
                                // handle all other lengths
                                int int_param;
                                bool success = Int32.TryParse(column.Parameter, out int_param);
                                if (!success) throw new Exception("Unsupported data type " + datatype + " in line: " + c.CurrentLineSql + " in table: " + c.ReadableTableSql);
                                column.Length = int_param;
                                break;
                        }
                        break;
                    case "DATETIME":
                        column.ColumnType = ColumnType.DATETIME;
                        break;
                    case "TIMESTAMP":
                        column.ColumnType = ColumnType.TIMESTAMP;
                        break;
                    case "ROWVERSION":
                        column.ColumnType = ColumnType.ROWVERSION;
                        break;
                    case "DOUBLE":
                        column.ColumnType = ColumnType.DOUBLE;
                        break;
                    case "DECIMAL":
                        column.ColumnType = ColumnType.DECIMAL;
                        break;
                    case "FLOAT":
                        column.ColumnType = ColumnType.FLOAT;
                        break;
                    default:
                        throw new Exception("Unsupported data type " + m.Groups["datatype"] + " in line: " + c.CurrentLineSql + " in table: " + c.ReadableTableSql);
                }

                // does the column allow NULL values
                if (m.Groups["nullable"].ToString().ToUpper() == "NULL") {
                    // Only the exact token NULL sets the flag; NOT NULL leaves IsNullable
                    // unchanged.
                    column.IsNullable = true;
                }

                // is the column an identity column
                if (m.Groups["identity"].ToString().ToUpper() == "IDENTITY") {
                    column.IsAutoIncrement = true;
                }

                // are there to configure a default value
                if (m.Groups["defaultvalue"].Success) {
                    // A quoted literal is unwrapped, then quoted again with any inner apostrophes
                    // doubled, so default 'abc' is stored as 'abc'. default newid() is stored as
                    // written.
                    String defaultValue = m.Groups["defaultvalue"].ToString().Trim();
                    if (defaultValue.StartsWith("'")) {
                        // remove apostrophes from ends of string
                        defaultValue = defaultValue.Substring(1);
                        if (defaultValue.Length >= 1) {
                            defaultValue = defaultValue.Substring(0, (defaultValue.Length - 1));
                        }

                        // add double apostrophes to string
                        defaultValue = defaultValue.Replace("'", "''");
                        defaultValue = "'" + defaultValue + "'";
                    }
                    column.DefaultValue = defaultValue;
                }

                // An inline UNIQUE becomes a one-column unique index named UQ_<table>_<column>,
                // for example UQ_Person_Email.
                if (m.Groups["unique"].Success) {
                    ModelGeneric.Index index = new ModelGeneric.Index(c.Table);
                    index.Name = "UQ_" + c.Table.Name + "_" + column.Name;
                    index.IsUnique = true;
                    IndexColumn indexcolumn = new IndexColumn();
                    indexcolumn.ColumnName = column.Name;
                    index.Columns.Add(indexcolumn);
                    c.Table.Indexes.Add(index);
                }
            }
            return m.Success;
        }

        /// <summary>
        /// Accepts only a lower-case primary key (...) clause. Each listed column has its brackets
        /// stripped and is added in order. An empty entry, as in primary key (A,), throws.
        /// </summary>
        private static bool ReadTableLinePrimaryKey(Container c) {
            Match m = Regex.Match(c.CurrentLineSql, @"^ *primary key \((?<keyname>[^)]+)\) *$");
            if (m.Success) {
                String[] keys = m.Groups["keyname"].ToString().Split(',');
                foreach (String key in keys) {
                    String primaryKey = key.Replace("[", "").Replace("]", "").Trim();
                    if (string.IsNullOrEmpty(primaryKey)) {
                        throw new Exception("Invalid PRIMARY KEY statement: " + c.ReadableTableSql);
                    }
                    c.Table.PrimaryKeys.Add(primaryKey);
                }
            }
            return m.Success;
        }

        /// <summary>
        /// Attaches one foreign key to a table parsed earlier. The statement is flattened like a
        /// create table and matched against the case-sensitive pattern. The child table is then
        /// looked up by exact, case-sensitive name, and a failed match or unknown table throws. The
        /// referenced table name is stored but not checked against the model.
        /// </summary>
        private static void ReadTableLineForeignKey(Database database, String sql) {
            sql = sql.Replace("\n", "");
            sql = CleanupSQL(sql);
            // read foreign key
            Match m = regexReadTableLineForeignKey.Match(sql);
            if (!m.Success) {
                throw new Exception("Invalid alter table statement: " + sql);
            }

            // locate the table
            String tableName = m.Groups["name"].ToString();
            ModelGeneric.Table table = database.Tables.Where(a => a.Name == tableName).FirstOrDefault();
            if (table == null) {
                throw new Exception("Invalid alter table statement: " + sql);
            }

            // add foreign key
            ModelGeneric.ForeignKey fk = new ModelGeneric.ForeignKey(table);

            // handle delete and update clauses
            table.ForeignKeys.Add(fk);
            fk.Name = m.Groups["fkname"].ToString().Replace("[", "").Replace("]", "");
            fk.ReferenceTable = m.Groups["reftable"].ToString().Replace("[", "").Replace("]", "");
            // An omitted on delete or on update clause gives empty text, which
            // ReadForeignKeyOption maps to NO_ACTION.
            fk.OnDelete = ReadForeignKeyOption(m.Groups["delete"].ToString());
            fk.OnUpdate = ReadForeignKeyOption(m.Groups["update"].ToString());


            // handle key columns
            string columns = m.Groups["localcol"].ToString().Replace("[", "").Replace("]", "");
            string parenttablecolumns = "";
            if (m.Groups["refcol"] != null &&  !string.IsNullOrEmpty(m.Groups["refcol"].ToString())) {
                parenttablecolumns = m.Groups["refcol"].ToString().Replace("[", "").Replace("]", "");
            } 

            String[] columns_array = columns.Split(',');
            String[] parenttablecolumns_array = parenttablecolumns.Split(',');
            // Splitting an empty string yields one empty entry, so a one-column key with no
            // referenced list passes with an empty reference column. For foreign key (A, B)
            // references Parent with no list, the counts are 2 and 1, so a two-slot null array is
            // used and both references become empty. By contrast, foreign key (A, B) references
            // Parent (X) throws.
            if (columns_array.Count() != parenttablecolumns_array.Count()) {
                if (parenttablecolumns == "") {
                    parenttablecolumns_array = new string[columns_array.Count()];
                } else {
                    throw new Exception("Invalid CONSTRAINT statement(1): " + sql + " table: " + sql);
                }
            } 

            for (int i = 0; i < columns_array.Count(); i++ ) {
                ForeignKeyReference fkr = new ForeignKeyReference();
                fk.KeyColumns.Add(fkr);
                fkr.LocalColumn = columns_array[i].Trim();
                // The fallback to an empty string covers the null-filled array created above.
                fkr.ReferenceColumn = (parenttablecolumns_array[i] ?? "").Trim();
            }            
        }

        /// <summary>
        /// Adds an index to a table created earlier, matching the statement case-insensitively. An
        /// unmatched statement or an unknown table throws. The index is added to the table only
        /// after every column entry has parsed.
        /// </summary>
        private static void ReadCreateIndex(Database database, String sql) {
            sql = sql.Replace("\n", "");
            sql = CleanupSQL(sql);

            // read index
            Match m = regexReadCreateIndex.Match(sql);
            if (!m.Success) {
                throw new Exception("Invalid create index statement: " + sql);
            }

            // locate the table
            String tableName = m.Groups["table_name"].ToString();
            ModelGeneric.Table table = database.Tables.Where(a => a.Name == tableName).FirstOrDefault();
            if (table == null) {
                throw new Exception("Invalid create index statement: " + sql);
            }

            // create index
            ModelGeneric.Index index = new ModelGeneric.Index(table);
            index.IsUnique = m.Groups["unique"].Success;
            index.Name = m.Groups["index_name"].ToString().Replace("[", "").Replace("]", "");
            var columns = m.Groups["columns"].ToString().Split(',');

            foreach (var column in columns) {
                // Each entry must be a bare or bracketed name with an optional asc or desc in any
                // case; expressions or other options throw. Without a direction, the column sorts
                // ascending.
                Match mcol = Regex.Match(column, @"^ *\[?(?<colname>[a-zA-Z0-9_]+)\]? *(?<colorder>asc|desc)? *$", RegexOptions.IgnoreCase);
                if (!mcol.Success) {
                    throw new Exception("Invalid INDEX statement(1): " + sql);
                }
                IndexColumn icol = new IndexColumn();
                index.Columns.Add(icol);
                icol.ColumnName = mcol.Groups["colname"].ToString();

                // default sorting method
                icol.Order = OrderType.ASCENDING;
                // is a sort order specified
                if (mcol.Groups["colorder"].Success) {
                    switch (mcol.Groups["colorder"].ToString().ToLower()) {
                        case "asc": icol.Order = OrderType.ASCENDING; break;
                        case "desc": icol.Order = OrderType.DESCENDING; break;
                    }
                }
            }
            table.Indexes.Add(index);
        }

        /// <summary>
        /// Maps a captured action to ForeignKeyOptions, ignoring case. Empty text means the clause
        /// was absent and yields NO_ACTION, and text outside the four listed actions throws.
        /// </summary>
        private static ForeignKeyOptions ReadForeignKeyOption(String text) {
            if (String.IsNullOrEmpty(text)) {
                return ForeignKeyOptions.NO_ACTION;
            }
            switch (text.ToUpper()) {
                case "CASCADE": return ForeignKeyOptions.CASCADE;
                case "NO ACTION": return ForeignKeyOptions.NO_ACTION;
                // RESTRICT blocks the delete as NO_ACTION does.
                case "RESTRICT":
                    return ForeignKeyOptions.NO_ACTION;
                case "SET NULL":
                    return ForeignKeyOptions.SET_NULL;
            }
            throw new Exception("Should not happen exception, unknown update action: " + text);
        }

        /// <summary>
        /// Holds the per-table parsing state shared by ReadTable and its helpers. CurrentTableSql
        /// shrinks from the full statement to the column list, and CurrentLineSql holds the entry
        /// being parsed. ReadableTableSql keeps the original text with newlines for error messages,
        /// and Table collects the result.
        /// </summary>
        private class Container { // container class to avoid passing too many parameters
            public String CurrentTableSql;
            public String CurrentLineSql;
            public String ReadableTableSql;
            public ModelGeneric.Table Table;
        }
    }
}
