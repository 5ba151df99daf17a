/*
 * Builds an UPDATE statement from SET entries plus inherited WHERE clauses. An entry with a key
 * becomes "key = value", quoted after pad in GetSql, or "key = ?" with the value added as a
 * parameter in GetParamSql. A keyless entry is raw text written as-is in both forms. With no SET
 * entries both builders return an empty string.
 */
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1 {
    public class SqlUpdate : SqlBaseWhere {

        private readonly string _table;
        private readonly List<SqlParameters> _set = new List<SqlParameters>();


        public SqlUpdate(string table) {
            _table = table;
        }

        public void Set(string set) {
            _set.Add(new SqlParameters { value = set });
        }

        public void Set(string key, string value) {
            _set.Add(new SqlParameters { key = key, value = value });
        }

        public void Set(string key, long value) {
            _set.Add(new SqlParameters { key = key, value = value.ToString() });
        }

        public void Set(string key, bool value) {
            _set.Add(new SqlParameters { key = key, value = value ? "1" : "0" });
        }

        public void SetParameter(string key, string parameterName) {
            Set(string.Format("{0} = @{1}", key, parameterName));
        }


        public override string GetSql() {
            if (_set.Count == 0) {
                return "";
            }
            string sql = "UPDATE " + _table + " ";

            sql += "SET ";
            for (int i = 0; i < _set.Count; i++) {
                sql += i > 0 ? ", " : "";
                if (_set[i].key == null) {
                    sql += _set[i].value;
                } else {
                    sql += _set[i].key + " = '" + pad(_set[i].value) + "'";
                }
            }
            sql += " ";
            sql += GetSqlWhere();

            return sql;
        }

        public override string GetParamSql(out List<string> parameters) {
            parameters = new List<string>();
            // The list is assigned before this early return, so callers get an empty list rather
            // than null.
            if (_set.Count == 0) {
                return "";
            }
            string sql = "UPDATE " + _table + " ";

            sql += "SET ";
            for (int i = 0; i < _set.Count; i++) {
                sql += i > 0 ? ", " : "";
                if (_set[i].key == null) {
                    sql += _set[i].value;
                } else {
                    sql += _set[i].key + " = ? ";
                    parameters.Add(_set[i].value);
                }
            }
            sql += " ";
            // SET values were added first, so the where values follow them, matching the order of
            // the ? marks in the text.
            sql += GetSqlWhereParam(parameters);

            return sql;
        }
    }
}
