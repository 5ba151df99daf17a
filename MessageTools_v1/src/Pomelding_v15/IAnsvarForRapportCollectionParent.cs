/*
 * AnsvarForRapport children are exposed as a non-generic enumerator and an untyped ArrayList, so
 * neither checks element type at compile time.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IAnsvarForRapportCollectionParent

  public interface IAnsvarForRapportCollectionParent
  {
    IEnumerator AnsvarForRapportCollectionEnum { get; }

    ArrayList AnsvarForRapportCollection { get; set; }
  }

  #endregion IAnsvarForRapportCollectionParent
}
