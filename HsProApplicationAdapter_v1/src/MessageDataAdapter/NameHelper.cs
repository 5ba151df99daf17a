/*
 * Turns a space-separated name into "Last, First" form. A null name, or one that already contains
 * a comma, is returned unchanged.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.MessageDataAdapter
{
    internal class NameHelper
    {
        internal static string FormatName(string name)
        {
            if (name != null && !name.Contains(","))
            {
                string[] parts = name.Split(' ');
                var lastName = parts[parts.Length - 1];
                var firstName = String.Join(" ", parts, 0, parts.Length - 1);
                // "Anne Marie Berg" gives "Berg, Anne Marie", and a single word "Berg" gives
                // "Berg," after Trim.
                name = String.Join(", ", lastName, firstName).Trim();
            }
            return name;
        }
    }
}
