/*
 * Defines a LINQ to SQL data layer over one table, dbo.dbe_item, so that the module bookkeeping in
 * DataLayerBase can be tested. DbEngineTestDataLayer adds, reads, counts, renames and deletes
 * items, and every write is submitted at once. DbEngineTestDataLayerV10 inherits all of that and
 * changes only the version it requires. DbEngineBrokenDataLayer shares the data context but
 * reports its own module name and prefix.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Reflection;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

namespace Tests.DbEngine
{
    /// <summary>
    /// The test module: version 1.1 of module DbEngineTest (tables dbe_*), with the scripts in
    /// DbEngine/Scripts embedded in this assembly.
    /// </summary>
    public class DbEngineTestDataLayer : DataLayerBase<DbEngineTestDataContext>
    {
        public DbEngineTestDataLayer(string connectionString) : base(connectionString) { }

        /// <summary>
        /// The required version is the only thing DbEngineTestDataLayerV10 overrides, so the two
        /// layers differ only in the version they ask of the same module.
        /// </summary>
        public override string RequiredModuleVersion { get { return "1.1"; } }
        public override string ModuleName { get { return "DbEngineTest"; } }
        public override string ModulePrefix { get { return "dbe_"; } }
        public override Assembly DbScriptAssembly { get { return null; } }

        public int AddItem(string name)
        {
            // item_id is left unset because the column is an IDENTITY that the database generates,
            // and created takes local time from DateTime.Now.
            var item = new dbe_item { name = name, active = true, created = DateTime.Now };
            DC.dbe_items.InsertOnSubmit(item);
            DC.SubmitChanges();
            // item_id holds the new key here because the column mapping uses AutoSync.OnInsert,
            // which reads the generated identity back during SubmitChanges.
            return item.item_id;
        }

        public dbe_item GetItem(int id)
        {
            // Returns null when no row has this id, and Rename and Delete pass that result on
            // unchecked.
            return DC.dbe_items.FirstOrDefault(i => i.item_id == id);
        }

        public int CountActive(string name)
        {
            return DC.dbe_items.Count(i => i.active && i.name == name);
        }

        public void Rename(int id, string name)
        {
            // For an unknown id GetItem returns null, so this line throws NullReferenceException
            // and nothing is submitted.
            GetItem(id).name = name;
            DC.SubmitChanges();
        }

        public void Delete(int id)
        {
            DC.dbe_items.DeleteOnSubmit(GetItem(id));
            DC.SubmitChanges();
        }
    }

    /// <summary>The same module as an older program knew it.</summary>
    public class DbEngineTestDataLayerV10 : DbEngineTestDataLayer
    {
        public DbEngineTestDataLayerV10(string connectionString) : base(connectionString) { }

        public override string RequiredModuleVersion { get { return "1.0"; } }
    }

    /// <summary>A module whose 1.0-1.1 script forgets to set the version it brings.</summary>
    public class DbEngineBrokenDataLayer : DataLayerBase<DbEngineTestDataContext>
    {
        public DbEngineBrokenDataLayer(string connectionString) : base(connectionString) { }

        public override string RequiredModuleVersion { get { return "1.1"; } }
        /// <summary>
        /// The name and the dbb_ prefix differ from the test module, so this layer is tracked as a
        /// separate module even though it uses the same data context.
        /// </summary>
        public override string ModuleName { get { return "DbEngineBroken"; } }
        public override string ModulePrefix { get { return "dbb_"; } }
        public override Assembly DbScriptAssembly { get { return null; } }
    }

    public class DbEngineTestDataContext : DataContext
    {
        /// <summary>
        /// AttributeMappingSource makes the Table and Column attributes on dbe_item the whole
        /// mapping.
        /// </summary>
        public DbEngineTestDataContext(IDbConnection connection) : base(connection, new AttributeMappingSource()) { }

        public Table<dbe_item> dbe_items { get { return GetTable<dbe_item>(); } }
    }

    [Table(Name = "dbo.dbe_item")]
    public class dbe_item
    {
        [Column(DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert)]
        public int item_id { get; set; }

        [Column(DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string name { get; set; }

        [Column(DbType = "Bit NOT NULL")]
        public bool active { get; set; }

        /// <summary>
        /// Nullable because the DateTime column is the only one mapped without NOT NULL.
        /// </summary>
        [Column(DbType = "DateTime")]
        public DateTime? created { get; set; }
    }
}
