/*
 * Builds a DELETE statement for one table, reusing the inherited WHERE logic for both the literal
 * and the placeholder form; with no Where call the statement has no WHERE clause.
 */
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1 {
    public class SqlDbResult {
    }



    public class SqlDelete : SqlBaseWhere {

        private readonly string _table;

        public SqlDelete(string table) {
            _table = table;
        }

        public override string GetSql() {
            string sql = "DELETE FROM " + _table + " ";
            sql += GetSqlWhere();
            return sql;
        }

        public override string GetParamSql(out List<string> parameters) {
            parameters = new List<string>();
            string sql = "DELETE FROM " + _table + " ";
            sql += GetSqlWhereParam(parameters);            
            return sql;
        }

    }
}
