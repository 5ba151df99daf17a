/*
 * Declares a parent holding one AndreFagrapporter object through a property that can be both read
 * and replaced.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>
    /// Summary description for IAndreFagrapporterParent.
    /// </summary>
    public interface IAndreFagrapporterParent
    {
        AndreFagrapporter AndreFagrapporter  { get; set; }
    }
}
