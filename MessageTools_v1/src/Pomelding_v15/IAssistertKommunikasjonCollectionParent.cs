/*
 * AssistertKommunikasjon children come as a non-generic enumerator and an untyped ArrayList, so
 * items must be cast when read.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IAssistertKommunikasjonCollectionParent

  public interface IAssistertKommunikasjonCollectionParent
  {
    IEnumerator AssistertKommunikasjonCollectionEnum { get; }

    ArrayList AssistertKommunikasjonCollection { get; set; }
  }

  #endregion IAssistertKommunikasjonCollectionParent
}
