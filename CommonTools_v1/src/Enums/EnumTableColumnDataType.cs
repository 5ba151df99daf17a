namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Enums
{
    public enum EnumTableColumnDataType
    {
        /// <summary>
        /// Codes 1 to 5 match BuiltInScriptVariableType Boolean to Timespan; 6 is LocalizedString
        /// here but Enum there.
        /// </summary>
        Boolean = 1,
        Decimal = 2,
        DateTime = 3,
        String = 4,
        Timespan = 5,
        LocalizedString = 6,

        NoType = 100 //NoType is a special type and must be skipped
    }
}
