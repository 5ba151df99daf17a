/*
 * Adds a single TverrfagligEpikrise Target call, with no parameters, on top of every member of
 * IPomeldingHandlerBase.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.Interfaces
{

  #region ITverrfagligEpikriseHandler

  public interface ITverrfagligEpikriseHandler : IPomeldingHandlerBase
  {

    void TargetTverrfagligEpikrise();

  }
  #endregion ITverrfagligEpikriseHandler

}
