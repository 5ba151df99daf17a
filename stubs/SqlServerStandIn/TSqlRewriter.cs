// Stands in for SQL Server: rewrites the T-SQL that the project, its scripts and LINQ to SQL send
// into PostgreSQL's dialect. The functions, views and operators the rewritten SQL calls (getdate,
// scope_identity, dateadd, sys.databases, sp_addlogin, ...) are in compat.sql beside this file.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    public sealed class RewriteResult
    {
        public string Sql { get; set; }

        /// <summary>The SQL drops a database: pooled connections to it must be let go first.</summary>
        public bool DropsDatabase { get; set; }
    }

    public static class TSqlRewriter
    {
        private enum Kind { Space, Comment, Text, Name, Word, Symbol }

        private sealed class Token
        {
            public Token(Kind kind, string text) { Kind = kind; Text = text; }
            public readonly Kind Kind;
            public readonly string Text;
            public bool Significant { get { return Kind != Kind.Space && Kind != Kind.Comment; } }
            public bool Is(string word) { return (Kind == Kind.Word || Kind == Kind.Symbol) && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
            public override string ToString() { return Text; }
        }

        private static readonly HashSet<string> StatementStarts = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "CREATE", "ALTER", "DROP", "INSERT", "UPDATE", "DELETE", "EXEC", "EXECUTE", "IF", "DECLARE", "GRANT", "REVOKE", "TRUNCATE", "SET", "PRINT" };

        private static readonly HashSet<string> NoSplitAfter = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "AS", "THEN", "ELSE", "BEGIN", "UNION", "ALL", "EXCEPT", "INTERSECT", ",", "(", ";", "=" };

        /// <summary>ON DELETE, FOR UPDATE, INSTEAD OF INSERT: these words go on the statement before.</summary>
        private static readonly HashSet<string> ActionAfter = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "ON", "OF", "FOR" };

        private static readonly Dictionary<string, string> Types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "nvarchar", "varchar" }, { "nchar", "char" }, { "ntext", "text" }, { "datetime", "timestamp" }, { "datetime2", "timestamp" },
            { "smalldatetime", "timestamp" }, { "bit", "boolean" }, { "tinyint", "smallint" }, { "varbinary", "bytea" }, { "binary", "bytea" },
            { "image", "bytea" }, { "rowversion", "bytea" }, { "uniqueidentifier", "uuid" }, { "money", "numeric" }, { "datetimeoffset", "timestamptz" },
        };

        private static readonly HashSet<string> TypeNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "bigint", "int", "smallint", "decimal", "numeric", "float", "real", "date", "time", "char", "varchar", "text", "xml" };

        private static readonly HashSet<string> SessionOptions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "NOCOUNT", "ANSI_NULLS", "QUOTED_IDENTIFIER", "ANSI_PADDING", "ANSI_WARNINGS", "ARITHABORT", "CONCAT_NULL_YIELDS_NULL", "XACT_ABORT", "NUMERIC_ROUNDABORT", "DATEFORMAT", "LANGUAGE" };

        /// <summary>Table hints and the storage options of keys and indexes: PostgreSQL has none of them.</summary>
        private static readonly HashSet<string> WithOptions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "NOLOCK", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "PAD_INDEX", "STATISTICS_NORECOMPUTE", "IGNORE_DUP_KEY", "ALLOW_ROW_LOCKS", "ALLOW_PAGE_LOCKS", "FILLFACTOR", "DATA_COMPRESSION" };

        private static readonly HashSet<string> DatabaseOptions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "READ_COMMITTED_SNAPSHOT", "ALLOW_SNAPSHOT_ISOLATION", "SINGLE_USER", "MULTI_USER", "RECOVERY" };

        public static RewriteResult Rewrite(string tsql)
        {
            var result = new RewriteResult();
            var tokens = MoveTopToLimit(RewriteExpressions(UnquoteTypes(SeparateStatements(Tokenize(tsql)))));
            var statements = new List<string>();
            foreach (var statement in Split(tokens, ";"))
            {
                var rewritten = RewriteStatement(statement, result);
                if (rewritten != null) statements.Add(Join(rewritten).Trim());
            }
            result.Sql = statements.Count == 0 ? "DO $$BEGIN END$$" : string.Join(";\n", statements);
            return result;
        }

        #region Tokens

        private static List<Token> Tokenize(string s)
        {
            var list = new List<Token>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                    list.Add(new Token(Kind.Space, s.Substring(start, i - start)));
                }
                else if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
                {
                    while (i < s.Length && s[i] != '\n') i++;
                    list.Add(new Token(Kind.Comment, s.Substring(start, i - start)));
                }
                else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
                {
                    int end = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? s.Length : end + 2;
                    list.Add(new Token(Kind.Comment, s.Substring(start, i - start)));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\''))
                {
                    if (c != '\'') { i++; start = i; }
                    i = EndOfQuoted(s, i, '\'');
                    list.Add(new Token(Kind.Text, s.Substring(start, i - start)));
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    i = EndOfQuoted(s, i, close);
                    var name = s.Substring(start + 1, i - start - 2).Replace(new string(close, 2), new string(close, 1));
                    list.Add(new Token(Kind.Name, "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\""));
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$')
                {
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    list.Add(new Token(Kind.Word, s.Substring(start, i - start)));
                }
                else
                {
                    i++;
                    list.Add(new Token(Kind.Symbol, c.ToString()));
                }
            }
            return list;
        }

        private static int EndOfQuoted(string s, int open, char close)
        {
            int i = open + 1;
            while (i < s.Length)
            {
                if (s[i] == close)
                {
                    if (i + 1 < s.Length && s[i + 1] == close) { i += 2; continue; }
                    return i + 1;
                }
                i++;
            }
            return s.Length;
        }

        private static string Join(IEnumerable<Token> tokens)
        {
            var sb = new StringBuilder();
            foreach (var t in tokens) sb.Append(t.Text);
            return sb.ToString();
        }

        private static int NextSignificant(List<Token> t, int i)
        {
            while (i < t.Count && !t[i].Significant) i++;
            return i;
        }

        private static int MatchingClose(List<Token> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")") && --depth == 0) return i;
            }
            return t.Count - 1;
        }

        /// <summary>Splits at the separator where it stands outside parentheses.</summary>
        private static List<List<Token>> Split(List<Token> t, string separator)
        {
            var parts = new List<List<Token>> { new List<Token>() };
            int depth = 0;
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Is("(") || t[i].Is("CASE") || IsBlockBegin(t, i)) depth++;
                else if (t[i].Is(")") || t[i].Is("END")) depth--;
                if (depth == 0 && t[i].Is(separator)) { parts.Add(new List<Token>()); continue; }
                parts[parts.Count - 1].Add(t[i]);
            }
            return parts;
        }

        /// <summary>BEGIN of a BEGIN ... END block, not of BEGIN TRAN.</summary>
        private static bool IsBlockBegin(List<Token> t, int i)
        {
            if (!t[i].Is("BEGIN")) return false;
            int next = NextSignificant(t, i + 1);
            return next >= t.Count || !(t[next].Is("TRAN") || t[next].Is("TRANSACTION"));
        }

        private static List<Token> Trim(List<Token> t)
        {
            int a = 0, b = t.Count;
            while (a < b && !t[a].Significant) a++;
            while (b > a && !t[b - 1].Significant) b--;
            return t.GetRange(a, b - a);
        }

        #endregion

        #region Passes

        /// <summary>
        /// T-SQL runs statements written one after the other without semicolons (and LINQ to SQL
        /// sends an INSERT and the SELECT of its identity so); PostgreSQL needs them. A semicolon goes
        /// before each statement that starts a line; a line holding only GO is one too.
        /// </summary>
        private static List<Token> SeparateStatements(List<Token> t)
        {
            var o = new List<Token>();
            int depth = 0;
            string first = null;
            bool sawValues = false, awaitingIfBody = false;
            var blocks = new Stack<bool>();
            Token previous = null;
            for (int i = 0; i < t.Count; i++)
            {
                var token = t[i];
                if (token.Is("(")) depth++;
                else if (token.Is(")")) depth--;
                if (depth == 0 && (token.Is("CASE") || IsBlockBegin(t, i)))
                {
                    // The statements of a BEGIN ... END block are separated inside it, and its END ends the last.
                    blocks.Push(token.Is("BEGIN"));
                    if (token.Is("BEGIN"))
                    {
                        o.Add(token);
                        previous = token;
                        first = null;
                        continue;
                    }
                }
                else if (depth == 0 && token.Is("END") && blocks.Count > 0 && blocks.Pop())
                {
                    if (!previous.Is(";") && !previous.Is("BEGIN")) o.Add(new Token(Kind.Symbol, ";"));
                    o.Add(token);
                    previous = token;
                    first = "END";
                    continue;
                }
                if (token.Significant && depth == 0 && token.Kind == Kind.Word)
                {
                    bool lineStart = i == 0 || (t[i - 1].Kind == Kind.Space && t[i - 1].Text.Contains("\n"));
                    // GO is not T-SQL: sqlcmd and Management Studio treat it as a batch separator,
                    // and SQL Server itself rejects it. Here a line holding only GO becomes a
                    // semicolon, so the batches before and after it run in one call.
                    if (token.Is("GO") && lineStart && (i + 1 == t.Count || t[i + 1].Text.Contains("\n")))
                    {
                        token = new Token(Kind.Symbol, ";");
                    }
                    else if (first == null)
                    {
                        first = token.Text.ToUpperInvariant();
                        awaitingIfBody = first == "IF";
                    }
                    else if (StatementStarts.Contains(token.Text) || token.Is("SELECT"))
                    {
                        bool split = lineStart && !NoSplitAfter.Contains(previous.Text) && !awaitingIfBody
                            && !(ActionAfter.Contains(previous.Text) && (token.Is("INSERT") || token.Is("UPDATE") || token.Is("DELETE")));
                        if (token.Is("SELECT")) split &= (first == "INSERT" && sawValues) || first == "SELECT" || first == "CREATE" || first == "ALTER" || first == "DROP" || first == "UPDATE" || first == "DELETE";
                        if (token.Is("SET")) split &= first != "UPDATE";
                        if (split)
                        {
                            o.Add(new Token(Kind.Symbol, ";"));
                            first = token.Text.ToUpperInvariant();
                            sawValues = false;
                            awaitingIfBody = first == "IF";
                        }
                        else if (awaitingIfBody && !token.Is("SELECT"))
                        {
                            awaitingIfBody = false;
                        }
                    }
                    if (token.Is("VALUES")) sawValues = true;
                }
                if (token.Is(";") && depth == 0) { first = null; sawValues = false; awaitingIfBody = false; }
                if (token.Significant) previous = token;
                o.Add(token);
            }
            return o;
        }

        /// <summary>[int] after a column's name (or AS) is the type int, as scripted by SQL Server's tools.</summary>
        private static List<Token> UnquoteTypes(List<Token> t)
        {
            Token previous = null;
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Kind == Kind.Name && previous != null && (previous.Kind == Kind.Name || previous.Is("AS")))
                {
                    var name = t[i].Text.Trim('"');
                    if (TypeNames.Contains(name) || Types.ContainsKey(name)) t[i] = new Token(Kind.Word, name);
                }
                if (t[i].Significant) previous = t[i];
            }
            return t;
        }

        /// <summary>Functions, conversions, identity columns and data types.</summary>
        private static List<Token> RewriteExpressions(List<Token> t)
        {
            var o = new List<Token>();
            for (int i = 0; i < t.Count; i++)
            {
                var token = t[i];
                if (token.Kind != Kind.Word)
                {
                    o.Add(token);
                    continue;
                }
                int next = NextSignificant(t, i + 1);
                bool call = next < t.Count && t[next].Is("(");
                string word = token.Text.ToUpperInvariant();
                if (word == "CONVERT" && call)
                {
                    // CONVERT(type, value[, style]) -> CAST(value AS type)
                    int close = MatchingClose(t, next);
                    var args = Split(t.GetRange(next + 1, close - next - 1), ",");
                    o.Add(new Token(Kind.Word, "CAST"));
                    o.Add(new Token(Kind.Symbol, "("));
                    // Only the value and the type are kept, so a third argument is dropped. SQL
                    // Server uses that style number to choose the text format of dates and numbers
                    // (CONVERT(varchar, d, 120)); here the cast takes PostgreSQL's default format.
                    o.AddRange(RewriteExpressions(Trim(args[1])));
                    o.Add(new Token(Kind.Word, " AS "));
                    o.AddRange(RewriteExpressions(Trim(args[0])));
                    o.Add(new Token(Kind.Symbol, ")"));
                    i = close;
                }
                else if (word == "ISNULL" && call)
                {
                    o.Add(new Token(Kind.Word, "COALESCE"));
                }
                else if ((word == "DATEADD" || word == "DATEDIFF" || word == "DATEPART") && call)
                {
                    // The date part is a bare word in T-SQL; the stand-in's functions take it as text.
                    int part = NextSignificant(t, next + 1);
                    o.Add(token);
                    o.AddRange(t.GetRange(i + 1, part - i - 1));
                    o.Add(new Token(Kind.Text, "'" + t[part].Text.ToLowerInvariant() + "'"));
                    i = part;
                }
                else if (word == "@@IDENTITY")
                {
                    // In SQL Server @@IDENTITY is the last identity made in any scope of the
                    // session, including by a trigger, while SCOPE_IDENTITY() is limited to the
                    // current scope. Here both give scope_identity().
                    o.Add(new Token(Kind.Word, "scope_identity()"));
                }
                else if (word == "IDENTITY")
                {
                    // The seed and increment of IDENTITY(seed, increment) are skipped along with
                    // its parentheses. SQL Server would start the column at the seed and step by
                    // the increment; here the identity takes PostgreSQL's defaults.
                    o.Add(new Token(Kind.Word, "GENERATED BY DEFAULT AS IDENTITY"));
                    if (call) i = MatchingClose(t, next);
                }
                else if (word == "CLUSTERED" || word == "NONCLUSTERED")
                {
                }
                else if ((word == "ON" || word == "TEXTIMAGE_ON") && next < t.Count && t[next].Text == "\"primary\"")
                {
                    i = next;
                }
                else if (word == "WITH" && call && WithOptions.Contains(t[NextSignificant(t, next + 1)].Text))
                {
                    i = MatchingClose(t, next);
                }
                else if ((word == "WITH" && next < t.Count && (t[next].Is("CHECK") || t[next].Is("NOCHECK"))) || word == "COLLATE")
                {
                    i = next;
                }
                else if ((word == "KEY" || word == "UNIQUE") && t[KeyColumns(t, next)].Is("("))
                {
                    // A key's columns take no ASC or DESC, and PostgreSQL has no clustered keys.
                    int open = KeyColumns(t, next);
                    int close = MatchingClose(t, open);
                    o.Add(token);
                    o.Add(new Token(Kind.Space, " "));
                    o.AddRange(RewriteExpressions(t.GetRange(open, close - open + 1).Where(x => !x.Is("ASC") && !x.Is("DESC")).ToList()));
                    i = close;
                }
                else if (Types.ContainsKey(word) && !call)
                {
                    o.Add(new Token(Kind.Word, Types[word]));
                }
                else if (Types.ContainsKey(word) || word == "VARCHAR")
                {
                    // A length of MAX is no length at all; bytea takes none.
                    string type = Types.ContainsKey(word) ? Types[word] : token.Text;
                    int close = MatchingClose(t, next);
                    o.Add(new Token(Kind.Word, type));
                    if (type == "bytea" || t[NextSignificant(t, next + 1)].Is("MAX")) i = close;
                }
                else
                {
                    o.Add(token);
                }
            }
            return o;
        }

        private static int KeyColumns(List<Token> t, int next)
        {
            while (next < t.Count - 1 && (t[next].Is("CLUSTERED") || t[next].Is("NONCLUSTERED"))) next = NextSignificant(t, next + 1);
            return Math.Min(next, t.Count - 1);
        }

        /// <summary>SELECT TOP (n) ... becomes SELECT ... LIMIT n, at the end of its own query.</summary>
        private static List<Token> MoveTopToLimit(List<Token> t)
        {
            var o = new List<Token>();
            var pending = new Stack<KeyValuePair<int, string>>();
            int depth = 0;
            Token previous = null;
            for (int i = 0; i < t.Count; i++)
            {
                var token = t[i];
                while (pending.Count > 0 && pending.Peek().Key == depth && (token.Is(")") || (token.Is(";") && depth == 0)))
                {
                    o.Add(new Token(Kind.Word, " LIMIT " + pending.Pop().Value));
                }
                if (token.Is("(")) depth++;
                else if (token.Is(")")) depth--;
                if (token.Is("TOP") && previous != null && (previous.Is("SELECT") || previous.Is("DISTINCT")))
                {
                    int count = NextSignificant(t, i + 1);
                    int end = t[count].Is("(") ? MatchingClose(t, count) : count;
                    pending.Push(new KeyValuePair<int, string>(depth, Join(t.GetRange(count, end - count + 1))));
                    i = end;
                    continue;
                }
                if (token.Significant) previous = token;
                o.Add(token);
            }
            while (pending.Count > 0) o.Add(new Token(Kind.Word, " LIMIT " + pending.Pop().Value));
            return o;
        }

        #endregion

        #region Statements

        private static List<Token> Words(string sql)
        {
            return Tokenize(sql);
        }

        private static List<Token> RewriteStatement(List<Token> statement, RewriteResult result)
        {
            var t = Trim(statement);
            var sig = t.Where(x => x.Significant).ToList();
            if (sig.Count == 0) return null;
            string first = sig[0].Text.ToUpperInvariant();
            string second = sig.Count > 1 ? sig[1].Text.ToUpperInvariant() : "";
            // SQL Server sends the PRINT text to the client as a message; here the statement is
            // dropped and nothing is sent.
            if (first == "PRINT") return null;
            // These session options change nothing here. SQL Server applies them to the session:
            // for example, NOCOUNT ON stops row-count messages, and XACT_ABORT ON rolls back the
            // whole transaction on a run-time error.
            if (first == "SET" && SessionOptions.Contains(second)) return null;
            if (first == "SET" && second == "IDENTITY_INSERT")
            {
                // Rows keep their own identity values; the sequence must then go on after them.
                var table = sig[sig.Count - 2].Text.Trim('"').ToLowerInvariant();
                // ON gives no statement, because identity columns here are GENERATED BY DEFAULT
                // and accept explicit values at any time. SQL Server rejects an explicit identity
                // value unless IDENTITY_INSERT is ON for that table.
                return sig[sig.Count - 1].Is("OFF") ? Words("SELECT identity_insert_off('" + table.Replace("'", "''") + "')") : null;
            }
            if (first == "ALTER" && second == "DATABASE" && sig.Any(x => DatabaseOptions.Contains(x.Text)))
            {
                // PostgreSQL's read committed already reads a snapshot, and drops its users itself.
                return null;
            }
            if (first == "DROP" && second == "DATABASE")
            {
                result.DropsDatabase = true;
                // SQL Server's DROP DATABASE fails while other connections use the database. WITH
                // (FORCE) makes PostgreSQL end those connections and drop it anyway.
                t.AddRange(Words(" WITH (FORCE)"));
                return t;
            }
            if (first == "ALTER" && second == "TABLE") return RewriteAlterTable(t, sig);
            if (first == "EXEC" || first == "EXECUTE") return RewriteExec(sig);
            if (first == "IF") return RewriteIf(t, result);
            return t;
        }

        /// <summary>
        /// ALTER TABLE t ADD CONSTRAINT c DEFAULT v FOR col, ALTER TABLE t ALTER COLUMN col type
        /// [NOT] NULL and ALTER TABLE t CHECK CONSTRAINT c in PostgreSQL's words.
        /// </summary>
        private static List<Token> RewriteAlterTable(List<Token> t, List<Token> sig)
        {
            int table = 2;
            while (table + 2 < sig.Count && sig[table + 1].Is(".")) table += 2;
            if (table + 1 >= sig.Count) return t;
            var head = Words("ALTER TABLE " + string.Join(".", sig.GetRange(2, table - 1).Where(x => !x.Is(".")).Select(x => x.Text)) + " ");
            var rest = sig.GetRange(table + 1, sig.Count - table - 1);
            // SQL Server enables or disables the named constraint for later rows. Here the
            // statement is dropped, so a constraint stays as it was.
            if (rest[0].Is("CHECK") || rest[0].Is("NOCHECK")) return null;
            int defaultAt = rest.FindIndex(x => x.Is("DEFAULT"));
            int forAt = rest.FindLastIndex(x => x.Is("FOR"));
            if (rest[0].Is("ADD") && rest.Count > 3 && rest[1].Is("CONSTRAINT") && defaultAt == 3 && forAt > defaultAt)
            {
                head.AddRange(Words("ALTER COLUMN " + rest[forAt + 1].Text + " SET DEFAULT "));
                head.AddRange(Spaced(rest.GetRange(defaultAt + 1, forAt - defaultAt - 1)));
                return head;
            }
            if (rest.Count > 3 && rest[0].Is("ALTER") && rest[1].Is("COLUMN"))
            {
                var column = rest[2].Text;
                var type = rest.GetRange(3, rest.Count - 3);
                string nullable = null;
                if (type[type.Count - 1].Is("NULL"))
                {
                    bool not = type.Count > 1 && type[type.Count - 2].Is("NOT");
                    nullable = not ? " SET NOT NULL" : " DROP NOT NULL";
                    type = type.GetRange(0, type.Count - (not ? 2 : 1));
                }
                head.AddRange(Words("ALTER COLUMN " + column + " TYPE "));
                head.AddRange(Spaced(type));
                if (nullable != null) head.AddRange(Words(", ALTER COLUMN " + column + nullable));
                return head;
            }
            return t;
        }

        private static List<Token> Spaced(List<Token> sig)
        {
            var o = new List<Token>();
            foreach (var token in sig)
            {
                if (o.Count > 0 && token.Kind == Kind.Word && o[o.Count - 1].Kind == Kind.Word) o.Add(new Token(Kind.Space, " "));
                o.Add(token);
            }
            return o;
        }

        /// <summary>EXEC proc @name = value, ... -> SELECT proc(name => value, ...)</summary>
        private static List<Token> RewriteExec(List<Token> sig)
        {
            int nameEnd = 1;
            while (nameEnd + 1 < sig.Count && sig[nameEnd + 1].Is(".")) nameEnd += 2;
            var o = Words("SELECT " + sig[nameEnd].Text.Trim('"').ToLowerInvariant() + "(");
            var args = Split(sig.GetRange(nameEnd + 1, sig.Count - nameEnd - 1), ",");
            for (int a = 0; a < args.Count; a++)
            {
                var arg = args[a];
                if (arg.Count == 0) continue;
                if (a > 0) o.AddRange(Words(", "));
                if (arg.Count > 2 && arg[0].Text.StartsWith("@") && arg[1].Is("="))
                {
                    o.AddRange(Words(arg[0].Text.Substring(1).ToLowerInvariant() + " => "));
                    arg = arg.GetRange(2, arg.Count - 2);
                }
                foreach (var token in arg)
                {
                    if (o.Count > 0 && !o[o.Count - 1].Text.EndsWith(" ") && !o[o.Count - 1].Is("(")) o.Add(new Token(Kind.Space, " "));
                    o.Add(token);
                }
            }
            o.AddRange(Words(")"));
            return o;
        }

        /// <summary>
        /// IF cond INSERT ... VALUES (v) -> INSERT ... SELECT v WHERE cond; IF cond UPDATE/DELETE
        /// adds cond to the WHERE; any other statement runs in a DO block.
        /// </summary>
        private static List<Token> RewriteIf(List<Token> t, RewriteResult result)
        {
            int depth = 0, bodyStart = -1;
            for (int i = 1; i < t.Count && bodyStart < 0; i++)
            {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")")) depth--;
                else if (depth == 0 && t[i].Kind == Kind.Word && (StatementStarts.Contains(t[i].Text) || t[i].Is("SELECT") || t[i].Is("BEGIN"))) bodyStart = i;
            }
            if (bodyStart < 0) return t;
            var condition = Trim(t.GetRange(1, bodyStart - 1));
            var body = RewriteStatement(t.GetRange(bodyStart, t.Count - bodyStart), result) ?? new List<Token>();
            var o = new List<Token>();
            int values = TopLevelIndex(body, "VALUES");
            int where = TopLevelIndex(body, "WHERE");
            if (body.Count > 0 && body[0].Is("INSERT") && values > 0)
            {
                int open = NextSignificant(body, values + 1);
                int close = MatchingClose(body, open);
                o.AddRange(body.GetRange(0, values));
                o.AddRange(Words("SELECT "));
                o.AddRange(body.GetRange(open + 1, close - open - 1));
                o.AddRange(Words(" WHERE "));
                o.AddRange(condition);
                return o;
            }
            if (body.Count > 0 && (body[0].Is("UPDATE") || body[0].Is("DELETE")))
            {
                if (where < 0)
                {
                    o.AddRange(body);
                    o.AddRange(Words(" WHERE "));
                }
                else
                {
                    o.AddRange(body.GetRange(0, where + 1));
                    o.AddRange(Words(" ("));
                    o.AddRange(body.GetRange(where + 1, body.Count - where - 1));
                    o.AddRange(Words(") AND "));
                }
                o.AddRange(condition);
                return o;
            }
            o.AddRange(Words("DO $$BEGIN IF "));
            o.AddRange(condition);
            o.AddRange(Words(" THEN "));
            if (body.Count > 0 && body[0].Is("BEGIN"))
            {
                // A block's statements, each rewritten, between the block's own BEGIN and END.
                int end = body.FindLastIndex(x => x.Is("END"));
                foreach (var inner in Split(body.GetRange(1, end - 1), ";"))
                {
                    var statement = RewriteStatement(inner, result);
                    if (statement == null) continue;
                    o.AddRange(Perform(statement));
                    o.AddRange(Words(";\n"));
                }
            }
            else
            {
                o.AddRange(Perform(body));
                o.AddRange(Words(";"));
            }
            o.AddRange(Words(" END IF; END$$"));
            return o;
        }

        /// <summary>In a DO block a SELECT whose rows nobody reads is a PERFORM.</summary>
        private static List<Token> Perform(List<Token> statement)
        {
            var t = Trim(statement);
            if (t.Count > 0 && t[0].Is("SELECT")) t[0] = new Token(Kind.Word, "PERFORM");
            return t;
        }

        private static int TopLevelIndex(List<Token> t, string word)
        {
            int depth = 0;
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")")) depth--;
                else if (depth == 0 && t[i].Is(word)) return i;
            }
            return -1;
        }

        #endregion
    }
}
