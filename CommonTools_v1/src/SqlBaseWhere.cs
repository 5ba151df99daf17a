/*
 * Collects WHERE conditions as SqlClause entries. Each entry holds a literal form (Text), a
 * placeholder form (ParameterizedText) and the values for its ? marks. The Where overloads turn
 * booleans and numbers into strings and end in one of three builders: raw text, a single
 * comparison, or an IN list. GetSqlWhere and GetSqlWhereParam join the stored clauses with AND,
 * each wrapped in parentheses. Derived builders call these two methods to append the WHERE
 * section.
 */
using System;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1 {
    public abstract class SqlBaseWhere : SqlBase {
        /// <summary>
        /// Clauses are rendered in insertion order, and that order also fixes the order of
        /// parameter values.
        /// </summary>
        protected List<SqlClause> _where = new List<SqlClause>();

        /// <summary>
        /// The raw condition is used as-is in both forms and adds no parameter values, so any ?
        /// inside it gets no value from this class.
        /// </summary>
        public virtual void Where(string whereClause) {
            SqlClause clause = new SqlClause();
            clause.Text = whereClause;
            clause.ParameterizedText = whereClause;
            _where.Add(clause);
        }


        public virtual void Where(string field, string value) {
            Where(field, value, "=");
        }

        /// <summary>
        /// Where("active", true) becomes Where("active", 1), then Where("active", "1"), then
        /// Where("active", "1", "=").
        /// </summary>
        public virtual void Where(string field, bool value) {
            Where(field, value ? 1 : 0);
        }

        public virtual void Where(string field, int value) {
            Where(field, value.ToString());
        }

        public virtual void Where(string field, int value, string operand) {
            Where(field, value.ToString(), operand);
        }

        public virtual void Where(string field, long value) {
            Where(field, value.ToString());
        }

        public virtual void Where(string field, long value, string operand) {
            Where(field, value.ToString(), operand);
        }

        public virtual void Where(string field, string value, string operand) {
            if (string.IsNullOrEmpty(field)) {
                throw new Exception("No field in sql::where");
            }

            SqlClause clause = new SqlClause();

            // A null value maps to IS NULL for = and to IS NOT NULL for !=, with no parameter; any
            // other operand throws.
            if (value == null) {
                if (operand == "=") {
                    clause.Text = field + " IS NULL";
                } else if (operand == "!=") {
                    clause.Text = field + " IS NOT NULL";
                } else {
                    throw new Exception("Unsopported operand for null value");
                }
                clause.ParameterizedText = clause.Text;
            } else {
                // The literal form quotes the value after pad, and the placeholder form adds pad's
                // result as its single parameter.
                clause.Text = string.Format("{0} {1} '{2}'", field, operand, pad(value));
                clause.ParameterizedText = string.Format("{0} {1} ?", field, operand);
                clause.ParameterizedValues.Add(pad(value));
            }

            _where.Add(clause);
        }

        public virtual void Where(string field, IEnumerable<int> values) {
            Where(field, values, "=");
        }

        public virtual void Where(string field, IEnumerable<int> values, string operand) {
            if (string.IsNullOrEmpty(field)) {
                throw new Exception("No field in sql::where");
            }
            // Only equality tests can become IN or NOT IN, so other operands are rejected before
            // any clause is built.
            if (operand != "=" && operand != "!=") {
                throw new Exception("operand is not = or !=");
            }

            SqlClause clause = new SqlClause();

            string text = "";
            string parameterizedText = "";
            // Values [3, 4] give Text "f IN ('3', '4')" and ParameterizedText "f IN (?, ?)"; the
            // parameters "3" and "4" are added below.
            foreach (int p in values) {
                if (!string.IsNullOrEmpty(text)) {
                    text += ", ";
                    parameterizedText += ", ";
                }
                text += "'"+p+"'";
                parameterizedText += "?";
            }

            // An empty sequence leaves text empty. The clause then becomes the constant 1=0 for =,
            // so no row matches, or 1=1 for !=, so every row passes.
            if (text == "") {
                clause.Text = operand == "!=" ? "1=1" : "1=0";
                clause.ParameterizedText = clause.Text;
            } else if (operand == "!=") {
                clause.Text = string.Format("{0} NOT IN ({1})", field, text);
                clause.ParameterizedText = string.Format("{0} NOT IN ({1})", field, parameterizedText);
            } else {
                clause.Text = string.Format("{0} IN ({1})", field, text);
                clause.ParameterizedText = string.Format("{0} IN ({1})", field, parameterizedText);
            }

            // The values are enumerated a second time here to fill the parameters in the same
            // order as the ? marks.
            foreach (int p in values) {
                clause.ParameterizedValues.Add(p.ToString());
            }

            _where.Add(clause);
        }

        public virtual void Where(string field, IEnumerable<string> values) {
            Where(field, values, "=");
        }

        public virtual void Where(string field, IEnumerable<string> values, string operand) {
            if (string.IsNullOrEmpty(field)) {
                throw new Exception("No field in sql::where");
            }
            if (operand != "=" && operand != "!=") {
                throw new Exception("operand is not = or !=");
            }

            SqlClause clause = new SqlClause();

            string text = "";
            string parameterizedText = "";
            foreach (string p in values) {
                if (!string.IsNullOrEmpty(text)) {
                    text += ", ";
                    parameterizedText += ", ";
                }
                text += "'" + pad(p) + "'";
                parameterizedText += "?";
            }

            if (text == "") {
                clause.Text = operand == "!=" ? "1=1" : "1=0";
                clause.ParameterizedText = clause.Text;
            } else if (operand == "!=") {
                clause.Text = string.Format("{0} NOT IN ({1})", field, text);
                clause.ParameterizedText = string.Format("{0} NOT IN ({1})", field, parameterizedText);
            } else {
                clause.Text = string.Format("{0} IN ({1})", field, text);
                clause.ParameterizedText = string.Format("{0} IN ({1})", field, parameterizedText);
            }

            foreach (string p in values) {
                clause.ParameterizedValues.Add(p);
            }

            _where.Add(clause);
        }

        /// <summary>
        /// Two clauses give "WHERE (a = '1') AND (b IS NULL) ". With no clauses the result is an
        /// empty string, so the statement has no WHERE.
        /// </summary>
        protected string GetSqlWhere() {
            string sql = "";
            if (_where.Count > 0) {
                sql+= "WHERE ";
                for (int i = 0; i < _where.Count; i++) {
                    sql += i > 0 ? "AND " : "";
                    sql += "(" + _where[i].Text + ") ";
                }
            }
            return sql;
        }

        /// <summary>
        /// Appends each clause's values to the caller's list as it goes. Values already in the
        /// list, such as SET values, stay ahead of the where values, which matches the placeholder
        /// order.
        /// </summary>
        protected string GetSqlWhereParam(List<string> parameters) {
            string sql = "";
            if (_where.Count > 0) {
                sql += "WHERE ";
                for (int i = 0; i < _where.Count; i++) {
                    sql += i > 0 ? "AND " : "";
                    sql += "(" + _where[i].ParameterizedText + ") ";
                    parameters.AddRange(_where[i].ParameterizedValues);
                }
            }
            return sql;
        }

    }
}
