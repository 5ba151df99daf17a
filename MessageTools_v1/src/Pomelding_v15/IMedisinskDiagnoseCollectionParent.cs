/*
 * MedisinskDiagnose children are exposed through a read-only non-generic enumerator and a typed,
 * settable MedisinskDiagnoseCollection.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IMedisinskDiagnoseCollectionParent

  public interface IMedisinskDiagnoseCollectionParent
  {
    IEnumerator MedisinskDiagnoseEnum { get; }

    XmlClasses.MedisinskDiagnoseCollection MedisinskDiagnoseCollection { get; set; }
  }

  #endregion IMedisinskDiagnoseCollectionParent

}
