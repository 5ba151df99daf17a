/*
 * Builds an INSERT statement from key/value pairs kept in call order. The columns are listed first
 * and the values second, in the same order. GetSql inlines each value quoted after pad, while
 * GetParamSql writes one ? per value and returns the values in column order.
 */
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1 {
    public class SqlInsert : SqlBase {

        private readonly string _table;
        /// <summary>
        /// Null unless Ignore is called. String concatenation treats null as empty, so the output
        /// starts "INSERT INTO t(" by default and "INSERT IGNORE  INTO t(" after Ignore.
        /// </summary>
        private string _ignore;
        private readonly List<SqlParameters> _values = new List<SqlParameters>();


        public SqlInsert(string table) {
            _table = table;
        }

        public void Insert(string key, string value) {
            _values.Add(new SqlParameters { key = key, value = value });
        }

        public void Insert(string key, long value) {
            _values.Add(new SqlParameters { key = key, value = value.ToString() });
        }
        
        /// <summary>
        /// Booleans are stored as "1" or "0" and, like every value, appear quoted in the literal
        /// form.
        /// </summary>
        public void Insert(string key, bool value) {
            _values.Add(new SqlParameters { key = key, value = value ? "1" : "0" });
        }

        public void Ignore() {
            _ignore = " IGNORE ";
        }

        public override string GetSql() {
            string sql = "INSERT"+_ignore+" INTO " + _table + "(";
            string valuesString = "";

            for (int i = 0; i < _values.Count; i++) {
                sql += i > 0 ? ", " : "";
                valuesString += i > 0 ? ", " : "";
                sql += _values[i].key;
                valuesString += "'" + pad(_values[i].value) + "'";
            }

            sql += ") VALUES ("+valuesString+")";

            return sql;
        }



        public override string GetParamSql(out List<string> parameters) {
            parameters = new List<string>();
            string sql = "INSERT"+_ignore+" INTO " + _table + "(";
            string valuesString = "";

            for (int i = 0; i < _values.Count; i++) {
                sql += i > 0 ? ", " : "";
                valuesString += i > 0 ? ", " : "";
                sql += _values[i].key;
                valuesString += "?";
                parameters.Add(_values[i].value);
            }

            sql += ") VALUES (" + valuesString + ")";

            return sql;
        }

    }
}
