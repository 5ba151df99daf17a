/*
 * Declares a parent exposing TidsfestetHendelse items as a read-only non-generic IEnumerator and
 * as a settable typed collection.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
    /// <summary>
    /// Summary description for ITidsfestetHendelseCollectionParent.
    /// </summary>
    public interface ITidsfestetHendelseCollectionParent
    {
        IEnumerator TidsfestetHendelseEnum   { get; }
        TidsfestetHendelseCollection TidsfestetHendelseCollection  { get; set; }
    }
}
