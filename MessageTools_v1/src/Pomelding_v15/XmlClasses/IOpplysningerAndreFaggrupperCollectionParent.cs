/*
 * Declares a parent exposing its OpplysningerAndreFaggrupper items as a read-only non-generic
 * IEnumerator, which yields object, and as a settable typed collection.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
    /// <summary>
    /// Summary description for IOpplysningerAndreFaggrupperCollectionParent.
    /// </summary>
    public interface IOpplysningerAndreFaggrupperCollectionParent
    {
        IEnumerator OpplysningerAndreFaggrupperEnum   { get; }
        OpplysningerAndreFaggrupperCollection OpplysningerAndreFaggrupperCollection  { get; set; }
    }
}
