/*
 * The single-element counterpart of the collection parent: one AssistertKommunikasjon that can be
 * read and replaced.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IAssistertKommunikasjonSingleParent

  public interface IAssistertKommunikasjonSingleParent
  {
    XmlClasses.AssistertKommunikasjon AssistertKommunikasjon { get; set; }
  }

  #endregion IAssistertKommunikasjonSingleParent

}
