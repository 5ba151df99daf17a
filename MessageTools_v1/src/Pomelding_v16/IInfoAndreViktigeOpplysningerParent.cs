/*
 * Declares a parent holding one InfoAndreViktigeOpplysninger object through a property that can be
 * both read and replaced by callers.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>
    /// Summary description for IInfoAndreViktigeOpplysningerParent.
    /// </summary>
    public interface IInfoAndreViktigeOpplysningerParent
    {
        InfoAndreViktigeOpplysninger InfoAndreViktigeOpplysninger  { get; set; }
    }
}
