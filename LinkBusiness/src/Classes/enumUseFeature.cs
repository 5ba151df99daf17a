using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    /// <summary>
    /// NoOverride is the zero default, leaving the feature's normal setting in force.
    /// </summary>
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    public enum enumUseFeature
    {
        [EnumMember]
        NoOverride,
        [EnumMember]
        Always,
        [EnumMember]
        Never,
        // The name the GUI uses for the member above.
        optional = NoOverride
    }
}
