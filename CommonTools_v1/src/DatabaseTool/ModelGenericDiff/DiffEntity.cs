/*
 * Describes how one model entity differs between a source and a target. The non-generic base
 * carries only the DiffAction, the generic base pairs the source and target entity, and ColumnDiff
 * compares the column properties.
 */
using System;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGenericDiff {
    public abstract class DiffEntity {
        public DiffAction Action { get; set; }
    }

    public abstract class DiffEntity<T> : DiffEntity where T : Entity {
        public T Source { get; set; }
        public T Target { get; set; }

        /// <summary>
        /// This reads Name from both sides, so Source and Target must both be non-null here.
        /// </summary>
        public bool HasChangedName() {
            return (this.Source.Name != this.Target.Name);
        }
    }

    public class ColumnDiff : DiffEntity<Column> {
        /// <summary>
        /// Each property check returns false when either side is missing, so an added or removed
        /// column reports no single change. Only the null test in HasDiffs flags such a column.
        /// </summary>
        public bool ChangedColumnType() {
            return ((this.Source != null) && (this.Target != null) && (this.Source.ColumnType != this.Target.ColumnType));
        }

        public bool ChangedLength() {
            return ((this.Source != null) && (this.Target != null) && (this.Source.Length != this.Target.Length));
        }

        public bool ChangedNullable() {
            return ((this.Source != null) && (this.Target != null) && (this.Source.IsNullable != this.Target.IsNullable));
        }

        public bool ChangedDefaultValue() {
            return ((this.Source != null) && (this.Target != null) && (this.Source.DefaultValue != this.Target.DefaultValue));
        }

        /// <summary>
        /// A ColumnDiff with a null side (added or removed column) is reported as a diff before
        /// HasChangedName is evaluated.
        /// </summary>
        public bool HasDiffs() {
            return
                (this.Source == null) || (this.Target == null) ||
                HasChangedName() ||
                ChangedColumnType() ||
                ChangedLength() ||
                ChangedNullable() ||
                ChangedDefaultValue();
        }
    }
}
