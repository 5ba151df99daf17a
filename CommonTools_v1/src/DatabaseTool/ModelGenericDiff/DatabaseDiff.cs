/*
 * Holds the result of comparing two Database models: the source, the target, and a list of
 * per-table differences that starts empty so callers can add to it.
 */
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGenericDiff {
    public class DatabaseDiff {
        public List<TableDiff> ChangedTables { get; set; }
        public Database Source { get; set; }
        public Database Target { get; set; }

        public DatabaseDiff() {
            this.ChangedTables = new List<TableDiff>();
        }
    }
}
