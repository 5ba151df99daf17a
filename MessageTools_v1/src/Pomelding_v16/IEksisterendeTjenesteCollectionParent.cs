/*
 * Declares a parent exposing EksisterendeTjeneste entries as an IEnumerator and as a settable
 * untyped ArrayList, with no compile-time element type.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>
    /// Summary description for IEksisterendeTjenesteCollectionParent.
    /// </summary>
    public interface IEksisterendeTjenesteCollectionParent
    {
        IEnumerator EksisterendeTjenesteCollectionEnum   { get; }

        ArrayList EksisterendeTjenesteCollection  { get; set; }
    }
}
