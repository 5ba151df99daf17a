/*
 * Single-element parent: one OpplysningerAndreFaggrupper, reachable and replaceable through a
 * single property.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IOpplysningerAndreFaggrupperParent

  public interface IOpplysningerAndreFaggrupperParent
  {
    XmlClasses.OpplysningerAndreFaggrupper OpplysningerAndreFaggrupper { get; set; }
  }

  #endregion IOpplysningerAndreFaggrupperParent
}
