/*
 * Declares a parent of AnbefaltVidereTiltak items, exposed as a read-only non-generic IEnumerator,
 * whose elements arrive as object and need a cast, and as a settable typed collection.
 */
using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>
    /// Summary description for IAnbefaltVidereTiltakCollectionParent.
    /// </summary>
    public interface IAnbefaltVidereTiltakCollectionParent
    {
        IEnumerator AnbefaltVidereTiltakEnum   { get; }
        AnbefaltVidereTiltakCollection AnbefaltVidereTiltakCollection  { get; set; }
    }
}
