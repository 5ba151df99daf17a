/*
 * Declares a parent exposing FasteUkedager items as a read-only non-generic IEnumerator, whose
 * elements arrive as object, and as a settable CSCollection property.
 */
using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>
    /// Summary description for IFasteUkedagerCollectionParent.
    /// </summary>
    public interface IFasteUkedagerCollectionParent
    {
        IEnumerator FasteUkedagerEnum   { get; }
        CSCollection FasteUkedagerCollection  { get; set; }
    }
}
