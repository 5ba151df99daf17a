/*
 * Outer InfoAssistertKommunikasjon entries come as a non-generic enumerator and a settable untyped
 * ArrayList, so reading them requires casts.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IInfoAssistertKommunikasjonCollectionParent

  public interface IInfoAssistertKommunikasjonCollectionParent
  {
    IEnumerator InfoAssistertKommunikasjonCollectionEnum { get; }

    ArrayList InfoAssistertKommunikasjonCollection { get; set; }
  }

  #endregion IInfoAssistertKommunikasjonCollectionParent
}
