/*
 * Tests the database tool's round trip. Table scripts in bracketed SQL are read into a generic
 * model, two models are compared into a diff, and exporters for five dialects write create and
 * change scripts from the model and the diff. Before exporting, each exporter gets a version
 * table, column and value, and the tests check that the value appears in the scripts. The other
 * tests cover a table with no primary key, a set-null delete rule, float and double precision
 * columns, and a rename callback in the diff, which turns a dropped column and a new column into
 * one changed column.
 */
using System.Linq;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGenericDiff;
using Xunit;

namespace Tests.Common
{
    public class DatabaseToolTests
    {
        /// <summary>
        /// The first version has two tables, a cascading foreign key and a descending index.
        /// </summary>
        private const string Version1 =
            "create table [dbo].[xAB_contacts] (\n" +
            "  [contact_id] [int] NOT NULL IDENTITY,\n" +
            "  [contact_guid] [uniqueidentifier] NOT NULL,\n" +
            "  [name] [nvarchar](100) NULL,\n" +
            "  primary key ([contact_id])\n" +
            ");\n" +
            "create table [dbo].[xAB_groups] (\n" +
            "  [group_id] [int] NOT NULL IDENTITY,\n" +
            "  [contact_id] [int] NOT NULL,\n" +
            "  primary key ([group_id])\n" +
            ");\n" +
            "alter table [dbo].[xAB_groups] add constraint [FK_groups_contacts] foreign key ([contact_id]) references [dbo].[xAB_contacts]([contact_id]) on delete cascade;\n" +
            "create index [IX_contacts_name] on [xAB_contacts] ([name] desc);\n";

        /// <summary>
        /// Compared with Version1, the name column is wider, an email column is added, and the
        /// groups table, its foreign key and the index are gone.
        /// </summary>
        private const string Version2 =
            "create table [dbo].[xAB_contacts] (\n" +
            "  [contact_id] [int] NOT NULL IDENTITY,\n" +
            "  [contact_guid] [uniqueidentifier] NOT NULL,\n" +
            "  [name] [nvarchar](200) NULL,\n" +
            "  [email] [varchar](255) NULL,\n" +
            "  primary key ([contact_id])\n" +
            ");\n";

        [Fact]
        public void ImportsDiffsAndExportsForEachDialect()
        {
            var importer = new ImporterEntityFramework();
            Database source = importer.ReadEntityFrameworkSql(Version1);
            Database target = importer.ReadEntityFrameworkSql(Version2);

            var contacts = source.Tables.Single(t => t.Name == "xAB_contacts");
            Assert.Equal(new[] { "contact_id", "contact_guid", "name" }, contacts.Columns.Select(c => c.Name));
            Assert.True(contacts.Columns[0].IsAutoIncrement);
            Assert.Equal(ColumnType.GUID, contacts.Columns[1].ColumnType);
            Assert.Equal(100, contacts.Columns[2].Length);
            Assert.Equal(OrderType.DESCENDING, contacts.Indexes.Single().Columns.Single().Order);
            Assert.Equal("xAB_contacts", source.Tables.Single(t => t.Name == "xAB_groups").ForeignKeys.Single().ReferenceTable);

            DatabaseDiff diff = new DiffGeneratorGeneric().GetDiff(source, target);
            // The source has two tables and the target one, so both count as changed: contacts has
            // changed columns, and groups was removed.
            Assert.Equal(2, diff.ChangedTables.Count);

            foreach (IExporter exporter in new IExporter[] { new ExporterMssql(), new ExporterOracle(), new ExporterSQLite(), new ExporterPostgresql(), new ExporterMariaDb() })
            {
                exporter.VersionTable = "xAB_version";
                exporter.VersionColumn = "version";
                exporter.VersionValue = "0.0.5";
                string create = exporter.ExportCreateSql(source);
                string change = exporter.ExportChangeSql(diff);
                Assert.Contains("xAB_groups", create);
                Assert.Contains("0.0.5", create);
                Assert.Contains("email", change);
                // The change script names xAB_groups because the table is removed.
                Assert.Contains("xAB_groups", change);
                Assert.Contains("0.0.5", change);
                Assert.False(string.IsNullOrEmpty(exporter.ExportCreateDatabase("linkdb")));
            }
        }

        [Fact]
        public void KeylessTableKeepsItsLastColumnAndSetNullIsRead()
        {
            // Table t has no primary key, so its last column definition is also the last line of
            // the table.
            Database database = new ImporterEntityFramework().ReadEntityFrameworkSql(
                "create table u (\n  [id] [int] NOT NULL,\n  primary key ([id])\n);\n" +
                "create table t (\n  [a] [int] NOT NULL,\n  [b] [int] NULL\n);\n" +
                "alter table [dbo].[t] add constraint [FK_t_u] foreign key ([b]) references [dbo].[u]([id]) on delete set null;\n");
            Assert.Equal(ForeignKeyOptions.SET_NULL, database.Tables.Single(t => t.Name == "t").ForeignKeys.Single().OnDelete);

            foreach (IExporter exporter in new IExporter[] { new ExporterOracle(), new ExporterSQLite(), new ExporterPostgresql() })
            {
                exporter.VersionTable = "t_version";
                exporter.VersionColumn = "version";
                exporter.VersionValue = "1.0";
                // The pattern requires the last column's NULL to be followed directly by the
                // closing parenthesis, with no trailing comma. It is checked only for these three
                // dialects.
                Assert.Matches(@"NULL\s*\)", exporter.ExportCreateSql(database));
            }
        }

        [Fact]
        public void FloatAndDoublePrecisionColumnsStayDoubleInPostgresqlAndMariaDb()
        {
            // The column f is written in brackets and d without, so the reader handles both forms.
            Database database = new ImporterEntityFramework().ReadEntityFrameworkSql("create table t (\n  [f] [float] NOT NULL,\n  [d] double precision NULL\n);\n");
            foreach (IExporter exporter in new IExporter[] { new ExporterPostgresql(), new ExporterMariaDb() })
            {
                exporter.VersionTable = "t_version";
                exporter.VersionColumn = "version";
                exporter.VersionValue = "1.0";
                string create = exporter.ExportCreateSql(database);
                Assert.Matches(@"\Wf\W+DOUBLE", create);
                Assert.Matches(@"\Wd\W+DOUBLE", create);
            }
        }

        [Fact]
        public void RenameCallbackTurnsDropAndCreateIntoARenameAndLongNamesWarn()
        {
            var importer = new ImporterEntityFramework();
            Database source = importer.ReadEntityFrameworkSql("create table t (\n  [old_name] [int] NOT NULL\n);\n");
            Database target = importer.ReadEntityFrameworkSql("create table t (\n  [a_column_name_longer_than_thirty_chars] [int] NOT NULL\n);\n");
            // The importer records a warning for the 38-character column name, which is longer
            // than thirty characters.
            Assert.Contains("a_column_name_longer_than_thirty_chars", importer.Warnings);

            // The callback answers 0 for every candidate. The diff then pairs old_name with the
            // new column as one changed column, instead of a drop and a create.
            var generator = new DiffGeneratorGeneric { RenameAction = (name, targets) => 0 };
            var column = generator.GetDiff(source, target).ChangedTables.Single().ChangedColumns.Single();
            Assert.Equal("old_name", column.Source.Name);
            Assert.Equal("a_column_name_longer_than_thirty_chars", column.Target.Name);
        }
    }
}
