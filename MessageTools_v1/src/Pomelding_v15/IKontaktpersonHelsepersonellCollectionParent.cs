/*
 * KontaktpersonHelsepersonell children come as a non-generic enumerator and a settable untyped
 * ArrayList, so reading items means casting from object.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IKontaktpersonHelsepersonellCollectionParent

  public interface IKontaktpersonHelsepersonellCollectionParent
  {
    IEnumerator KontaktpersonHelsepersonellCollectionEnum { get; }

    ArrayList KontaktpersonHelsepersonellCollection { get; set; }
  }

  #endregion IKontaktpersonHelsepersonellCollectionParent
}
