/*
 * Declares a parent exposing InfoInformasjonGitt entries as an IEnumerator and as a settable
 * untyped ArrayList without element typing.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>
    /// Summary description for IInfoInformasjonGittCollectionParent.
    /// </summary>
    public interface IInfoInformasjonGittCollectionParent
    {
        IEnumerator InfoInformasjonGittEnum   { get; }
        ArrayList InfoInformasjonGittCollection  { get; set; }
    }
}
