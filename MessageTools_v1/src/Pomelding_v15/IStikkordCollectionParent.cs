/*
 * Stikkord entries come as a non-generic enumerator and a settable untyped ArrayList whose items
 * must be cast.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IStikkordCollectionParent

  public interface IStikkordCollectionParent
  {
    IEnumerator StikkordEnum { get; }

    ArrayList StikkordCollection { get; set; }
  }

  #endregion IStikkordCollectionParent
}
