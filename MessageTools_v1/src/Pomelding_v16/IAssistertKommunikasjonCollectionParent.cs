/*
 * Declares a parent exposing AssistertKommunikasjon entries as an IEnumerator and as a settable
 * untyped ArrayList, with no compile-time element type.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>
    /// Summary description for IAssistertKommunikasjonCollectionParent.
    /// </summary>
    public interface IAssistertKommunikasjonCollectionParent
    {
        IEnumerator AssistertKommunikasjonCollectionEnum   { get; }
        ArrayList AssistertKommunikasjonCollection  { get; set; }
    }
}
