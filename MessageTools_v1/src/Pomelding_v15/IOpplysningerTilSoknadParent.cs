/*
 * Exposes one OpplysningerTilSoknad element through a single property that can be read and
 * replaced.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IOpplysningerTilSoknadParent

  public interface IOpplysningerTilSoknadParent
  {
    XmlClasses.OpplysningerTilSoknad OpplysningerTilSoknad { get; set; }
  }

  #endregion IOpplysningerTilSoknadParent
}
