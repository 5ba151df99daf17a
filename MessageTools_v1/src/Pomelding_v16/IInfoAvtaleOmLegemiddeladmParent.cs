/*
 * Declares a parent whose single InfoAvtaleOmLegemiddeladm object can be read but, unlike the
 * other single-object parent interfaces here, has no setter.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>
    /// Summary description for IInfoAvtaleOmLegemiddeladmParent.
    /// </summary>
    public interface IInfoAvtaleOmLegemiddeladmParent
    {
        InfoAvtaleOmLegemiddeladm InfoAvtaleOmLegemiddeladm   { get; }
    }
}
