namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public static class StringHelper
    {
        /// <summary>
        /// True for null, empty or white space only.
        /// </summary>
        public static bool IsNullOrEmpty(string value)
        {
            return value == null || value.Trim().Length == 0;
        }
    }
}
