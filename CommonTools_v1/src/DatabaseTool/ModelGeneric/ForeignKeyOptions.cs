namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric
{
    /// <summary>
    /// Referential action of a foreign key.
    /// </summary>
    public enum ForeignKeyOptions
    {
        NO_ACTION,
        SET_NULL,
        CASCADE,
        //RESTRICT is not supported by MSSQL
        RESTRICT
    }
}
