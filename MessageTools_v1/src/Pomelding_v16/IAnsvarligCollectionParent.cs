/*
 * Declares a parent exposing Ansvarlig items as a read-only non-generic IEnumerator, which yields
 * object, and as a settable AnsvarligCollection property.
 */
using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>
    /// Summary description for IAnsvarligCollectionParent.
    /// </summary>
    public interface IAnsvarligCollectionParent
    {
        IEnumerator AnsvarligEnum   { get; }
        AnsvarligCollection AnsvarligCollection  { get; set; }
    }
}
