namespace Galbemex.Samhandling.Link.LinkServer.Routing {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Galbemex.Samhandling.Link.LinkBusiness.Classes;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

    /// <summary>
    /// A tree of identifiers. Says something about who an organization is, or who a department of the organization is.
    /// </summary>
    public class ULIdentTree {
        /// <summary>
        /// The name of the organization or department.
        /// </summary>
        public string Name;

        /// <summary>
        /// A list of identifiers for the "root" organization (aka institution).
        /// </summary>
        public List<ULident> Ids;

        /// <summary>
        /// A list of departments and their respective identifiers.
        /// </summary>
        public List<ULIdentTree> Children;

        /// <summary>
        /// Create a ULIdentTree from identifiers. no children.
        /// </summary>
        public ULIdentTree(IEnumerable<ULident> ids) {
            // Ids is a copy, so later changes to the source sequence do not affect the tree.
            this.Ids = new List<ULident>(ids);
        }

        /// <summary>
        /// Create a ULIdentTree from an identifier. no children.
        /// </summary>
        public ULIdentTree(ULident id) {
            this.Ids = new List<ULident> { id };
        }

        /// <summary>
        /// Create a ULIdentTree with children, from an organization that has one or more departments.
        /// </summary>
        public ULIdentTree(OrgInst inst) {
            // A null organization yields a tree with null Name, Ids and Children.
            if (inst == null) {
                return;
            }

            SetIdent(inst.Inst);

            // Children stays null rather than empty when there are no departments; callers check
            // for null.
            if ( inst.Depts == null || inst.Depts.Count == 0) {
                return;
            }

            this.Children = new List<ULIdentTree>();
            foreach (OrgIdent ident in inst.Depts) {
                this.Children.Add(new ULIdentTree(ident));
            }
        }

        /// <summary>
        /// Create a ULIdentTree from an organization or department with no children.
        /// </summary>
        public ULIdentTree(OrgIdent ident) {
            SetIdent(ident);
        }

        /// <summary>
        /// A null identity leaves Name and Ids untouched, so Ids may remain null.
        /// </summary>
        private void SetIdent(OrgIdent ident) {
            if (ident == null) {
                return;
            }

            this.Name = ident.Name;
            this.SetIds(ident.Ids);
        }

        /// <summary>
        /// Ids is only replaced when the list is non-null; an empty list gives an empty Ids.
        /// </summary>
        private void SetIds(IEnumerable<Identifier> list) {
            if (list == null) {
                return;
            }

            this.Ids = new List<ULident>();
            foreach (Identifier x in list) {
                this.Ids.Add(new ULident {
                    Ident = x.Id,
                    TypeId = x.TypeId
                });
            }
        }

        /// <summary>
        /// Gets all Idents in children and the identified Idents on this instance.
        /// </summary>
        public virtual IEnumerable<ULident> FlattenIdents() {
            // When there are departments, only their ids are returned and the root organization's
            // own ids are left out. A leaf with null Ids gives an empty result.
            var list = new List<ULident>();

            if (this.Children != null && this.Children.Count > 0) {
                list.AddRange(this.Children.SelectMany(c => c.FlattenIdents()));
            }
            else {
                list.AddRange(this.Ids != null ? this.Ids.ToArray() : new ULident[0]);
            }

            return list.ToArray();
        }

        /// <summary>
        /// True if this node or any descendant holds at least one id with a non-null Ident.
        /// </summary>
        internal bool HasIds() {
            if (HasIds(this.Ids)) {
                return true;
            }

            if (this.Children != null) {
                return this.Children.Any(child => child.HasIds());
            }

            return false;
        }

        /// <summary>
        /// Lists the root's ids with its name, then each direct child's ids; grandchildren are not
        /// visited. A child's name is written even when it has no usable ids.
        /// </summary>
        internal string GetIdLogList() {
            StringBuilder builder = new StringBuilder();
            if (HasIds(this.Ids)) {
                if (!String.IsNullOrEmpty(this.Name)) {
                    builder.AppendLine(String.Format("Institution name ({0})", this.Name));
                }
                builder.Append(GetIdLogList(Ids));
            }

            if (this.Children != null) {
                foreach (ULIdentTree child in this.Children) {
                    if ( !String.IsNullOrEmpty(child.Name) ) {
                        builder.AppendLine(String.Format("Department name ({0})", child.Name));
                    }
                    builder.Append(GetIdLogList(child.Ids));
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Returns an empty string when there is no id with a non-null Ident; otherwise every id is
        /// listed, including null entries' neighbours with null Ident.
        /// </summary>
        internal static string GetIdLogList(ICollection<ULident> ids) {
            if (!HasIds(ids)) {
                return "";
            }

            var builder = new StringBuilder();
            foreach (ULident id in ids) {
                builder.AppendLine(String.Format("Id ({0}), id type ({1})", id.Ident, id.TypeId));
            }

            return builder.ToString();
        }

        internal static bool HasIds(ICollection<ULident> idents) {
            // A collection holding only nulls or ids without Ident counts as empty.
            return idents != null && idents.Count > 0 && idents.Any(i => i != null && i.Ident != null);
        }

        /// <summary>
        /// True if any pair is equal under ULident's == operator; either side being empty gives
        /// false.
        /// </summary>
        internal static bool IdsMatch(IEnumerable<ULident> lh, IEnumerable<ULident> rh) {
            return lh.Any(item1 => rh.Any(item2 => item1 == item2));
        }
    }

    public static class UIdentTreeTuple {

        /// <summary>
        /// Merges the tree with its children (if its children exist) into one list of trees.
        /// </summary>
        public static List<ULIdentTree> MergeTrees(this Tuple<ULIdentTree, List<ULIdentTree>> trees) {
            List<ULIdentTree> items = new List<ULIdentTree>();

            if (trees.Item1 != null)
                items.Add(trees.Item1);
            if (trees.Item2 != null)
                items.AddRange(trees.Item2);

            return items;
        }
    }
}
