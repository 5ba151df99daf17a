/*
 * Declares a parent holding one Ansvarlig object through a property that can be read and replaced.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>
    /// Summary description for IAnsvarligParent.
    /// </summary>
    public interface IAnsvarligParent
    {
        Ansvarlig Ansvarlig  { get; set; }
    }
}
