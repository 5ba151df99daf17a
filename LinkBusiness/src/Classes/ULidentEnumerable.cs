/*
 * Extracts numeric HER identifiers from an ident sequence, skipping null entries, other types and
 * idents that are not integers.
 */
using System.Collections.Generic;
using System.Linq;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    public static class ULidentEnumerable
    {
        /// <summary>
        /// Her.
        /// </summary>
        /// <param name="idents">ULids</param>
        /// <returns>HER-ident</returns>
        public static IEnumerable<int> GetHerIds(this IEnumerable<ULident> idents)
        {
            int res;
            // Evaluated lazily. For example, TypeId "HER" with Ident "123" yields 123, while an
            // Ident of "12a" is dropped.
            return idents.Where(i => i != null)
                .Where(i => i.TypeId == "HER")
                .Where(i => int.TryParse(i.Ident, out res))
                .Select(i => int.Parse(i.Ident));
        }
    }
}
