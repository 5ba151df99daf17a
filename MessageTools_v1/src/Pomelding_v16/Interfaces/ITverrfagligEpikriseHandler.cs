using System.Xml.XPath;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Interfaces
{
	/// <summary>
	/// Summary description for ITverrfagligEpikriseHandler
	/// </summary>
	public interface ITverrfagligEpikriseHandler: IPomeldingHandlerBase
    {
        /// <summary>
        /// Target TverrfagligEpikrise
        /// </summary>
        void TargetTverrfagligEpikrise();
    }
}
