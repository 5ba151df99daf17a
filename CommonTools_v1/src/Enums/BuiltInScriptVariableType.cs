namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Enums
{
    /// <summary>
    /// Enum represent the different types of Variables available in Scripts.
    /// Each instance of Enum is a typecode and a direct binding to the Insight Package Script Variable types.
    /// </summary>
    public static class BuiltInScriptVariableType
    {
        /// <summary>
        /// Type codes start at 1, so 0 is never a valid code; a byte keeps each code within 1 to
        /// 255. The values are bound to script variable types, so they must not be renumbered.
        /// </summary>
        public const byte Boolean = 1;
        public const byte Decimal = 2;
        public const byte DateTime = 3;
        public const byte String = 4;
        public const byte Timespan = 5;
        public const byte Enum = 6;
        public const byte TableRow = 7;
        public const byte Object = 8;
        public const byte AbortedScript = 9;
        public const byte TimeArray = 10;
        public const byte Void = 11;
        public const byte Id = 12;

        /// <summary>
        /// Names pair with the codes above; GuidName holds "Id", the name for code Id (12).
        /// </summary>
        public const string BooleanName = "Boolean";
        public const string DecimalName = "Decimal";
        public const string DateTimeName = "DateTime";
        public const string StringName = "String";
        public const string TimespanName = "Timespan";
        public const string EnumName = "Enum";
        public const string TableRowName = "TableRow";
        public const string ObjectName = "Object";
        public const string AbortedScriptName = "AbortedScript";
        public const string TimeArrayName = "TimeArray";
        public const string VoidName = "Void";
        public const string GuidName = "Id";
    }
}
