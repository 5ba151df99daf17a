using System.Text;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public static class StringBuilderExtensions
    {
        /// <summary>
        /// Appends the formatted text and a line break.
        /// </summary>
        public static StringBuilder AppendLine(this StringBuilder sb, string format, params object[] args)
        {
            return sb.AppendFormat(format, args).AppendLine();
        }
    }
}
