/*
 * Reorders a space-separated name to put the surname first: "A B C" becomes "C, A B", and a single
 * word "C" becomes "C,". Names that already contain a comma, and null, are returned unchanged.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.MessageDataAdapter
{
    class NameHelper
    {
        internal static string FormatName (string name)
        {
            if (name != null && !name.Contains(","))
            {
                string[] nameParts = name.Split(' ');
                string surname = nameParts[nameParts.Length - 1];
                string firstname = string.Join(" ", nameParts, 0, nameParts.Length - 1);
                name = string.Join(", ", new[] {surname, firstname}).Trim();
            }
            return name;
        }
    }
}
