/*
 * ParorendeForesatt children come as a non-generic enumerator and a settable untyped ArrayList, so
 * items are object until cast.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IParorendeForesattCollectionParent

  public interface IParorendeForesattCollectionParent
  {
    IEnumerator ParorendeForesattCollectionEnum { get; }

    ArrayList ParorendeForesattCollection { get; set; }
  }

  #endregion IParorendeForesattCollectionParent

}
