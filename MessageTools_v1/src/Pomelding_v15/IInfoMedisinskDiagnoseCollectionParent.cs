/*
 * InfoMedisinskDiagnose children come as a non-generic enumerator and a settable untyped ArrayList
 * whose items must be cast.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IInfoMedisinskDiagnoseCollectionParent

  public interface IInfoMedisinskDiagnoseCollectionParent
  {
    IEnumerator InfoMedisinskDiagnoseEnum { get; }

    ArrayList InfoMedisinskDiagnoseCollection { get; set; }
  }

  #endregion IInfoMedisinskDiagnoseCollectionParent
}
