using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1 {
    public abstract class SqlBase {

        /// <summary>
        /// The statement with the values written into it as quoted literals.
        /// </summary>
        public abstract string GetSql();

        /// <summary>
        /// The statement with a ? for each value, and the values in the same order.
        /// </summary>
        public abstract string GetParamSql(out List<string> parameters);

        /// <summary>
        /// Escapes a value for use inside single quotes by doubling each single quote.
        /// </summary>
        protected string pad(string value) {
            return value == null ? null : value.Replace("'", "''");
        }
    }

    public class SqlClause {
        public string Text;
        public string ParameterizedText;
        public List<string> ParameterizedValues = new List<string>();
    }

    public class SqlParameters {
        public string key;
        public string value;
    }
}
