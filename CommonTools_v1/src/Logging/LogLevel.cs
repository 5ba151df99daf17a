namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Log levels from the most to the least verbose. An output set to a level takes entries of that
    /// level and above; All takes everything.
    /// </summary>
    public enum LogLevel
    {
        All = 0,
        DEBUG = 1,
        Verbose = 2,
        Info = 3,
        Notice = 4,
        Warn = 5,
        Error = 6,
        Fatal = 7
    }
}
