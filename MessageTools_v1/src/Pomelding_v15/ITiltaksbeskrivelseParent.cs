/*
 * Exposes one Tiltaksbeskrivelse element through a single property that can be read and replaced.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region ITiltaksbeskrivelseParent

  public interface ITiltaksbeskrivelseParent
  {
    XmlClasses.Tiltaksbeskrivelse Tiltaksbeskrivelse { get; set; }
  }

  #endregion ITiltaksbeskrivelseParent

}
