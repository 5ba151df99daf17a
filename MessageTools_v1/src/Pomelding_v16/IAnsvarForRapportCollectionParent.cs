/*
 * Declares a parent exposing AnsvarForRapport entries as an IEnumerator and as a settable untyped
 * ArrayList, so element types go unchecked at compile time.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>
    /// Summary description for IAnsvarForRapportCollectionParent.
    /// </summary>
    public interface IAnsvarForRapportCollectionParent
    {
        IEnumerator AnsvarForRapportCollectionEnum   { get; }
        ArrayList AnsvarForRapportCollection  { get; set; }
    }
}
