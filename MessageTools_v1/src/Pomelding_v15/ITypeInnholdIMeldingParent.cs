/*
 * Exposes one TypeInnholdIMelding element through a single property that can be read and replaced.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region ITypeInnholdIMeldingParent

  public interface ITypeInnholdIMeldingParent
  {
    XmlClasses.TypeInnholdIMelding TypeInnholdIMelding { get; set; }
  }

  #endregion ITypeInnholdIMeldingParent

}
