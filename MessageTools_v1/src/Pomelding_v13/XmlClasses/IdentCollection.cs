/*
 * An empty class whose whole content comes from the Kith IIdentCollection type it takes on.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v13.XmlClasses
{
    public class IdentCollection : global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.IIdentCollection
    {
    }

}
