/*
 * InfoInformasjonGitt children come as a non-generic enumerator and a settable untyped ArrayList,
 * so items come out as object.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IInfoInformasjonGittCollectionParent

  public interface IInfoInformasjonGittCollectionParent
  {
    IEnumerator InfoInformasjonGittEnum { get; }

    ArrayList InfoInformasjonGittCollection { get; set; }
  }

  #endregion IInfoInformasjonGittCollectionParent
}
