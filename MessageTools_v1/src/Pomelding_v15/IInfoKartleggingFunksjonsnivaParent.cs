/*
 * Exposes one InfoKartleggingFunksjonsniva element through a property that can be read and
 * replaced.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IInfoKartleggingFunksjonsnivaParent

  public interface IInfoKartleggingFunksjonsnivaParent
  {
    XmlClasses.InfoKartleggingFunksjonsniva InfoKartleggingFunksjonsniva { get; set; }
  }

  #endregion IInfoKartleggingFunksjonsnivaParent

}
