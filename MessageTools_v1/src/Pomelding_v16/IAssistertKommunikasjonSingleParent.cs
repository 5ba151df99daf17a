/*
 * Declares a parent holding exactly one AssistertKommunikasjon object through a read-write
 * property, as opposed to the collection-based parent interface.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>
    /// Summary description for IAssistertKommunikasjonSingleParent.
    /// </summary>
    public interface IAssistertKommunikasjonSingleParent
    {
        AssistertKommunikasjon AssistertKommunikasjon  { get; set; }
    }
}
