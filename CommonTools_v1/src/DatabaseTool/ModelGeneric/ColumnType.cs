namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric
{
    /// <summary>
    /// Provider-neutral column types; the trailing notes give the MySQL type each one becomes, UINT
    /// rows being the unsigned forms.
    /// </summary>
    public enum ColumnType
    {
        //MYSQL
        INT1, //TINYINT
        INT8, //TINYINT
        INT16, //SMALLINT
        INT24, //MEDIUMINT
        INT32, //INT
        INT64, //BIGINT
        UINT8, //TINYINT UNSIGNED
        UINT16, //SMALLINT UNSIGNED
        UINT24, //MEDIUMINT UNSIGNED
        UINT32, //INT UNSIGNED
        UINT64, //BIGINT UNSIGNED
        /// <summary>
        /// Types from here on carry no MySQL note.
        /// </summary>
        DATETIME,
        DATE,
        TIME,
        TIMESTAMP,
        ROWVERSION,
        TEXT,
        TEXT_ISO,
        BINARY,
        VARBINARY,
        BINARY_TINYBLOB,
        BINARY_BLOB,
        BINARY_MEDIUMBLOB,
        BINARY_LONGBLOB,
        GUID,
        FLOAT,
        DOUBLE,
        DECIMAL
    }
}
