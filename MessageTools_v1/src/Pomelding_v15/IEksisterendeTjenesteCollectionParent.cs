/*
 * EksisterendeTjeneste children can be reached through a non-generic enumerator and a settable
 * untyped ArrayList whose items must be cast.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IEksisterendeTjenesteCollectionParent

  public interface IEksisterendeTjenesteCollectionParent
  {
    IEnumerator EksisterendeTjenesteCollectionEnum { get; }

    ArrayList EksisterendeTjenesteCollection { get; set; }
  }

  #endregion IEksisterendeTjenesteCollectionParent

}
