/*
 * Reorders a space-separated name to surname first, so "A B C" becomes "C, A B". Null names and
 * names already containing a comma are returned unchanged.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.BupDataApplicationAdapter_v1.MessageDataAdapter
{
    internal class NameHelper
    {
        internal static string FormatName(string name)
        {
            if (name != null && !name.Contains(","))
            {
                string[] nameArr = name.Split(' ');
                // A single word "A" becomes "A, " trimmed to "A,".
                string surName = nameArr[nameArr.Length - 1];
                string givenName = string.Join(" ", nameArr, 0, nameArr.Length - 1);
                name = string.Join(", ", new[] { surName, givenName }).Trim();
            }

            return name;
        }
    }
}
