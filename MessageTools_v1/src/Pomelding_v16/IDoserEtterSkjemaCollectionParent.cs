/*
 * Declares a parent exposing DoserEtterSkjema items only through a read-only non-generic
 * IEnumerator, with no collection property to set.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>
    /// Summary description for IDoserEtterSkjemaCollectionParent.
    /// </summary>
    public interface IDoserEtterSkjemaCollectionParent
    {
        IEnumerator DoserEtterSkjemaEnum   { get; }
    }
}
