/*
 * Declares turning the generic database model into SQL text: a create-database script, a full
 * create script, and a change script from a DatabaseDiff. Settable names give the version table,
 * column and value.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool
{
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGenericDiff;

    public interface IExporter
    {
        string GetMyScriptName();
        string ExportCreateDatabase(string databaseName);
        string ExportCreateSql(Database database);
        string ExportChangeSql(DatabaseDiff database);

        string VersionTable { get; set; }
        string VersionColumn { get; set; }
        string VersionValue { get; set; }
    }
}
