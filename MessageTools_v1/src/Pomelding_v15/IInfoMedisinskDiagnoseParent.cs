/*
 * Exposes a single InfoMedisinskDiagnose element through one property with a getter and a setter.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IInfoMedisinskDiagnoseParent

  public interface IInfoMedisinskDiagnoseParent
  {
    XmlClasses.InfoMedisinskDiagnose InfoMedisinskDiagnose { get; set; }
  }

  #endregion IInfoMedisinskDiagnoseParent

}
