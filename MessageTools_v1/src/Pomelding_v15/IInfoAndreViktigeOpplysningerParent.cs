/*
 * Exposes one InfoAndreViktigeOpplysninger element through a single property that can be read and
 * replaced.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IInfoAndreViktigeOpplysningerParent

  public interface IInfoAndreViktigeOpplysningerParent
  {
    XmlClasses.InfoAndreViktigeOpplysninger InfoAndreViktigeOpplysninger { get; set; }
  }
  #endregion IInfoAndreViktigeOpplysningerParent

}
