/*
 * Wraps a string with implicit conversions both ways. A null wrapper converts to a null string,
 * while a null string becomes a non-null wrapper that holds null.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public class ConnectionString
    {
        private string m_string;

        public static implicit operator string(ConnectionString s)
        {
            if (s == null)
                return null;
            return s.m_string;
        }

        public static implicit operator ConnectionString(string s)
        {
            var retval = new ConnectionString();
            retval.m_string = s;
            return retval;
        }
    }
}
