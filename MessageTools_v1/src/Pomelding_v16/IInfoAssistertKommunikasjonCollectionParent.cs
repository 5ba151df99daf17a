/*
 * Declares a parent exposing InfoAssistertKommunikasjon entries as an IEnumerator and as a
 * settable untyped ArrayList, so element types go unchecked when compiling.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>
    /// Summary description for IInfoAssistertKommunikasjonCollectionParent.
    /// </summary>
    public interface IInfoAssistertKommunikasjonCollectionParent
    {
        IEnumerator InfoAssistertKommunikasjonCollectionEnum   { get; }
        ArrayList InfoAssistertKommunikasjonCollection  { get; set; }
    }
}
