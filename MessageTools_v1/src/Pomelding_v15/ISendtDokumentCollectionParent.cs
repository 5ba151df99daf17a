/*
 * Sent documents are exposed as SendDokumentCollectionEnum, a non-generic enumerator, and
 * SendDokumentCollection, a settable untyped ArrayList.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region ISendtDokumentCollectionParent

  public interface ISendtDokumentCollectionParent
  {
    IEnumerator SendDokumentCollectionEnum { get; }

    ArrayList SendDokumentCollection { get; set; }
  }

  #endregion ISendtDokumentCollectionParent
}
