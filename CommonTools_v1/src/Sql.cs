/*
 * Assembles a SELECT statement from parts the caller sets in any order. GetSqlPart1 writes the
 * SELECT list, the FROM table and the joins. The inherited where logic adds the WHERE section, and
 * GetSqlPart2 adds GROUP BY, ORDER BY and OFFSET/FETCH. GetSql inlines values as quoted literals,
 * while GetParamSql writes ? placeholders and returns the matching values in order. Order must be
 * called before Skip or Take, which throw otherwise.
 */
using System;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1 {
    public class Sql : SqlBaseWhere {

        private string _from;
        private readonly List<string> _join = new List<string>();
        /// <summary>
        /// Not readonly because SetSelect(List) swaps in the caller's own list, so later Select
        /// calls append to that same list object.
        /// </summary>
        private List<string> _select = new List<string>();
        private string _order;
        private string _group;
        /// <summary>
        /// Null means unset; setting either _skip or _take makes GetSqlPart2 emit an OFFSET clause.
        /// </summary>
        private uint? _skip;
        private uint? _take;
        private bool _distinct;

        public Sql(string from) {
            _from = from;
        }

        public void Select(params string[] list) {
            _select.AddRange(list);
        }

        public void SetSelect(string select) {
            _select.Clear();
            _select.Add(select);
        }

        public void SetSelect(List<string> select) {
            _select = select;
        }

        public void From(string from) {
            _from = from;
        }

        /// <summary>
        /// Join("b", "b.id = a.bid") stores "JOIN b ON b.id = a.bid"; a null or empty on stores
        /// only "JOIN b".
        /// </summary>
        public void Join(string join, string on) {
            if (!string.IsNullOrEmpty(on)) {
                join += " ON " + on;
            }
            _join.Add("JOIN " + join);
        }

        public void LeftJoin(string leftjoin, string on) {
            if (!string.IsNullOrEmpty(on)) {
                leftjoin += " ON " + on;
            }
            _join.Add("LEFT JOIN "+leftjoin);
        }

        /// <summary>
        /// Stored verbatim, so the text must carry its own JOIN keyword and condition.
        /// </summary>
        public void RawJoin(string rawjoin) {
            _join.Add(rawjoin);
        }

        public void Order(string order) {
            _order = order;
        }

        public void Group(string group) {
            _group = group;
        }

        /// <summary>
        /// Order must already have been called; the check runs here, not when the SQL is built.
        /// </summary>
        public void Skip(uint count) {
            if (_order == null) {
                throw new Exception("Ordering has to be specified to use Skip");
            }
            _skip = count;
        }

        public void Take(uint count) {
            if (_order == null) {
                throw new Exception("Ordering has to be specified to use Take");
            }
            _take = count;
        }

        public void Distinct() {
            Distinct(true);
        }

        public void Distinct(bool distinct) {
            _distinct = distinct;
        }

        private string GetSqlPart1() {
            string sql = "SELECT ";
            if (_distinct) {
                sql += " DISTINCT ";
            }
            if (_select.Count == 0) {
                sql += "* ";
            } else {
                for (int i = 0; i < _select.Count; i++) {
                    sql += i > 0 ? ", " : "";
                    sql += _select[i];
                }
                sql += " ";
            }
            sql += "FROM " + _from + " ";
            foreach (string join in _join) {
                sql += join + " ";
            }
            return sql;
        }

        private string GetSqlPart2() {
            string sql = "";
            if (!string.IsNullOrEmpty(_group)) {
                sql += "GROUP BY " + _group + " ";
            }
            if (!string.IsNullOrEmpty(_order)) {
                sql += "ORDER BY " + _order + " ";
            }

            // Take(10) alone gives "OFFSET 0 ROWS FETCH NEXT 10 ROWS ONLY "; Skip(20) alone gives
            // "OFFSET 20 ROWS " with no FETCH.
            if (_take != null || _skip != null) {
                uint skipcount = _skip ?? 0;
                sql += "OFFSET " + skipcount+" ROWS ";
                if (_take!=null) {
                    sql += "FETCH NEXT " + _take+" ROWS ONLY ";
                }
            }

            return sql;
        }

        public override string GetSql() {
            string sql = GetSqlPart1();
            sql += GetSqlWhere();
            sql += GetSqlPart2();
            return sql;
        }

        /// <summary>
        /// Only the WHERE section produces placeholders, so the parameter list holds just the where
        /// values, in clause order.
        /// </summary>
        public override string GetParamSql(out List<string> parameters) {
            string sql = GetSqlPart1();
            parameters = new List<string>();
            sql += GetSqlWhereParam(parameters);
            sql += GetSqlPart2();
            return sql;
        }
    }
}
